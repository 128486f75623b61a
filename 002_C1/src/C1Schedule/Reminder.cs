using System;
using System.Threading;

namespace C1.C1Schedule
{
	/// <summary>
	/// The reminder of an appointment: it becomes due <see cref="Appointment.ReminderTimeBeforeStart"/>
	/// before the appointment starts, and can be snoozed or dismissed.
	/// </summary>
	public class Reminder
	{
		private Appointment _appointment;
		private DateTime _nextReminderDate;
		private RegisteredWaitHandle _handle;

		internal Reminder(Appointment appointment)
		{
			_appointment = appointment;
			_nextReminderDate = appointment.Start - appointment.ReminderTimeBeforeStart;
		}

		/// <summary>
		/// Gets the appointment this reminder belongs to.
		/// </summary>
		public Appointment ParentAppointment
		{
			get { return _appointment; }
		}

		/// <summary>
		/// Gets the time when the reminder is due next.
		/// </summary>
		public DateTime NextReminderDate
		{
			get { return _nextReminderDate; }
		}

		/// <summary>
		/// Postpones the reminder: it becomes due again after the specified time from now.
		/// </summary>
		/// <param name="span">The time to wait before the reminder is due again.</param>
		public void Snooze(TimeSpan span)
		{
			_nextReminderDate = DateTime.Now + span;
			ReminderCollection reminders = Reminders;
			if (reminders != null)
				reminders.OnReminderSnooze(reminders, new ReminderEventArgs(this));
		}

		/// <summary>
		/// Dismisses the reminder: it no longer fires, and an appointment of the collection no
		/// longer has its reminder set.
		/// </summary>
		public void Dismiss()
		{
			if (_appointment._inCollection)
				_appointment.ReminderSet = false;
			else if (Reminders != null)
				Reminders.Remove(this);
		}

		internal RegisteredWaitHandle Handle
		{
			get { return _handle; }
			set { _handle = value; }
		}

		/// <summary>
		/// Recomputes the due time from the appointment and reschedules a reminder that is waiting in the collection.
		/// </summary>
		internal void Update()
		{
			_nextReminderDate = _appointment.Start - _appointment.ReminderTimeBeforeStart;
			ReminderCollection reminders = Reminders;
			if (reminders != null && reminders.Contains(this))
				reminders.OnReminderChange(reminders, new ReminderEventArgs(this));
		}

		private ReminderCollection Reminders
		{
			get
			{
				AppointmentCollection owner = _appointment.ParentCollection;
				return owner == null ? null : owner.Reminders;
			}
		}
	}
}

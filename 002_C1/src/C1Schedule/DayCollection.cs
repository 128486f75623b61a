using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.C1Schedule
{
	/// <summary>
	/// The days of the calendar range, each holding the appointments and occurrences that fall on it.
	/// </summary>
	internal class DayCollection : IEnumerable<Day>
	{
		private List<Day> _days = new List<Day>();
		private Dictionary<DateTime, Day> _byDate = new Dictionary<DateTime, Day>();

		/// <summary>
		/// Gets the day of the specified date; a date outside the range gets an empty day that is not kept.
		/// </summary>
		internal Day this[DateTime date]
		{
			get
			{
				Day day;
				return _byDate.TryGetValue(date.Date, out day) ? day : new Day(date);
			}
		}

		internal void AddRange(List<Day> days)
		{
			foreach (Day day in days)
			{
				if (_byDate.ContainsKey(day.Date))
					continue;
				_days.Add(day);
				_byDate.Add(day.Date, day);
			}
		}

		internal void Clear()
		{
			_days.Clear();
			_byDate.Clear();
		}

		internal void ClearAppointments()
		{
			foreach (Day day in _days)
				day.Appointments.Clear();
		}

		/// <summary>
		/// Puts the appointment on every day it covers; an end exactly at midnight does not cover
		/// that day, unless the appointment has no length.
		/// </summary>
		internal void AddAppointment(Appointment appointment)
		{
			DateTime last = appointment.End.Date;
			if (appointment.End > appointment.Start && appointment.End.TimeOfDay.Ticks == 0)
				last = last.AddDays(-1);
			for (DateTime date = appointment.Start.Date; date <= last; date = date.AddDays(1))
			{
				Day day;
				if (_byDate.TryGetValue(date, out day) && !day.Appointments.Contains(appointment))
					day.Appointments.Add(appointment);
			}
		}

		internal void RemoveAppointment(Appointment appointment)
		{
			foreach (Day day in _days)
				day.Appointments.Remove(appointment);
		}

		internal void ChangeAppointment(Appointment appointment)
		{
			RemoveAppointment(appointment);
			AddAppointment(appointment);
		}

		public IEnumerator<Day> GetEnumerator()
		{
			return _days.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}

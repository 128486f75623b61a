using System;

namespace C1.C1Schedule
{
	/// <summary>
	/// Represents a generic Appointment event handler arguments.
	/// </summary>
	public class AppointmentEventArgs : EventArgs
	{
		#region object model
		/// <summary>
		/// Constructs an instance of the AppointmentEventArgs class.
		/// </summary>
		/// <param name="appointment">Appointment to pass to the event handler.</param>
		public AppointmentEventArgs(Appointment appointment) : base()
		{
			// The appointment is fixed for the life of the event arguments.
			this.Appointment = appointment;
		}
		#endregion

		/// <summary>
		/// Gets the appointment associated with this event.
		/// </summary>
		public readonly Appointment Appointment;
	}

	/// <summary>
	/// Represents a generic Appointment event handler arguments.
	/// </summary>
	public class CancelAppointmentEventArgs : EventArgs
	{
		#region object model
		/// <summary>
		/// Constructs an instance of the CancelAppointmentEventArgs class.
		/// </summary>
		/// <param name="appointment">Appointment to pass to the event handler.</param>
		public CancelAppointmentEventArgs(Appointment appointment)
		{
			// Handlers see the appointment but cannot replace it, since the field is readonly.
			this.Appointment = appointment;
			// Starts as not cancelled; a handler sets it to true to stop the operation, and the
			// caller checks it after all handlers have run.
			this.Cancel = false;
		}

		/// <summary>
		/// Gets the appointment associated with this event.
		/// </summary>
		public readonly Appointment Appointment;
		#endregion object model

		#region fields
		/// <summary>
		/// Indicates whether the operation should be cancelled, default is <b>false</b>.
		/// </summary>
		public bool Cancel;
		#endregion fields
	}
}

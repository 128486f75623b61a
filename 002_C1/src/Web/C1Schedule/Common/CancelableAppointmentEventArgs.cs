namespace C1.Web.C1Schedule.Common
{
	using C1.C1Schedule;

	/// <summary>
	/// Provides information for the BeforeAppointmentCreate, BeforeAppointmentUpdate and
	/// BeforeAppointmentDelete events.
	/// </summary>
	public class CancelableAppointmentEventArgs : CancelableEventArgs
	{
		private Appointment appointment;

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="appointment">The appointment as it will be created, updated or deleted.</param>
		public CancelableAppointmentEventArgs(Appointment appointment)
		{
			this.appointment = appointment;
		}

		/// <summary>
		/// The appointment as it will be created, updated or deleted.
		/// </summary>
		public Appointment Appointment
		{
			get { return appointment; }
		}
	}
}

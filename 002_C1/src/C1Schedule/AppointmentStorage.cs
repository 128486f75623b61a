using System.ComponentModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// The appointment storage.
	/// </summary>
	public class AppointmentStorage : BaseStorage<Appointment, AppointmentMappingCollection>
	{
		#region constructors
		/// <summary>
		/// Creates a new instance. The other storages of the schedule storage must exist already,
		/// because appointments look up their statuses, labels, categories, resources and contacts there.
		/// </summary>
		/// <param name="scheduleStorage">The <see cref="C1ScheduleStorage"/> being the owner of the object.</param>
		internal AppointmentStorage(C1ScheduleStorage scheduleStorage)
			: base(scheduleStorage)
		{
			Objects = new AppointmentCollection(this, scheduleStorage.Reminders,
				scheduleStorage.StatusStorage.Statuses, scheduleStorage.LabelStorage.Labels,
				scheduleStorage.CategoryStorage.Categories, scheduleStorage.ResourceStorage.Resources,
				scheduleStorage.ContactStorage.Contacts, scheduleStorage.Info);
			Mappings.Collection = Appointments;
		}
		#endregion constructors

		#region public
		/// <summary>
		/// Gets the collection of appointments.
		/// </summary>
		[Description("The collection of appointments.")]
		[ParenthesizePropertyName(true)]
		public AppointmentCollection Appointments
		{
			get { return (AppointmentCollection)Objects; }
		}
		#endregion public
	}
}

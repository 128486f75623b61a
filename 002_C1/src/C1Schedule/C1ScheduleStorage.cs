using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// Holds all data of a schedule: the calendar settings, the appointments and the statuses,
	/// labels, categories, resources and contacts they refer to. Appointments can be exported to
	/// and imported from XML, iCal and binary files.
	/// </summary>
	[ToolboxItem(false)]
	public class C1ScheduleStorage : Component
	{
		#region fields
		private CalendarInfo _info;
		private DayCollection _days;
		private ReminderCollection _reminders;
		private StatusStorage _statusStorage;
		private LabelStorage _labelStorage;
		private CategoryStorage _categoryStorage;
		private ResourceStorage _resourceStorage;
		private ContactStorage _contactStorage;
		private AppointmentStorage _appointmentStorage;
		#endregion

		#region constructors
		/// <summary>
		/// Creates a new instance with the standard statuses, labels and categories and no appointments.
		/// </summary>
		public C1ScheduleStorage()
		{
			_info = new CalendarInfo();
			_days = new DayCollection();
			_info.FillDayCollection(_days);
			_reminders = new ReminderCollection();
			_reminders.ReminderFire += Reminders_ReminderFire;
			_statusStorage = new StatusStorage(this);
			_labelStorage = new LabelStorage(this);
			_categoryStorage = new CategoryStorage(this);
			_resourceStorage = new ResourceStorage(this);
			_contactStorage = new ContactStorage(this);
			_appointmentStorage = new AppointmentStorage(this);
			// a new date range needs new days, with the appointments placed on them again
			_info.SelectedDaysChanged += delegate { _appointmentStorage.Appointments.RefreshData(true); };
		}
		#endregion

		#region object model
		/// <summary>
		/// Occurs when the reminder of an appointment is due. It is raised on a thread-pool thread.
		/// </summary>
		public event EventHandler<ReminderEventArgs> ReminderFire;

		/// <summary>
		/// Gets the calendar settings.
		/// </summary>
		public CalendarInfo Info
		{
			get { return _info; }
		}

		/// <summary>
		/// Gets the appointment storage.
		/// </summary>
		public AppointmentStorage AppointmentStorage
		{
			get { return _appointmentStorage; }
		}

		/// <summary>
		/// Gets the category storage.
		/// </summary>
		public CategoryStorage CategoryStorage
		{
			get { return _categoryStorage; }
		}

		/// <summary>
		/// Gets the contact storage.
		/// </summary>
		public ContactStorage ContactStorage
		{
			get { return _contactStorage; }
		}

		/// <summary>
		/// Gets the label storage.
		/// </summary>
		public LabelStorage LabelStorage
		{
			get { return _labelStorage; }
		}

		/// <summary>
		/// Gets the resource storage.
		/// </summary>
		public ResourceStorage ResourceStorage
		{
			get { return _resourceStorage; }
		}

		/// <summary>
		/// Gets the status storage.
		/// </summary>
		public StatusStorage StatusStorage
		{
			get { return _statusStorage; }
		}

		/// <summary>
		/// Writes all appointments, with every status, label, category, resource and contact, to a file.
		/// </summary>
		/// <param name="path">File full path.</param>
		/// <param name="fileFormat">File format to use.</param>
		public void Export(string path, FileFormatEnum fileFormat)
		{
			GetExchanger(fileFormat).Export(path);
		}

		/// <summary>
		/// Writes the given appointments, with the objects they refer to, to a file.
		/// </summary>
		/// <param name="path">File full path.</param>
		/// <param name="appointments">The appointments to write.</param>
		/// <param name="fileFormat">File format to use.</param>
		public void Export(string path, IList<Appointment> appointments, FileFormatEnum fileFormat)
		{
			GetExchanger(fileFormat).Export(path, appointments);
		}

		/// <summary>
		/// Reads appointments from a file: known ones (by Id) are updated, the others are added.
		/// </summary>
		/// <param name="path">File full path.</param>
		/// <param name="fileFormat">File format of the file.</param>
		public void Import(string path, FileFormatEnum fileFormat)
		{
			GetExchanger(fileFormat).Import(path);
		}
		#endregion

		#region internal
		internal DayCollection Days
		{
			get { return _days; }
		}

		internal ReminderCollection Reminders
		{
			get { return _reminders; }
		}

		/// <summary>
		/// Places the appointments on the days again after an import.
		/// </summary>
		internal void OnAppointmentsLoaded()
		{
			_appointmentStorage.Appointments.RefreshData(false);
		}

		private C1ScheduleExchanger GetExchanger(FileFormatEnum fileFormat)
		{
			switch (fileFormat)
			{
				case FileFormatEnum.iCal:
					return new ICalExchanger(this);
				case FileFormatEnum.Binary:
					return new BinaryExchanger(this);
				default:
					return new XmlExchanger(this);
			}
		}

		private void Reminders_ReminderFire(object sender, ReminderEventArgs e)
		{
			if (ReminderFire != null)
				ReminderFire(this, e);
		}
		#endregion
	}
}

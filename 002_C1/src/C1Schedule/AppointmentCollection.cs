using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace C1.C1Schedule
{
	/// <summary>
	/// Represents a collection of <see cref="Appointment"/> objects.
	/// </summary>
	public class AppointmentCollection : BaseCollection<Appointment>
	{
		#region Events

		internal event EventHandler<AppointmentEventArgs> AppointmentRecurrenceStateChanged;
		internal void OnAppointmentRecurrenceStateChanged(object sender, AppointmentEventArgs e)
		{
			// Becoming recurring: the single entry is taken off the days and replaced by every
			// occurrence in the displayed range. A reminder it got while single leaves too, since
			// reminders of recurring appointments are not kept.
			if (e.Appointment.IsRecurring)
			{
				this._days.RemoveAppointment(e.Appointment);
				if (e.Appointment.Reminder != null)
					_reminders.Remove(e.Appointment.Reminder);

				AppointmentList occs = GetOccurrences(e.Appointment,
					CalendarInfo.FirstDate.Date, CalendarInfo.LastDate.Date);
				foreach (Appointment occurrence in occs)
				{
					this._days.AddAppointment(occurrence);
				}
			}
			else
			{
				// No longer recurring: iterate backwards so removing occurrences does not skip the
				// next element of the same day.
				foreach (Day day in this._days)
				{
					for (int i = day.Appointments.Count - 1; i >= 0; i--)
					{
						Appointment app = day.Appointments[i];
						if (app.ParentRecurrence == e.Appointment)
						{
							this._days.RemoveAppointment(app);
							if (app.Reminder != null)
								_reminders.Remove(app.Reminder);
						}
					}
				}
				AppointmentList apps = GetOccurrences(e.Appointment,
					CalendarInfo.FirstDate.Date, CalendarInfo.LastDate.Date);
				foreach (Appointment app in apps)
				{
					this._days.AddAppointment(app);
				}

			}
			if (AppointmentRecurrenceStateChanged != null)
				AppointmentRecurrenceStateChanged(sender, e);

			// Listeners of the state change run before the generic item change notification.
			this.OnItemChanged(sender, new BaseCollectionEventArgs<Appointment>(e.Appointment));
		}


		internal event CancelAppointmentEventHandler AppointmentBeforeDelete;
		internal void OnAppointmentBeforeDelete(object sender, CancelAppointmentEventArgs e)
		{
			if (AppointmentBeforeDelete != null)
				AppointmentBeforeDelete(sender, e);
		}

		internal event CancelAppointmentEventHandler AppointmentCustomAction;
		internal void OnAppointmentCustomAction(object sender, CancelAppointmentEventArgs e)
		{
			if (AppointmentCustomAction != null)
				AppointmentCustomAction(sender, e);
		}

		internal event EventHandler<AppointmentEventArgs> AppointmentAdded;
		internal void OnAppointmentAdded(object sender, AppointmentEventArgs e)
		{
			if (AppointmentAdded != null)
				AppointmentAdded(sender, e);
		}


		internal event EventHandler<AppointmentEventArgs> AppointmentRemoved;
		internal void OnAppointmentRemoved(object sender, AppointmentEventArgs e)
		{
			// A recurring appointment is present on the days only as its occurrences, so those are
			// removed instead of the pattern itself.
			if (e.Appointment.IsRecurring)
			{
				foreach (Day day in this._days)
				{
					for (int i = day.Appointments.Count - 1; i >= 0; i--)
					{
						Appointment app = day.Appointments[i];
						if (app.ParentRecurrence == e.Appointment)
						{
							this._days.RemoveAppointment(app);
							if (app.Reminder != null)
								_reminders.Remove(app.Reminder);
						}
					}
				}
			}
			else
			{
				this._days.RemoveAppointment(e.Appointment);
			}

			if (AppointmentRemoved != null)
				AppointmentRemoved(sender, e);

			// Removing an exception or occurrence changes its pattern, so the change is reported
			// for the parent recurrence.
			if (e.Appointment.RecurrenceState == RecurrenceStateEnum.Exception
				|| e.Appointment.RecurrenceState == RecurrenceStateEnum.Occurrence)
			{
				this.OnItemChanged(sender, new BaseCollectionEventArgs<Appointment>(e.Appointment.ParentRecurrence));
			}
		}

		internal event EventHandler<AppointmentEventArgs> AppointmentChanged;
		internal void OnAppointmentChanged(object sender, AppointmentEventArgs e)
		{
			// Occurrences are rebuilt from scratch because a pattern edit can move, add or drop
			// any of them. Their reminders leave with them.
			if (e.Appointment.IsRecurring)
			{
				foreach (Day day in this._days)
				{
					for (int i = day.Appointments.Count - 1; i >= 0; i--)
					{
						Appointment app = day.Appointments[i];
						if (app.ParentRecurrence == e.Appointment)
						{
							this._days.RemoveAppointment(app);
							if (app.Reminder != null)
								_reminders.Remove(app.Reminder);
						}
					}
				}
				AppointmentList appointments = GetOccurrences(e.Appointment,
					CalendarInfo.FirstDate.Date, CalendarInfo.LastDate.Date);
				foreach (Appointment app in appointments)
				{
					this._days.AddAppointment(app);
				}
			}
			else
			{
				this._days.ChangeAppointment(e.Appointment);
			}
			if (AppointmentChanged != null)
				AppointmentChanged(sender, e);

			// Occurrences and exceptions report the change on their parent recurrence rather than
			// on themselves.
			if (e.Appointment.RecurrenceState == RecurrenceStateEnum.Exception
				|| e.Appointment.RecurrenceState == RecurrenceStateEnum.Occurrence)
			{
				this.OnItemChanged(sender, new BaseCollectionEventArgs<Appointment>(e.Appointment.ParentRecurrence));
			}
			else
				this.OnItemChanged(sender, new BaseCollectionEventArgs<Appointment>(e.Appointment));
		}

		#endregion Events

		#region object model

		internal AppointmentCollection(object owner,
			ReminderCollection reminders, StatusCollection statuses,
			LabelCollection labels, CategoryCollection categories,
			ResourceCollection resources, ContactCollection contacts, CalendarInfo info)
			: base(owner)
		{
			// The owner must be an AppointmentStorage; any other object throws an
			// InvalidCastException here.
			_days = ((AppointmentStorage)owner).ScheduleStorage.Days;
			_reminders = reminders;
			_statuses = statuses;
			_labels = labels;
			_categories = categories;
			_resources = resources;
			_contacts = contacts;
			_info = info;
			// Events start enabled; AddRange turns them off only for the duration of a bulk add.
			_enableEvents = true;
		}

		/// <summary>
		/// Gets the <see cref="AppointmentStorage"/> object that is 
		/// the parent instance, this collection belongs to.
		/// </summary>
		public AppointmentStorage ParentStorage
		{
			get
			{
				return this.OwnerInternal as AppointmentStorage;
			}
		}

		#endregion object model

		#region fields

		private ContactCollection _contacts;
		internal StatusCollection Statuses
		{
			get
			{
				return this._statuses;
			}
		}
		internal ContactCollection Contacts
		{
			get
			{
				return this._contacts;
			}
		}

		private ReminderCollection _reminders;
		internal ReminderCollection Reminders
		{
			get
			{
				return this._reminders;
			}
		}

		private StatusCollection _statuses;
		private LabelCollection _labels;
		internal LabelCollection Labels
		{
			get
			{
				return this._labels;
			}
		}

		private CategoryCollection _categories;
		internal CategoryCollection Categories
		{
			get
			{
				return this._categories;
			}
		}

		private ResourceCollection _resources;
		internal ResourceCollection Resources
		{
			get
			{
				return this._resources;
			}
		}

		private CalendarInfo _info;
		internal CalendarInfo CalendarInfo
		{
			get
			{
				return this._info;
			}
		}

		private bool _enableEvents;

        private DayCollection _days;
        internal DayCollection Days
        {
            get 
            {
                return _days; 
            }
        }

		#endregion fields

		#region public methods

		/// <summary>
		/// Creates and adds a new <see cref="Appointment"/> object.
		/// </summary>
		/// <returns>Reference to added <see cref="Appointment"/> object.</returns>
		public Appointment Add()
		{
			Appointment app = new Appointment();
			this.Add(app);
			return app;
		}

		/// <summary>
		/// Creates and adds a new <see cref="Appointment"/> object.
		/// </summary>
		/// <param name="start">A <see cref="DateTime"/> structure representing the appointment's start.</param>
		/// <param name="end">A <see cref="DateTime"/> structure representing the appointment's end.</param>
		/// <returns>Reference to added <see cref="Appointment"/> object.</returns>
		public Appointment Add(DateTime start, DateTime end)
		{
			Appointment app = new Appointment(start, end);
			this.Add(app);
			return app;
		}

		/// <summary>
		/// Creates and adds a new <see cref="Appointment"/> object.
		/// </summary>
		/// <param name="start">A <see cref="DateTime"/> structure representing the appointment's start.</param>
		/// <param name="duration">A <see cref="TimeSpan"/> structure representing the appointment's duration.</param>
		/// <returns>Reference to added <see cref="Appointment"/> object.</returns>
		public Appointment Add(DateTime start, TimeSpan duration)
		{
			Appointment app = new Appointment(start, duration);
			this.Add(app);
			return app;
		}

		/// <summary>
		/// Creates and adds a new <see cref="Appointment"/> object.
		/// </summary>
		/// <param name="start">A <see cref="DateTime"/> structure representing the appointment's start.</param>
		/// <param name="end">A <see cref="DateTime"/> structure representing the appointment's end.</param>
		/// <param name="subject">A <see cref="System.String"/>  representing the appointment's subject.</param>
		/// <returns>Reference to added <see cref="Appointment"/> object.</returns>
		public Appointment Add(DateTime start, DateTime end, string subject)
		{
			Appointment app = new Appointment(start, end, subject);
			this.Add(app);
			return app;
		}

		/// <summary>
		/// Creates and adds a new <see cref="Appointment"/> object.
		/// </summary>
		/// <param name="start">A <see cref="DateTime"/> structure representing the appointment's start.</param>
		/// <param name="duration">A <see cref="TimeSpan"/> structure representing the appointment's duration.</param>
		/// <param name="subject">A <see cref="System.String"/>  representing the appointment's subject.</param>
		/// <returns>Reference to added <see cref="Appointment"/> object.</returns>
		public Appointment Add(DateTime start, TimeSpan duration, string subject)
		{
			Appointment app = new Appointment(start, duration, subject);
			this.Add(app);
			return app;
		}

        /// <summary>
        /// gets a part of the recurring appointment that occurs on the given date
        /// </summary>
        /// <param name="pattern">recurring appointment</param>
        /// <param name="startDate">date of occurrence</param>
        /// <param name="info">calendar info instance</param>
        /// <returns>the occurrence</returns>
        internal Appointment GetOccurrence(Appointment pattern, DateTime startDate, CalendarInfo info)
        {
            // Non-recurring appointments have no occurrences and yield null.
            if (!pattern.IsRecurring)
                return null;

            return pattern.GetRecurrencePattern().GetOccurrence(startDate, info);
        }

		/// <summary>
		///  Gets a list of occurrences of all appointments in this collection 
		///  that happen within the specified date range.
		/// </summary>
		/// <param name="start">start of the range</param>
		/// <param name="end">end of the range</param>
		/// <returns>a collection of occurrences that occur within the specified date range</returns>
		public AppointmentList GetOccurrences(DateTime start, DateTime end)
		{
			AppointmentList list = new AppointmentList(this);
			foreach (Appointment app in this.Items)
			{
				GetOccurences(ref list, app, start, end);
			}
			return list;
		}

		/// <summary>
		///  Gets a list of occurrences represented by this recurring appointment 
		///  that happen within the specified date range.
		/// </summary>
		/// <param name="appointment">a pattern</param>
		/// <param name="start">start of the range</param>
		/// <param name="end">end of the range</param>
		/// <returns>a collection of Items that occur within the specified date range</returns>
		public AppointmentList GetOccurrences(Appointment appointment, DateTime start, DateTime end)
		{
			AppointmentList list = new AppointmentList(this);
			GetOccurences(ref list, appointment, start, end);
			return list;
		}

        internal void RefreshData(bool full)
        {
            // A full refresh also drops reminders and rebuilds the day set from the calendar info
            // before occurrences are placed again.
            if (full)
            {
                this.Reminders.Clear();
                this._days.Clear();
                this.CalendarInfo.FillDayCollection(this._days);
            }
            else
            {
                this._days.ClearAppointments();
            }
            AppointmentList list = this.GetOccurrences(
                this.CalendarInfo.FirstDate.Date, this.CalendarInfo.LastDate.Date);

            foreach (Appointment occ in list)
            {
                this._days.AddAppointment(occ);
            }
        }

		// builds an occurence list for occurences that happen within the specified range
		private void GetOccurences(ref AppointmentList list, Appointment appointment, DateTime start, DateTime end)
		{
			if (appointment.IsRecurring)
			{
				DateTime patternStart = appointment.GetRecurrencePattern().PatternStartDate;
				// Days before the pattern start are skipped, and a range start with a time of day
				// is truncated to midnight so that day is still visited.
				DateTime loopStart = (start.Date < patternStart) ? patternStart : start.Date;
				// A range that collapses to a single instant is widened by one minute so the day
				// loop runs once; for example start 2024-03-05 00:00 and end 2024-03-05 00:00
				// becomes end 00:01.
				end = (loopStart == end) ? loopStart.AddMinutes(1) : end;
				// One occurrence lookup per calendar day; a range of 7 days makes 7 calls and adds
				// only non-null results.
				for (DateTime day = loopStart; day < end; day = day.AddDays(1))
				{
					Appointment occ = GetOccurrence(appointment, day, this._info);
					if (occ != null)
						list.Add(occ);
				}
			}
			else if (appointment.Start < end && appointment.End > start
				|| appointment.Duration.Ticks == 0 && appointment.Start == start)
			{
				list.Add(appointment);
				// Collecting occurrences also registers reminders of non-recurring appointments as
				// a side effect, so calling this more than once can add the same reminder again.
				if (appointment.Reminder != null)
					this._reminders.Add(appointment.Reminder);
			}
		}

		/// <summary>
		/// Gets all appointments that conflict with the specified appointment.
		/// </summary>
		/// <param name="appointment">The appointment to search conflicts for.</param>
		/// <returns>List of appointments that conflict with the specified appointment.</returns>
		public AppointmentList GetConflicts(Appointment appointment)
		{
			AppointmentList list = new AppointmentList(this);
			// The appointment itself is in Items, so it is skipped rather than listed as its own
			// conflict.
			foreach (Appointment appoint in this.Items)
			{
				if (appoint != appointment && IsConflict(appoint, appointment))
					list.Add(appoint);
			}
			return list;
		}

		private bool IsConflict(Appointment app1, Appointment app2)
		{
			// Touching intervals do not conflict: one ending at 10:00 and another starting at
			// 10:00 return false.
			if (app1.Start >= app2.End || app2.Start >= app1.End)
				return false;
			return true;
		}

		#endregion public methods

		#region overrides

		/// <summary>
		/// Removes all Items from the collection.
		/// </summary>
		protected override void ClearItems()
		{
			// Removing one at a time lets each deletion be cancelled; a cancelled item stays in
			// place and is stepped over.
			int i = 0;
			while (this.Items.Count > i)
			{
				int count = this.Items.Count;
				this.RemoveItem(i);
				if (this.Items.Count == count)
					i++;
			}
		}

		/// <summary>
		/// Removes the element at the specified index of the collection.
		/// </summary>
		/// <param name="index">The zero-based index of the element to remove.</param>
		protected override void RemoveItem(int index)
		{
			Appointment appointment = this.Items[index];
			CancelAppointmentEventArgs e = new CancelAppointmentEventArgs(appointment);
			// Listeners may set Cancel to keep the appointment; then nothing changes and no
			// removed event is raised.
			this.OnAppointmentBeforeDelete(this, e);
			if (e.Cancel)
				return;
			base.RemoveItem(index);
			// Cleared only after the base removal succeeded, and before listeners are told of the
			// removal.
			appointment._inCollection = false;
			this.OnAppointmentRemoved(this, new AppointmentEventArgs(appointment));
		}

		/// <summary>
		/// Inserts an element into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which value should be inserted.</param>
		/// <param name="item">The <c>Appointment</c> to insert.</param>
		protected override void InsertItem(int index, Appointment item)
		{
			// Parent and membership are set first so occurrence generation and day placement see
			// the appointment as part of this collection.
			item.ParentCollection = this;
			item._inCollection = true;

			// add this thing to all the days it belongs to
			AppointmentList occs = GetOccurrences(item, this.CalendarInfo.FirstDate.Date, this.CalendarInfo.LastDate.Date);
			foreach (Appointment occ in occs)
			{
				this._days.AddAppointment(occ);
			}
			// Days are filled before the item enters the list, so a failure while placing
			// occurrences leaves the list unchanged.
			base.InsertItem(index, item);
			if (this._enableEvents)
				this.OnAppointmentAdded(this, new AppointmentEventArgs(item));
		}

		/// <summary>
		/// Replaces the element at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the element to replace.</param>
		/// <param name="item">The new value for the element at the specified index.</param>
		protected override void SetItem(int index, Appointment item)
		{
			base.SetItem(index, item);
		}

		/// <summary>
		/// Adds the elements of the specified array to the end of the collection.
		/// </summary>
		/// <param name="items">Items to add.</param>
		public override void AddRange(Appointment[] items)
		{
			// Suppresses per-item added events during the bulk add; reminders are rebuilt from
			// scratch as each item is inserted.
			this._enableEvents = false;
			this._reminders.Clear();
			base.AddRange(items);
			this._enableEvents = true;
		}

		#endregion overrides
	}

	/// <summary>
	/// Represents a strongly typed collection of <b>Appointment</b> objects.
	/// </summary>
	[Serializable]
	public class AppointmentList : Collection<Appointment>
	{
		/// <summary>
		/// parent of the collection
		/// </summary>
		[NonSerialized]
		private Collection<Appointment> _owner;

		/// <summary>
		/// Not serialized, so after deserialization the comparer is null and Sort() would pass null
		/// to List.Sort, which then uses the default comparer.
		/// </summary>
		[NonSerialized]
		private AppointmentComparer _defaultComparer;

		internal AppointmentList(AppointmentCollection owner)
		{
			this._owner = owner;
			this._defaultComparer = new AppointmentComparer();
		}

		internal Collection<Appointment> ParentCollection
		{
			get
			{
				return this._owner;
			}
			set
			{
				this._owner = value;
			}
		}

		/// <summary>
		/// Sorts the elements in the list by their start time.
		/// </summary>
		public void Sort()
		{
			((List<Appointment>)this.Items).Sort(this._defaultComparer);
		}

		/// <summary>
		/// Sorts the elements in the list using the specified comparison.
		/// </summary>
		/// <param name="comparison">A comparison delegate that 
		/// specifies the comparer to use for comparing elements. </param>
		public void Sort(Comparison<Appointment> comparison)
		{
			((List<Appointment>)this.Items).Sort(comparison);
		}

		/// <summary>
		/// Sorts the elements in the list using the specified comparer.
		/// </summary>
		/// <param name="comparer">A comparer object that compares 
		/// elements for the purposes of this sort. </param>
		public void Sort(IComparer<Appointment> comparer)
		{
			// A null comparer falls back to ordering by start time.
			if (comparer == null) { Sort(); return; }
			((List<Appointment>)this.Items).Sort(comparer);
		}

		/// <summary>
		/// Sorts the elements in a range of the list using the specified comparer.
		/// </summary>
		/// <param name="index">The zero-based starting index of the 
		/// range to sort. </param>
		/// <param name="count">The length of the range to sort. </param>
		/// <param name="comparer">A comparer object that specifies 
		/// the comparer to use when comparing elements. </param>
		public void Sort(int index, int count, IComparer<Appointment> comparer)
		{
			// Same fallback for the range overload: a null comparer sorts the range by start time.
			if (comparer == null) { ((List<Appointment>)this.Items).Sort(index, count, this._defaultComparer); return; }
			((List<Appointment>)this.Items).Sort(index, count, comparer);
		}

		internal class AppointmentComparer : Comparer<Appointment>
		{
			#region IComparer Members

			public override int Compare(Appointment x, Appointment y)
			{
				// Orders by start time only; ties keep no guaranteed order since the sort is not
				// stable.
				return DateTime.Compare(x.Start, y.Start);
			}
			#endregion
		}
	}
}

using System;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using ComponentModel = System.ComponentModel;
using Runtime = System.Runtime;
using Security = System.Security;
using Xml = System.Xml;

namespace C1.C1Schedule
{
	/// <summary>
	/// An appointment object. Represents an event, a note, or a banner.
	/// </summary>
	[Serializable]
	public class Appointment : BasePersistableObject, System.Runtime.Serialization.ISerializable
	{
		#region Fields
		[NonSerialized] AppointmentCollection _owner;
		[NonSerialized]	Appointment _parentRecurrence;
		Action _action;
		[NonSerialized] object _tag;
		bool _autoResolvedWinner;
		[NonSerialized] bool _reminderChanged;
		[NonSerialized] bool _reminderAdded;
		[NonSerialized] bool _reminderRemoved;
		[NonSerialized] bool _changed;
		[NonSerialized] bool _recStateChanged;
		[NonSerialized] bool _saved;
		string _subject;
		string _body;
		string _location;
		DateTime _start;
		TimeSpan _duration;
		bool _allDayEvent;
		ImportanceEnum _importance;
		SensitivityEnum _sensitivity;
		bool _private;
		[NonSerialized] Status _busyStatus;
		Guid _busyStatusId;
		int _busyStatusIndex;
		bool _reminderOverrideDefault;
		bool _reminderPlaySound;
		string _reminderSoundFile;
		TimeSpan _reminderTimeBeforeStart;
		Reminder _reminder;
		RecurrenceStateEnum _recurrenceState;
		RecurrencePattern _recurrencePattern;
		[NonSerialized] Label _label;
		Guid _labelId;
		int _labelIndex;
		[NonSerialized] CategoryList _categories;
		Guid[] _categoryIds;
		int[] _categoryIndices;
		[NonSerialized] ResourceList _resources;
		Guid[] _resourceIds;
		int[] _resourceIndices;
		[NonSerialized] ContactList _links;
		Guid[] _linkIds;
		int[] _linkIndices;
		[NonSerialized] internal bool _inCollection = false; // if an appointment is in collection
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor. Initiated appointment will start in current time, and ends in an hour from now.
		/// </summary>
		public Appointment() : this(DateTime.Now, TimeSpan.FromHours(1))
		{
			Initialize();
		}

		/// <summary>
		/// Appointment with start time and end time specified.
		/// </summary>
		/// <param name="start">Appointment start time stamp.</param>
		/// <param name="end">Appointment end time stamp.</param>
		public Appointment(DateTime start, DateTime end)
		{
			Initialize();
			this._start = start;
			this.End = end;
		}

		/// <summary>
		/// Appointment with start time and duration specified.
		/// </summary>
		/// <param name="start">Appointment start time stamp.</param>
		/// <param name="duration">Appointment duration.</param>
		public Appointment(DateTime start, TimeSpan duration)
		{
			Initialize();
			this._start = start;
			this._duration = duration;
		}


		/// <summary>
		/// Appointment with start time and end time specified.
		/// Appointment subject is set to <b>subject</b>.
		/// </summary>
		/// <param name="start">Appointment start time stamp.</param>
		/// <param name="end">Appointment end time stamp.</param>
		/// <param name="subject">Appointment subject.</param>
		public Appointment(DateTime start, DateTime end, string subject)
			: this(start, end)
		{
			this._subject = subject;
		}

		/// <summary>
		/// Appointment with start time and duration specified.
		/// Appointment subject is set to <b>subject</b>.
		/// </summary>
		/// <param name="start">Appointment start time stamp.</param>
		/// <param name="duration">Appointment duration.</param>
		/// <param name="subject">Appointment subject.</param>
		public Appointment(DateTime start, TimeSpan duration, string subject)
			: this(start, duration)
		{
			this._subject = subject;
		}

		/// <summary>
		/// Resets every field to its defaults. The Free status is looked up only when an owner
		/// already exists.
		/// </summary>
		private void Initialize()
		{
			_inCollection = false;
			if (_owner != null)
				_busyStatus = _owner.Statuses[StatusTypeEnum.Free];
			_private = false;
			_busyStatusIndex = -1;
			_busyStatusId = Guid.Empty;
			_labelIndex = -1;
			_recurrenceState = RecurrenceStateEnum.NotRecurring;
			_recurrencePattern = null;
			_sensitivity = SensitivityEnum.Normal;
			_reminderTimeBeforeStart = TimeSpan.FromMinutes(15);
			_reminderOverrideDefault = false;
			_reminderPlaySound = true;
			_reminderSoundFile = "";
			_reminder = null;
			_action = null;
			_allDayEvent = false;
			_autoResolvedWinner = true;
			_parentRecurrence = null;
			_saved = false;
			_changed = false;
			_reminderChanged = false;
			_reminderAdded = false;
			_reminderRemoved = false;
			_recStateChanged = false;
			_importance = ImportanceEnum.Normal;
			_subject = "";
			_body = "";
			_location = "";
		}
		#endregion

		#region Public Properties and methods
		/// <summary>
		/// Gets an appointment collection to which appointment belongs.
		/// </summary>
		public AppointmentCollection ParentCollection
		{
			get { return _owner; }
			internal set { _owner = value; }
		}

		/// <summary>
		/// Gets or sets an appointment subject.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		public string Subject
		{
			get { return _subject; }
			set
			{
				if (!_subject.Equals(value))
				{
					_subject = value;
					OnPropertyChanged("Subject");
				}
			}
		}

		internal bool SetSubject(string value)
		{
			if (!_subject.Equals(value))
			{
				_subject = value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets or sets an appointment body, a rich text value that describes an appointment.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		public string Body
		{
			get { return _body; }
			set
			{
				if (!_body.Equals(value))
				{
					_body = value;
					OnPropertyChanged("Body");
				}
			}
		}

		internal bool SetBody(string value)
		{
			if (!_body.Equals(value))
			{
				_body = value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets an <see cref="Action"/> associated with this appointment.
		/// </summary>
		public Action Action
		{
			get
			{
				if (_action == null)
					_action = new Action(this);
				return _action;
			}
		}

		/// <summary>
		/// Gets a list of conflicting appointments.
		/// </summary>
		public AppointmentList Conflicts
		{
			get { return _owner.GetConflicts(this); }
		}

		/// <summary>
		/// Gets a flag that indicates whether this appointment won against other appointment in a process of resolving appointment conflicts.
		/// </summary>
		public bool AutoResolvedWinner
		{
			get { return _autoResolvedWinner; }
		}

		/// <summary>
		/// Gets or sets appointment start time.
		/// </summary>
		/// <remarks>
		/// If appointment is allday (<see cref="P:C1.C1Schedule.Appointment.AllDayEvent"/> is <b>true</b>) then <b>Start</b> property can be set only at midnight hours.
		/// Setting the <b>Start</b> property can change <see cref="P:C1.C1Schedule.Appointment.Duration"/> property so that <see cref="P:C1.C1Schedule.Appointment.End"/> time will remain unchanged.
		/// </remarks>
		public DateTime Start
		{
			get { return _start; }
			set
			{
				if( _start == value )
					return;
				// IsOneDay is sampled before the change so its notification fires only when the
				// value really flips.
				bool wasOneDay = IsOneDay;
				_start = value;
				// The reminder time follows Start: while editing the update waits for EndEdit, a
				// plain appointment updates its reminder directly, and a recurring master only
				// notifies the collection.
				if (ReminderSet)
				{
					if (IsEdit)
						_reminderChanged = true;
					else if (!IsRecurring)
						_reminder.Update();
					else if (_inCollection)
							_owner.Reminders.OnReminderChange(this, new ReminderEventArgs(_reminder));
				}
				OnPropertyChanged("Start");
				// Duration is unchanged, so End moves with Start and must be announced too.
				base.OnPropertyChanged("End");
				// A non-midnight start or end cannot stay all-day, so the flag is dropped rather
				// than the times rounded.
				if (AllDayEvent && !SatisfyAllDayEventConditions(Start, End))
					AllDayEvent = false;
				if (wasOneDay != IsOneDay) base.OnPropertyChanged("IsOneDay");
			}
		}

		internal bool SetStart(DateTime value)
		{
			if (!_start.Equals(value))
			{
				_start = value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets or sets appointment end time.
		/// </summary>
		/// <remarks>
		/// If appointment is allday (<see cref="P:C1.C1Schedule.Appointment.AllDayEvent"/> is <b>true</b>) then <b>End</b> property can be set only at midnight hours.
		/// <b>End</b> property can't be set to a value less than <see cref="P:C1.C1Schedule.Appointment.Start"/>.
		/// </remarks>
		public DateTime End
		{
			get { return _start + _duration; }
			set
			{
				// End is not stored; it is Start plus Duration, so setting it rewrites Duration.
				// For example, start 9:00 and end 10:30 give a duration of 1:30.
				if (value == _start + _duration)
					return;
				if (value < _start)
					throw new ArgumentException("The End value should be greater than Start value.");
				_duration = value - _start;
				OnPropertyChanged("End");
				base.OnPropertyChanged("Duration");
				if (AllDayEvent && !SatisfyAllDayEventConditions(Start, End))
					AllDayEvent = false;
			}
		}

		/// <summary>
		/// Retrieves a value indicating whether the <see cref="P:C1.C1Schedule.Appointment.Duration" /> is less than or equal to one day.
		/// </summary>
		public bool IsOneDay
		{
			// An end exactly at midnight belongs to the previous day, so 10:00 to the next day's
			// 0:00 still counts as one day; a zero length always does.
			get
			{
				if (Start == End) return true;
				if (End.TimeOfDay == TimeSpan.FromMinutes(0)) return this.Start.Date.Equals(End.Date.AddDays(-1));
				return Start.Date == End.Date;
			}
		}

		/// <summary>
		/// Gets or sets appointment duration.
		/// </summary>
		/// <remarks>
		/// If appointment is allday (<see cref="P:C1.C1Schedule.Appointment.AllDayEvent"/> is <b>true</b>) then duration is rounded to multiple of 24 hours.
		/// </remarks>
		[ComponentModel.DefaultValue(typeof(TimeSpan), "1:00:00")]
		public TimeSpan Duration
		{
			get { return _duration; }
			set
			{
				if (_duration != value)
				{
					_duration = value;
					OnPropertyChanged("Duration");
					base.OnPropertyChanged("End");
					if (AllDayEvent && !SatisfyAllDayEventConditions(Start, End))
						AllDayEvent = false;
				}
			}
		}

		internal bool SetDuration(TimeSpan value)
		{
			if (_duration != value)
			{
				_duration = value;
				return true;
			}
			return false;
		}

		internal bool SetEnd(DateTime value)
		{
			if (!End.Equals(value))
			{
				_duration = value.Subtract(_start);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets or sets an appointment location description.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		public string Location
		{
			get { return _location; }
			set
			{
				if (_location != value)
				{
					_location = value;
					OnPropertyChanged("Location");
				}
			}
		}

		internal bool SetLocation(string value)
		{
			if (_location != value)
			{
				_location = value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets or sets an appointment importance. Can be <see cref="C1.C1Schedule.ImportanceEnum.Normal"/>, 
		/// <see cref="C1.C1Schedule.ImportanceEnum.High"/>, <see cref="C1.C1Schedule.ImportanceEnum.Low"/>.
		/// </summary>
		[ComponentModel.DefaultValue(ImportanceEnum.Normal)]
		public ImportanceEnum Importance
		{
			get { return _importance; }
			set
			{
				if (_importance != value)
				{
					_importance = value;
					OnPropertyChanged("Importance");
				}
			}
		}

		/// <summary>
		/// Gets or sets a flag that indicates whether the time in this appointment in an allday event.
		/// Allday appointments are displayed at expanded Day View (top all day row).
		/// Note that setting this flag to true can edit duration and start time of this apponitment
		/// to absolutely whole day or multiple days.
		/// </summary>
		[ComponentModel.DefaultValue(false)]
		public bool AllDayEvent
		{
			get { return _allDayEvent; }
			set
			{
				if (_allDayEvent != value)
				{
					_allDayEvent = value;
					bool changedStart = false;
					bool changedEnd = false;
					bool changedDuration = false;
					if (value)
					{
						DateTime start = _start.Date;
						DateTime end = start + this._duration;
						if (end.TimeOfDay.TotalMinutes != 0 || this.Duration.Ticks == 0)
							end = end.Date.AddHours(24);
						TimeSpan duration = end - start;
						changedStart = start != this._start;
						changedEnd = end != this._start + this._duration;
						changedDuration = duration != this._duration;
						if (changedStart)
							this._start = start;
						if (changedDuration)
							this._duration = duration;
					}
					// AllDayEvent is raised first, then only the values that actually moved.
					OnPropertyChanged("AllDayEvent");
					if (changedStart)
						OnPropertyChanged("Start");
					if (changedDuration)
						OnPropertyChanged("Duration");
					if (changedEnd)
						OnPropertyChanged("End");
				}
			}
		}

		/// <summary>
		/// Gets an appointment <see cref="C1.C1Schedule.Reminder">Reminder</see> object.
		/// </summary>
		public Reminder Reminder
		{
			get { return _reminder; }
		}

		internal void SetReminder()
		{
			_reminder = new Reminder(this);
			_reminderAdded = true;
		}

		/// <summary>
		/// Gets or sets a flag that indicates whether appointment reminder is set, i.e.
		/// whether a reminder beiing associated with this appointment should create a notifications on reminder time.
		/// </summary>
		[ComponentModel.DefaultValue(false)]
		public bool ReminderSet
		{
			get { return (_reminder != null); }
			// Setting the reminder while editing only records the intent in flags; EndEdit
			// performs the collection work later.
			set
			{
				if (this.ReminderSet == value)
					return;
				if (value)
				{
					this._reminder = new Reminder(this);
					if (this.IsEdit)
					{
						this._reminderChanged = true;
						this._reminderAdded = true;
					}
					else if (this._inCollection)
					{
						if (!this.IsRecurring)
							this._owner.Reminders.Add(this._reminder);
						else
							this._owner.Reminders.OnReminderAdd(this, new ReminderEventArgs(this._reminder));
					}
				}
				else if (this.IsEdit)
				{
					this._reminderAdded = false;
					this._reminderChanged = true;
					this._reminderRemoved = true;
				}
				else if (this._inCollection)
				{
					if (!this.IsRecurring)
					{
						this._owner.Reminders.Remove(this._reminder);
						this._reminder = null;
					}
					else
					{
						this._owner.Reminders.OnReminderRemove(this, new ReminderEventArgs(this._reminder));
						this._reminder = null;
					}
				}
				else
					this._reminder = null;
				this.OnPropertyChanged("ReminderSet");
				base.OnPropertyChanged("Reminder");
			}
		}

		/// <summary>
		/// Gets or sets a reminder period between start of this appointment and reminder time.
		/// </summary>
		[ComponentModel.DefaultValue(typeof(TimeSpan), "0:15:00")]
		public TimeSpan ReminderTimeBeforeStart
		{
			get { return _reminderTimeBeforeStart; }
			set
			{
				if (_reminderTimeBeforeStart == value)
					return;
				_reminderTimeBeforeStart = value;
				if (ReminderSet)
				{
					if (IsEdit)
						_reminderChanged = true;
					else if (!IsRecurring)
						_reminder.Update();
					else if (_inCollection)
							_owner.Reminders.OnReminderChange(this, new ReminderEventArgs(_reminder));
				}
				OnPropertyChanged("ReminderTimeBeforeStart");
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether reminder should override default reminder settings.
		/// </summary>
		[ComponentModel.DefaultValue(false)]
		public bool ReminderOverrideDefault
		{
			get { return _reminderOverrideDefault; }
			set
			{
				if (_reminderOverrideDefault != value)
				{
					_reminderOverrideDefault = value;
					OnPropertyChanged("ReminderOverrideDefault");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether reminder should play sound.
		/// </summary>
		[ComponentModel.DefaultValue(true)]
		public bool ReminderPlaySound
		{
			get { return _reminderPlaySound; }
			set
			{
				if (_reminderPlaySound != value)
				{
					_reminderPlaySound = value;
					OnPropertyChanged("ReminderPlaySound");
				}
			}
		}

		/// <summary>
		/// Gets or sets a full file path to a sound file that should be played as a reminder sound.
		/// </summary>
		[ComponentModel.DefaultValue("")]
		public string ReminderSoundFile
		{
			get { return _reminderSoundFile; }
			set
			{
				if (!_reminderSoundFile.Equals(value))
				{
					_reminderSoundFile = value;
					OnPropertyChanged("ReminderSoundFile");
				}
			}
		}

		/// <summary>
		/// Indicates whether this appointment is master recurrence appointment. Master recurrence appoitnment is the one that
		/// owns a <see cref="C1.C1Schedule.RecurrencePattern">RecurrencePattern</see>.
		/// </summary>
		public bool IsRecurring
		{
			get { return _recurrenceState == RecurrenceStateEnum.Master; }
		}

		/// <summary>
		/// Gets a parent master recurrence appointment of this appointment if this appointment has a <b>RecurrenceState</b> of
		/// either <see cref="C1.C1Schedule.RecurrenceStateEnum.Occurrence">Occurrence</see> or <see cref="C1.C1Schedule.RecurrenceStateEnum.Exception">Exception</see>.
		/// Otherwise it returns null.
		/// </summary>
		public Appointment ParentRecurrence
		{
			get { return _parentRecurrence; }
			internal set { _parentRecurrence = value; }
		}

		/// <summary>
		/// Gets appointment recurrence state. Can be a combination of <see cref="C1.C1Schedule.RecurrenceStateEnum">RecurrenceStateEnum</see> flags.
		/// <see cref="M:C1.C1Schedule.RecurrencePattern.CreateOccurrence">CreateOccurrence</see> and 
		/// <see cref="M:C1.C1Schedule.RecurrencePattern.CreateException">CreateException</see>
		/// </summary>
		public RecurrenceStateEnum RecurrenceState
		{
			get { return _recurrenceState; }
			internal set { _recurrenceState = value; }
		}

		/// <summary>
		/// Gets or sets an object tag. Tag is a client defined object that stores any related information.
		/// It can be null.
		/// </summary>
		[ComponentModel.DefaultValue(null)]
		public object Tag
		{
			get { return _tag; }
			set
			{
				if (_tag != value)
				{
					_tag = value;
					OnPropertyChanged("Tag");
				}
			}
		}

		/// <summary>
		/// Gets or sets an appointment's label.
		/// </summary>
		public Label Label
		{
			// Label is resolved lazily from the owner: the stored id is tried first, then the
			// stored index, then the collection's none label. The id and index are kept only until
			// a label object is found.
			get
			{
				if (_label == null && _owner != null)
				{
					if (!_labelId.Equals(Guid.Empty))
					{
						if (_owner.Labels.Contains(_labelId)) _label = _owner.Labels[_labelId];
					}
					else if (_labelIndex != -1)
					{
						_label = _owner.Labels.FindByIndex(_labelIndex);
						_labelId = Guid.Empty;
					}
					else if (_owner.Labels.Contains(LabelCollection.NoneLabelId))
						_label = _owner.Labels[LabelCollection.NoneLabelId];
				}
				return _label;
			}
			set
			{
				if (_label != value)
				{
					_labelId = Guid.Empty;
					_labelIndex = -1;
					_label = value;
					OnPropertyChanged("Label");
				}
			}
		}

		/// <summary>
		/// Gets an appointment's list of related resources.
		/// </summary>
		public ResourceList Resources
		{
			// The list is built on first access from ids kept by loading or deserialization, and
			// those ids are then released so the list becomes the only source.
			get
			{
				if (_resources == null && _owner != null)
				{
					_resources = new ResourceList(_owner.Resources);
					if (_resourceIds != null)
					{
						_resources.Clear();
						_resources.AddItems(_resourceIds, _resourceIndices);
						_resourceIndices = null;
						_resourceIds = null;
					}
				}
				return _resources;
			}
			internal set
			{
				// Reading Resources inside the condition forces the lazy build before the
				// comparison.
				if (Resources == null ? value != null : !Resources.Equals(value))
				{
					_resourceIndices = null;
					_resourceIds = null;
					_resources = value;
					OnPropertyChanged("Resources");
				}
			}
		}

		/// <summary>
		/// Gets an appointment's list of related contacts.
		/// </summary>
		public ContactList Links
		{
			get
			{
				if (_links == null && _owner != null)
				{
					_links = new ContactList(_owner.Contacts);
					if (_linkIds != null)
					{
						_links.Clear();
						_links.AddItems(_linkIds, _linkIndices);
						_linkIndices = null;
						_linkIds = null;
					}
				}
				return _links;
			}
			internal set
			{
				if (Links == null ? value != null : !Links.Equals(value))
				{
					_linkIndices = null;
					_linkIds = null;
					_links = value;
					OnPropertyChanged("Links");
				}
			}
		}

		/// <summary>
		/// Gets or sets an appointment busy/free/anavailable/etc. status.
		/// </summary>
		[ComponentModel.DefaultValue(typeof(Status), "Free")]
		public Status BusyStatus
		{
			// Unlike Label, an unknown id or missing key falls back to the Busy status rather than
			// null.
			get
			{
				if (_busyStatus == null && _owner != null)
				{
					if (!_busyStatusId.Equals(Guid.Empty))
					{
						if (_owner.Statuses.Contains(_busyStatusId)) _busyStatus = _owner.Statuses[_busyStatusId];
						else _busyStatus = _owner.Statuses[StatusTypeEnum.Busy];
					}
					else if (_busyStatusIndex != -1)
					{
						_busyStatus = _owner.Statuses.FindByIndex(_busyStatusIndex);
						_busyStatusId = Guid.Empty;
					}
					else _busyStatus = _owner.Statuses[StatusTypeEnum.Busy];
				}
				return _busyStatus;
			}
			set
			{
				if (_busyStatus != value)
				{
					_busyStatusId = Guid.Empty;
					_busyStatusIndex = -1;
					_busyStatus = value;
					OnPropertyChanged("BusyStatus");
				}
			}
		}

		/// <summary>
		/// Gets an appointment's list of associated categories.
		/// </summary>
		public CategoryList Categories
		{
			get
			{
				if (_categories == null && _owner != null)
				{
					_categories = new CategoryList(_owner.Categories);
					if (_categoryIds != null)
					{
						_categories.Clear();
						_categories.AddItems(_categoryIds, _categoryIndices);
						_categoryIndices = null;
						_categoryIds = null;
					}
				}
				return _categories;
			}
			internal set
			{
				if (Categories == null ? value != null : !Categories.Equals(value))
				{
					_categoryIndices = null;
					_categoryIds = null;
					_categories = value;
					OnPropertyChanged("Categories");
				}
			}
		}

		/// <summary>
		/// Gets a flag that indicates whether this appointment was saved.
		/// </summary>
		public bool Saved
		{
			get { return _saved; }
		}

		/// <summary>
		/// Gets or sets appointment sensitivity. Can be <see cref="C1.C1Schedule.SensitivityEnum.Normal"/>, 
		/// <see cref="C1.C1Schedule.SensitivityEnum.Personal"/>, <see cref="C1.C1Schedule.SensitivityEnum.Private"/>, 
		/// <see cref="C1.C1Schedule.SensitivityEnum.Confidential"/>.
		/// </summary>
		[ComponentModel.DefaultValue(SensitivityEnum.Normal)]
		public SensitivityEnum Sensitivity
		{
			get { return _sensitivity; }
			set
			{
				if (_sensitivity != value)
				{
					_sensitivity = value;
					OnPropertyChanged("Sensitivity");
				}
			}
		}

		/// <summary>
		/// Gets or sets a flag used to mark an appointment private. This flag does not affect data in any way.
		/// It is only a user descriptive or informative value that can be shown in UI to mark an appointment private.
		/// </summary>
		[ComponentModel.DefaultValue(false)]
		public bool Private
		{
			get { return _private; }
			set
			{
				if (_private != value)
				{
					_private = value;
					OnPropertyChanged("Private");
				}
			}
		}

		/// <summary>
		/// Begins editing appointment.
		/// </summary>
		public override void BeginEdit()
		{
			if (IsEdit) return;
			base.BeginEdit();
		}

		/// <summary>
		/// Saves all changes made to this appointment since its creation or last call (if any) to <see cref="M:BeginEdit"/>.
		/// </summary>
		protected override void EndEdit(bool canRaiseChangeNotification)
		{
			// EndEdit applies the reminder work deferred during the edit: an added reminder is
			// registered, a removed one unregistered and dropped, a changed one updated; only one
			// of the three runs, checked in that order.
			if (!IsEdit) return;
			if (_owner != null)
			{
				// An occurrence or exception is not in the collection itself, so membership is
				// also accepted through its master's _inCollection flag.
				if (_reminderAdded && (_inCollection || ParentRecurrence != null && ParentRecurrence._inCollection))
				{
					if (!IsRecurring)
						_owner.Reminders.Add(_reminder);
					else if (canRaiseChangeNotification)
						_owner.Reminders.OnReminderAdd(this, new ReminderEventArgs(_reminder));
				}
				else if (_reminderRemoved)
				{
					if (_inCollection || ParentRecurrence != null && ParentRecurrence._inCollection)
					{
						if (!IsRecurring)
						{
							_owner.Reminders.Remove(_reminder);
						}
						else if (canRaiseChangeNotification)
						{
							_owner.Reminders.OnReminderRemove(this, new ReminderEventArgs(_reminder));
						}
					}
					// The reminder is dropped even when the appointment is outside any collection,
					// so ReminderSet reads false after the edit.
					_reminder = null;
				}
				else if (_reminderChanged)
				{
					if (!IsRecurring)
						_reminder.Update();
					else if (canRaiseChangeNotification)
					{
						if (_inCollection || ParentRecurrence != null && ParentRecurrence._inCollection)
							_owner.Reminders.OnReminderChange(this, new ReminderEventArgs(_reminder));
					}
				}
			}
			else if (_reminderRemoved)
				_reminder = null;
			// The recurrence state notification is deferred during an edit and raised once here,
			// and only when the appointment itself is in the collection.
			if (_recStateChanged)
			{
				_recStateChanged = false;
				if (canRaiseChangeNotification)
				{
					if (_inCollection)
						_owner.OnAppointmentRecurrenceStateChanged(this, new AppointmentEventArgs(this));
				}
			}
			// The reminder flags are cleared before the change handling so that a later edit
			// starts clean.
			_reminderAdded = false;
			_reminderRemoved = false;
			_reminderChanged = false;
			if (_changed)
			{
				// Editing an occurrence detaches it from the pattern's generated values: it
				// becomes an Exception and is recorded in the pattern's Exceptions list, at most
				// once.
				if (this._recurrenceState == RecurrenceStateEnum.Occurrence)
				{
					if (!this._recurrencePattern.Exceptions.Contains(this))
					{
						this._recurrenceState = RecurrenceStateEnum.Exception;
						this._recurrencePattern.Exceptions.Add(this);
						OnPropertyChanged("RecurrenceState");
					}
				}
				_changed = false;
				// The base EndEdit runs with notification off; the collection is told here
				// instead, once, after the exception conversion.
				base.EndEdit(false);
				if (canRaiseChangeNotification)
					if (_inCollection || ParentRecurrence != null && ParentRecurrence._inCollection)
						_owner.OnAppointmentChanged(this, new AppointmentEventArgs(this));
			}
			else
				base.EndEdit(false);
		}

		/// <summary>
		/// Removes recurrence information from this appointment, and sets <see cref="P:RecurrenceState"/>
		/// to <b>None</b>.
		/// </summary>
		public void ClearRecurrencePattern()
		{
			// Only a master owns its pattern; an occurrence or exception is left untouched.
			if (_recurrencePattern != null && _recurrenceState == RecurrenceStateEnum.Master)
			{
				DetachFromRecPattern();
				_recurrencePattern = null;
				_recurrenceState = RecurrenceStateEnum.NotRecurring;
				OnPropertyChanged("RecurrenceState");
				if (IsEdit)
					_recStateChanged = true;
				else OnRecurrenceStateChanged();
			}
		}

		/// <summary>
		/// Returns an <see cref="C1.C1Schedule.RecurrencePattern">RecurrencePattern</see> object
		/// that defines a behavior of an appointment in case of it is recurring.
		/// </summary>
		/// <returns>A RecurrencePattern object.</returns>
		public RecurrencePattern GetRecurrencePattern()
		{
			// The first call turns a non-recurring appointment into a master with a new pattern;
			// later calls return the existing pattern, re-linking its owner to this collection
			// when needed.
			if (_recurrencePattern == null && _recurrenceState == RecurrenceStateEnum.NotRecurring)
			{
				_recurrencePattern = new RecurrencePattern(this);
				_recurrenceState = RecurrenceStateEnum.Master;
				AttachToRecPattern();
				OnPropertyChanged("RecurrenceState");
				if (this.IsEdit)
					this._recStateChanged = true;
				else
					this.OnRecurrenceStateChanged();
			}
			else if (_recurrencePattern.Owner.ParentCollection == null)
				_recurrencePattern.Owner._owner = _owner;
			return _recurrencePattern;
		}

		/// <summary>
		/// Copies this appointment into new <see cref="C1.C1Schedule.Appointment">Appointment</see> object.
		/// </summary>
		/// <returns>An appointment object.</returns>
		public Appointment Copy()
		{
			// The clone shares reference fields such as the reminder, pattern, lists and action
			// with the source; only the pending edit flags are reset.
			Appointment app = (Appointment)MemberwiseClone();
			app.EndEdit(false);
			app._changed = false;
			app._reminderChanged = false;
			app._reminderAdded = false;
			app._reminderRemoved = false;
			return app;
		}

		/// <summary>
		/// Copies another appointment object to this one.
		/// </summary>
		/// <param name="app">An appointment object to copy from.</param>
		/// <param name="includeKeys">True to indicate that Id and Index values from another app should also be copied.</param>
		public void CopyFrom(Appointment app, bool includeKeys)
		{
			// All assignments run inside one edit so the collection receives a single change
			// notification at EndEdit(true).
			BeginEdit();
			if (includeKeys)
			{
				Id = app.Id;
				Index = app.Index;
			}
			Subject = app.Subject;
			Body = app.Body;
			Location = app.Location;
			Start = app.Start;
			Duration = app.Duration;
			AllDayEvent = app.AllDayEvent;
			Importance = app.Importance;
			Sensitivity = app.Sensitivity;
			Tag = app.Tag;
			_action = app.Action;
			_autoResolvedWinner = app.AutoResolvedWinner;
			BusyStatus = app.BusyStatus;
			Label = app.Label;
			if (this.RecurrenceState != app.RecurrenceState)
			{
				this._recStateChanged = true;
				this.RecurrenceState = app.RecurrenceState;
			}
			// The pattern object is shared with the source, not cloned, and this appointment
			// subscribes to it after detaching from its old one.
			if (RecurrenceState == RecurrenceStateEnum.Master)
			{
				DetachFromRecPattern();
				_recurrencePattern = app.GetRecurrencePattern();
				AttachToRecPattern();
			}
			else if (RecurrenceState != RecurrenceStateEnum.NotRecurring)
			{
				_parentRecurrence = app.ParentRecurrence;
			}
			ReminderOverrideDefault = app.ReminderOverrideDefault;
			ReminderPlaySound = app.ReminderPlaySound;
			ReminderSoundFile = app.ReminderSoundFile;
			ReminderTimeBeforeStart = app.ReminderTimeBeforeStart;
			// ReminderSet is applied after the timing fields so the new reminder is built with the
			// copied values.
			ReminderSet = app.ReminderSet;
			Categories = app.Categories;
			Resources = app.Resources;
			Links = app.Links;
			EndEdit(true);
		}

		/// <summary>
		/// Properly deletes appointment based on its recurrence state.
		/// If <see cref="P:C1.C1Schedule.Appointment.RecurrenceState">RecurrenceState</see> is set to
		/// <see cref="C1.C1Schedule.RecurrenceStateEnum.Exception">Exception</see> then
		/// this appointment is removed from <see cref="M:C1.C1Schedule.RecurrencePattern.Exceptions">RecurrencePattern.Exceptions</see>
		/// collection and added to the <see cref="M:C1.C1Schedule.RecurrencePattern.RemovedOccurrences">RecurrencePattern.RemovedOccurrences</see> collection.
		/// If <see cref="P:C1.C1Schedule.Appointment.RecurrenceState">RecurrenceState</see> is set to
		/// <see cref="C1.C1Schedule.RecurrenceStateEnum.Occurrence">Occurrence</see> then
		/// this appointment is added to the <see cref="M:C1.C1Schedule.RecurrencePattern.RemovedOccurrences">RecurrencePattern.RemovedOccurrences</see> collection.
		/// 
		/// Otherwise this appointment is removed from the <see cref="C1.C1Schedule.AppointmentCollection">AppointmentCollection</see>.
		/// </summary>
		public void Delete()
		{
			switch (RecurrenceState)
			{
				// Deleting an exception or occurrence keeps the series intact by recording the
				// date as removed on the master's pattern instead of removing anything from the
				// collection.
				case RecurrenceStateEnum.Exception:
					ParentRecurrence.GetRecurrencePattern().Exceptions.Remove(this);
					ParentRecurrence.GetRecurrencePattern().RemovedOccurrences.Add(this);
					ParentCollection.OnAppointmentRemoved(this, new AppointmentEventArgs(this));
					break;
				case RecurrenceStateEnum.Occurrence:
					ParentRecurrence.GetRecurrencePattern().RemovedOccurrences.Add(this);
					ParentCollection.OnAppointmentRemoved(this, new AppointmentEventArgs(this));
					break;
				default:
					if (_inCollection)
						_owner.Remove(this);
					break;
			}
		}

		/// <summary>
		/// Returns time span between appointment start and current system time.
		/// </summary>
		/// <returns>Time span between appointment start and current system time.</returns>
		public TimeSpan GetTimeTillEvent()
		{
			// The result is positive once the start has passed and negative before it.
			return DateTime.Now - Start;
		}

		/// <summary>
		/// Saves a set of appointments to the disk file.
		/// </summary>
		/// <param name="path">File full path.</param>
		/// <param name="fileFormat">File format to use.</param>
		public void SaveAs(string path, FileFormatEnum fileFormat)
		{
			List<Appointment> list = new List<Appointment>();
			list.Add(this);
			this.ParentCollection.ParentStorage.ScheduleStorage.Export(path, list, fileFormat);
		}
		#endregion

		#region Supporting methods
		/// <summary>
		/// Returns true when any stored value differed from the XML. Id, Index, Start and Duration
		/// are required; Body, Location and Subject default to empty when absent.
		/// </summary>
		public override bool FromXml(Xml.XmlNode node)
		{
			bool res = false;
			// The name is inverted: true means this call opened the edit and must close it.
			bool editing = !IsEdit;
			if (editing)
				BeginEdit();
			Xml.XmlAttribute attr = node.Attributes["Id"];
			SetId(new Guid(attr.Value));
			attr = node.Attributes["Index"];
			SetIndex(Int32.Parse(attr.Value, CultureInfo.InvariantCulture));
			Xml.XmlNode temp = node.SelectSingleNode("Body");
			string s = "";
			if (temp != null)
				s = temp.InnerText;
			if (!_body.Equals(s))
			{
				_body = s;
				res = true;
			}
			temp = node.SelectSingleNode("Location");
			s = "";
			if (temp != null)
				s = temp.InnerText;
			if (!_location.Equals(s))
			{
				_location = s;
				res = true;
			}
			temp = node.SelectSingleNode("Start");
			DateTime st = DateTime.Parse(temp.InnerText, CultureInfo.InvariantCulture);
			if (st != _start)
			{
				_start = st;
				res = true;
			}
			temp = node.SelectSingleNode("Subject");
			s = "";
			if (temp != null)
				s = temp.InnerText;
			if (!_subject.Equals(s))
			{
				_subject = s;
				res = true;
			}
			temp = node.SelectSingleNode("Duration");
			TimeSpan span = TimeSpan.FromTicks(Int64.Parse(temp.InnerText, CultureInfo.InvariantCulture));
			if (span != _duration)
			{
				_duration = span;
				res = true;
			}
			temp = node.SelectSingleNode("AppointmentProps");
			if (temp != null)
				res |= PropsFromXml(temp);
			if (editing)
				EndEdit();
			return res;
		}

		public override void ToXml(Xml.XmlWriter writer)
		{
			writer.WriteStartElement("Appointment");
			writer.WriteAttributeString("Id", Id.ToString());
			writer.WriteAttributeString("Index", Index.ToString(CultureInfo.InvariantCulture));
			if (!string.IsNullOrEmpty(Body))
				writer.WriteElementString("Body", this.Body);
			if (!string.IsNullOrEmpty(Location))
				writer.WriteElementString("Location", this.Location);
			if (!string.IsNullOrEmpty(Subject))
				writer.WriteElementString("Subject", this.Subject);
			// Start is written with the invariant culture and Duration as raw ticks, matching how
			// FromXml parses them.
			writer.WriteElementString("Start", _start.ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("Duration", _duration.Ticks.ToString(CultureInfo.InvariantCulture));
			PropsToXml(writer);
			writer.WriteEndElement();
		}

		internal bool PropsFromXml(Xml.XmlNode node)
		{
			bool editing = !IsEdit;
			if (editing)
				BeginEdit();
			bool res = false;
			Xml.XmlNode temp = node.SelectSingleNode("AllDayEvent");
			bool b = Boolean.Parse(temp.InnerText);
			if (_allDayEvent != b)
			{
				_allDayEvent = b;
				res = true;
			}
			temp = node.SelectSingleNode("AutoResolvedWinner");
			b = Boolean.Parse(temp.InnerText);
			if (_autoResolvedWinner != b)
			{
				_autoResolvedWinner = b;
				res = true;
			}
			temp = node.SelectSingleNode("Private");
			if (temp != null)
			{
				b = Boolean.Parse(temp.InnerText);
				if (_private != b)
				{
					_private = b;
					res = true;
				}
			}
			temp = node.SelectSingleNode("Importance");
			int i = Int32.Parse(temp.InnerText, CultureInfo.InvariantCulture);
			if ((int)_importance != i)
			{
				_importance = (ImportanceEnum)i;
				res = true;
			}
			temp = node.SelectSingleNode("Sensitivity");
			i = Int32.Parse(temp.InnerText, CultureInfo.InvariantCulture);
			if ((int)_sensitivity != i)
			{
				_sensitivity = (SensitivityEnum)i;
				res = true;
			}
			// A RecurrencePattern element makes this a master; it requires an owner because the
			// pattern takes the owner's calendar info.
			temp = node.SelectSingleNode("RecurrencePattern");
			if (temp != null)
			{
				this.DetachFromRecPattern();
				_recurrencePattern = new RecurrencePattern(this);
				this._recurrencePattern._info = this._owner.CalendarInfo;
				_recurrenceState = RecurrenceStateEnum.Master;
				_recurrencePattern.FromXml(temp);
				this.AttachToRecPattern();
			}
			else
				this.ClearRecurrencePattern();
			temp = node.SelectSingleNode("Reminder/OverrideDefault");
			b = Boolean.Parse(temp.InnerText);
			if (_reminderOverrideDefault != b)
			{
				_reminderOverrideDefault = b;
				res = true;
			}
			temp = node.SelectSingleNode("Reminder/PlaySound");
			b = Boolean.Parse(temp.InnerText);
			if (_reminderPlaySound != b)
			{
				_reminderPlaySound = b;
				res = true;
			}
			temp = node.SelectSingleNode("Reminder/SoundFile");
			if (!temp.InnerText.Equals(_reminderSoundFile))
			{
				_reminderSoundFile = temp.InnerText;
				res = true;
			}
			temp = node.SelectSingleNode("Reminder/TimeBeforeStart");
			long l = Int64.Parse(temp.InnerText, CultureInfo.InvariantCulture);
			if (l != _reminderTimeBeforeStart.Ticks)
			{
				_reminderTimeBeforeStart = TimeSpan.FromTicks(l);
				res = true;
			}
			temp = node.SelectSingleNode("Reminder/Set");
			b = Boolean.Parse(temp.InnerText);
			// A changed Set value goes through the deferred add and remove flags so EndEdit
			// updates the collection's reminders.
			if (b != ReminderSet)
			{
				res = true;
				if (b)
					SetReminder();
				else
				{
					_reminder = null;
					_reminderRemoved = true;
				}
			}
			else if (!editing)
			{
				if (_reminderAdded && !b)
				{
					_reminder = null;
					_reminderChanged = _reminderAdded = false;
				}
				if (_reminderRemoved)
				{
					if (b)
					{
						SetReminder();
						_reminderChanged = _reminderRemoved = false;
					}
				}
			}
			temp = node.SelectSingleNode("Action");
			Action.FromXml(temp);
			temp = node.SelectSingleNode("BusyStatus");
			Xml.XmlAttribute attr = temp.Attributes["Id"];
			Guid g = new Guid(attr.Value);
			attr = temp.Attributes["Index"];
			int j = Int32.Parse(attr.Value, CultureInfo.InvariantCulture);
			// Status and label keep only the id and index and are resolved again lazily by their
			// getters.
			if (_busyStatus == null && g.Equals(_busyStatusId) ||
				_busyStatus != null && _busyStatus.Id.Equals(g))
			{
			}
			else
			{
				_busyStatus = null;
				_busyStatusId = g;
				_busyStatusIndex = j;
				res = true;
			}
			temp = node.SelectSingleNode("Label");
			attr = temp.Attributes["Id"];
			g = new Guid(attr.Value);
			attr = temp.Attributes["Index"];
			j = Int32.Parse(attr.Value, CultureInfo.InvariantCulture);
			if (_label != null && !_label.Id.Equals(g) ||
				_label == null && !_labelId.Equals(g))
			{
				_label = null;
				_labelId = g;
				_labelIndex = j;
				res = true;
			}
			// An empty list element clears the collection; otherwise ids are compared as sets,
			// ignoring order, and a difference defers rebuilding to the getter.
			Xml.XmlNodeList lst = node.SelectNodes("Categories/Obj");
			if (lst.Count > 0)
			{
				Guid[] ids = new Guid[lst.Count];
				int[] indices = new int[lst.Count];
				int i1 = 0;
				foreach (Xml.XmlNode n in lst)
				{
					attr = n.Attributes["Id"];
					ids[i1] = new Guid(attr.Value);
					attr = n.Attributes["Index"];
					indices[i1] = Int32.Parse(attr.Value, CultureInfo.InvariantCulture);
					i1++;
				}
				if (isDifferentGuids(ids, GetGuids(_categories)))
				{
					_categories = null;
					_categoryIds = ids;
					_categoryIndices = indices;
					res = true;
				}
			}
			else
			{
				if (_categories != null)
					_categories.Clear();
				_categoryIds = null;
				_categoryIndices = null;
			}
			lst = node.SelectNodes("Resources/Obj");
			if (lst.Count > 0)
			{
				Guid[] ids = new Guid[lst.Count];
				int[] indices = new int[lst.Count];
				int i1 = 0;
				foreach (Xml.XmlNode n in lst)
				{
					attr = n.Attributes["Id"];
					ids[i1] = new Guid(attr.Value);
					attr = n.Attributes["Index"];
					indices[i1] = Int32.Parse(attr.Value, CultureInfo.InvariantCulture);
					i1++;
				}
				if (isDifferentGuids(ids, GetGuids(_resources)))
				{
					_resources = null;
					_resourceIds = ids;
					_resourceIndices = indices;
					res = true;
				}
			}
			else
			{
				if (_resources != null)
					_resources.Clear();
				_resourceIds = null;
				_resourceIndices = null;
			}
			lst = node.SelectNodes("Links/Obj");
			if (lst.Count > 0)
			{
				Guid[] ids = new Guid[lst.Count];
				int[] indices = new int[lst.Count];
				int i1 = 0;
				foreach (Xml.XmlNode n in lst)
				{
					attr = n.Attributes["Id"];
					ids[i1] = new Guid(attr.Value);
					attr = n.Attributes["Index"];
					indices[i1] = Int32.Parse(attr.Value, CultureInfo.InvariantCulture);
					i1++;
				}
				if (isDifferentGuids(ids, GetGuids(_links)))
				{
					_links = null;
					_linkIds = ids;
					_linkIndices = indices;
					res = true;
				}
			}
			else
			{
				if (_links != null)
					_links.Clear();
				_linkIds = null;
				_linkIndices = null;
			}
			if (editing)
				EndEdit();
			return res;
		}

		internal void PropsToXml(Xml.XmlWriter writer)
		{
			writer.WriteStartElement("AppointmentProps");
			writer.WriteElementString("AllDayEvent", _allDayEvent.ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("AutoResolvedWinner", _autoResolvedWinner.ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("Private", _private.ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("Importance", ((int)_importance).ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("Sensitivity", ((int)_sensitivity).ToString(CultureInfo.InvariantCulture));
			if (IsRecurring && _recurrencePattern != null)
				_recurrencePattern.ToXml(writer);
			writer.WriteStartElement("Reminder");
			writer.WriteElementString("OverrideDefault", _reminderOverrideDefault.ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("PlaySound", _reminderPlaySound.ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("SoundFile", _reminderSoundFile);
			writer.WriteElementString("TimeBeforeStart", _reminderTimeBeforeStart.Ticks.ToString(CultureInfo.InvariantCulture));
			writer.WriteElementString("Set", ReminderSet.ToString(CultureInfo.InvariantCulture));
			writer.WriteEndElement();
			Action.ToXml(writer);
			writer.WriteStartElement("BusyStatus");
			// When the status was never resolved, the pending id and index are written back
			// unchanged so the value survives a round trip.
			if (_busyStatus == null)
			{
				writer.WriteAttributeString("Id", _busyStatusId.ToString());
				writer.WriteAttributeString("Index", _busyStatusIndex.ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				writer.WriteAttributeString("Id", _busyStatus.Id.ToString());
				writer.WriteAttributeString("Index", _busyStatus.Index.ToString(CultureInfo.InvariantCulture));
			}
			writer.WriteEndElement();
			writer.WriteStartElement("Label");
			if (_label == null)
			{
				writer.WriteAttributeString("Id", _labelId.ToString());
				writer.WriteAttributeString("Index", _labelIndex.ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				writer.WriteAttributeString("Id", _label.Id.ToString());
				writer.WriteAttributeString("Index", _label.Index.ToString(CultureInfo.InvariantCulture));
			}
			writer.WriteEndElement();
			// These getters may build the lists lazily, and empty lists are omitted entirely.
			if (Categories != null && Categories.Count > 0)
			{
				writer.WriteStartElement("Categories");
				writeList(writer, Categories);
				writer.WriteEndElement();
			}
			if (Resources != null && Resources.Count > 0)
			{
				writer.WriteStartElement("Resources");
				writeList(writer, Resources);
				writer.WriteEndElement();
			}
			if (Links != null && Links.Count > 0)
			{
				writer.WriteStartElement("Links");
				writeList(writer, Links);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		private void writeList<T>(Xml.XmlWriter writer, BaseList<T> list) where T : BasePersistableObject
		{
			foreach (T item in list)
			{
				writer.WriteStartElement("Obj");
				writer.WriteAttributeString("Id", item.Id.ToString());
				writer.WriteAttributeString("Index", item.Index.ToString(CultureInfo.InvariantCulture));
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Two arrays are treated as equal when they have the same length and every id of the first
		/// appears in the second; duplicates are not counted.
		/// </summary>
		private bool isDifferentGuids(Guid[] ids1, Guid[] ids2)
		{
			if (ids1.Length != ids2.Length)
				return true;
			foreach (Guid g in ids1)
				if (!((IList) ids2).Contains(g))
					return true;
			return false;
		}

	/// <summary>
	/// Resolved objects are reduced to ids and indices before writing, because the objects
	/// themselves are not serialized.
	/// </summary>
	[Runtime.Serialization.OnSerializing]
		private void OnSerializing( System.Runtime.Serialization.StreamingContext context )
		{
			if (_busyStatus != null)
			{
				_busyStatusId = _busyStatus.Id;
				_busyStatusIndex = _busyStatus.Index;
			}
			if (_label != null)
			{
				_labelId = _label.Id;
				_labelIndex = _label.Index;
			}
			if (_categories != null || _categoryIds == null)
			{
				_categoryIds = GetGuids(_categories);
				_categoryIndices = GetIndices(_categories);
			}
			if (_resources != null || _resourceIds == null)
			{
				_resourceIds = GetGuids(_resources);
				_resourceIndices = GetIndices(_resources);
			}
			if (_links != null || _linkIds == null)
			{
				_linkIds = GetGuids(_links);
				_linkIndices = GetIndices(_links);
			}
		}

		internal static Guid[] GetGuids<T>(BaseList<T> list) where T : BasePersistableObject
		{
			Guid[] ids;
			if (list == null)
				ids = new Guid[0];
			else
			{
				ids = new Guid[list.Count];
				for (int i = 0; i < list.Count; i++)
					ids[i] = list[i].Id;
			}
			return ids;
		}

		/// <summary>
		/// Negative indices are skipped, so this array can be shorter than the id array.
		/// </summary>
		internal static int[] GetIndices<T>(BaseList<T> list) where T : BasePersistableObject
		{
			List<int> lst = new List<int>();
			if (list != null)
				foreach (T item in list)
					if (item.Index >= 0)
						lst.Add(item.Index);
			return lst.ToArray();
		}
		
		[Runtime.Serialization.OnSerialized]
		private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Saved is set after serialization completes, and is announced only when it changes.
			bool wasSaved = _saved;
			_saved = true;
			if( !wasSaved ) base.OnPropertyChanged( "Saved" );
		}

		/// <summary>
		/// The pattern's owner link is restored after deserialization.
		/// </summary>
		[Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			if (_recurrencePattern != null)
				_recurrencePattern.Owner = this;
		}

		[Security.Permissions.SecurityPermissionAttribute(
			Security.Permissions.SecurityAction.LinkDemand,
			Flags = Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		protected Appointment(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			bool editing = !IsEdit;
			if (editing)
				BeginEdit();
			_action = (Action)info.GetValue("action", typeof(Action));
			_autoResolvedWinner = info.GetBoolean("autoresolvedWinner");
			// "private" is optional so that data without that entry still loads.
			try
			{
				_private = info.GetBoolean("private");
			}
			catch
			{
			}
			_subject = info.GetString("subject");
			_body = info.GetString("body");
			_location = info.GetString("location");
			_start = info.GetDateTime("start");
			_duration = (TimeSpan)info.GetValue("duration", typeof(TimeSpan));
			_allDayEvent = info.GetBoolean("allDayEvent");
			_importance = (ImportanceEnum)info.GetValue("importance", typeof(ImportanceEnum));
			_sensitivity = (SensitivityEnum)info.GetValue("sensitivity", typeof(SensitivityEnum));
			_busyStatusId = (Guid)info.GetValue("busyStatusId", typeof(Guid));
			_busyStatusIndex = info.GetInt32("busyStatusIndex");
			_recurrenceState = (RecurrenceStateEnum)info.GetValue("recurrenceState", typeof(RecurrenceStateEnum));
			_recurrencePattern = (RecurrencePattern)info.GetValue("recurrencePattern", typeof(RecurrencePattern));
			this.AttachToRecPattern();
			_reminderOverrideDefault = info.GetBoolean("reminderOverrideDefault");
			_reminderPlaySound = info.GetBoolean("reminderPlaySound");
			_reminderSoundFile = info.GetString("reminderSoundFile");
			_reminderTimeBeforeStart = (TimeSpan)info.GetValue("reminderTimeBeforeStart", typeof(TimeSpan));
			// Going through the property creates a reminder object; because an edit is open,
			// collection work waits for EndEdit.
			ReminderSet = info.GetBoolean("reminder");
			_labelId = (Guid)info.GetValue("labelId", typeof(Guid));
			_labelIndex = info.GetInt32("labelIndex");
			_categoryIds = (Guid[])info.GetValue("categoryIds", typeof(Guid[]));
			_resourceIds = (Guid[])info.GetValue("resourceIds", typeof(Guid[]));
			_linkIds = (Guid[])info.GetValue("linkIds", typeof(Guid[]));
			_labelIndex = info.GetInt32("labelIndex");
			_categoryIndices = (int[])info.GetValue("categoryIndices", typeof(int[]));
			_resourceIndices = (int[])info.GetValue("resourceIndices", typeof(int[]));
			_linkIndices = (int[])info.GetValue("linkIndices", typeof(int[]));
			if (editing)
				EndEdit();
		}

		[Security.Permissions.SecurityPermissionAttribute(Security.Permissions.SecurityAction.LinkDemand, Flags = Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// The base fields are written first, matching the base constructor that reads them
			// back.
			GetObjectData(info, context);
			info.AddValue("action", _action, typeof(Action));
			info.AddValue("autoresolvedWinner", _autoResolvedWinner);
			info.AddValue("private", _private);
			info.AddValue("subject", _subject);
			info.AddValue("body", _body);
			info.AddValue("location", _location);
			info.AddValue("start", _start);
			info.AddValue("duration", _duration, typeof(TimeSpan));
			info.AddValue("allDayEvent", _allDayEvent);
			info.AddValue("importance", _importance, typeof(ImportanceEnum));
			info.AddValue("sensitivity", _sensitivity, typeof(SensitivityEnum));
			info.AddValue("busyStatusId", _busyStatusId, typeof(Guid));
			info.AddValue("busyStatusIndex", _busyStatusIndex);
			info.AddValue("recurrenceState", _recurrenceState, typeof(RecurrenceStateEnum));
			info.AddValue("recurrencePattern", _recurrencePattern, typeof(RecurrencePattern));
			info.AddValue("reminderOverrideDefault", _reminderOverrideDefault);
			info.AddValue("reminderPlaySound", _reminderPlaySound);
			info.AddValue("reminderSoundFile", _reminderSoundFile);
			info.AddValue("reminderTimeBeforeStart", _reminderTimeBeforeStart, typeof(TimeSpan));
			info.AddValue("reminder", ReminderSet);
			info.AddValue("labelId", _labelId, typeof(Guid));
			info.AddValue("labelIndex", _labelIndex);
			info.AddValue("categoryIds", _categoryIds, typeof(Guid[]));
			info.AddValue("resourceIds", _resourceIds, typeof(Guid[]));
			info.AddValue("linkIds", _linkIds, typeof(Guid[]));
			info.AddValue("labelIndices", _labelIndex, typeof(int));
			info.AddValue("categoryIndices", _categoryIndices, typeof(int[]));
			info.AddValue("resourceIndices", _resourceIndices, typeof(int[]));
			info.AddValue("linkIndices", _linkIndices, typeof(int[]));
		}

		internal void SetDirty()
		{
			_changed = true;
		}

		/// <summary>
		/// Every property change routes through here: it clears Saved, and outside an edit it turns
		/// an unmodified Occurrence into an Exception and notifies the owning collection; inside an
		/// edit it only marks the appointment dirty so EndEdit reports once.
		/// </summary>
		protected override void OnPropertyChanged(string propertyName)
		{
			bool wasSaved = _saved;
			_saved = false;
			if (wasSaved)
				base.OnPropertyChanged("Saved");
			bool recurStateChanged = false;
			if (this.IsEdit)
				_changed = true;
			else
			{
				// A RecurrenceState notification is skipped here so that raising it cannot itself
				// convert an occurrence into an exception or fire a second change event.
				if (propertyName != "RecurrenceState")
				{
					if (RecurrenceState == RecurrenceStateEnum.Occurrence)
					{
						if (!_recurrencePattern.Exceptions.Contains(this))
						{
							_recurrenceState = RecurrenceStateEnum.Exception;
							_recurrencePattern.Exceptions.Add(this);
							recurStateChanged = true;
						}
					}
					if (_inCollection || ParentRecurrence != null && ParentRecurrence._inCollection)
						_owner.OnAppointmentChanged(this, new AppointmentEventArgs(this));
				}
			}
			base.OnPropertyChanged(propertyName);
			// RecurrenceState is raised after the original property so listeners see the
			// triggering change first and the state change second.
			if (recurStateChanged) base.OnPropertyChanged("RecurrenceState");
		}

		private void OnRecurrenceStateChanged()
		{
			bool wasSaved = _saved;
			_saved = false;
			if (wasSaved)
				base.OnPropertyChanged("Saved");
			if (this.IsEdit == false)
			{
				if (_inCollection)
				{
					this._recStateChanged = false;
					this._owner.OnAppointmentRecurrenceStateChanged(this, new AppointmentEventArgs(this));
				}
			}
		}

		private void AttachToRecPattern()
		{
			if (_recurrencePattern != null)
				((ComponentModel.INotifyPropertyChanged)_recurrencePattern).PropertyChanged +=
					new ComponentModel.PropertyChangedEventHandler(
					RecPattern_PropertyChanged);
		}

		private void DetachFromRecPattern()
		{
			if (_recurrencePattern != null)
				((ComponentModel.INotifyPropertyChanged)_recurrencePattern).PropertyChanged -=
					new ComponentModel.PropertyChangedEventHandler(
					RecPattern_PropertyChanged);
		}

		private void RecPattern_PropertyChanged(object sender, ComponentModel.PropertyChangedEventArgs e)
		{
			// Any change to the pattern is surfaced as a change to the appointment with an empty
			// property name.
			if (IsRecurring && sender == _recurrencePattern) OnPropertyChanged("");
		}
		
		/// <summary>
		/// All-day needs both ends exactly at midnight and a positive length; equal midnights fail.
		/// </summary>
		private bool SatisfyAllDayEventConditions(DateTime start, DateTime end)
		{
			if (start.TimeOfDay.Ticks == 0 && end.TimeOfDay.Ticks == 0)
				return (start < end);
			return false;
		}

		#endregion
	}
}

/*
 * Holds an appointment's recurrence rule, tests calendar dates against it and turns matching dates
 * into occurrence appointments. Property setters go through OnPropertyChanged, which marks derived
 * state stale and clears the cached summary. Count then recomputes the weekly anchor and, for a
 * counted end, the end date; it runs lazily from IsValid or Description. GetOccurrence resolves
 * one day by checking stored entries, removed dates and exceptions before IsValid builds a fresh
 * copy of the owner. ToXml and FromXml round-trip the rule with both lists, and OnDeserialized
 * rebuilds the weekday list that binary serialization skips.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.Serialization;
using System.Globalization;

namespace C1.C1Schedule
{
    #region RecurrencePattern
    /// <summary>
    /// Binary serialization keeps the rule fields and both appointment lists. The owner, weekday
    /// list, stale flag, cached text, anchor and calendar info are skipped. OnDeserialized rebuilds
    /// the weekday list, and the owner must be assigned again through Owner before GetOccurrence or
    /// FromXml dereference it.
    /// </summary>
    [Serializable()]
    public class RecurrencePattern : INotifyPropertyChanged
    {
        #region PropertyChanged
        /// <summary>
        /// NonSerialized, so a deserialized pattern starts with no listeners. The explicit
        /// INotifyPropertyChanged event below only forwards add and remove to this delegate, so
        /// handlers attach through the interface alone.
        /// </summary>
        [field: NonSerialized]
        private PropertyChangedEventHandler PropertyChanged;
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                PropertyChanged += value;
            }
            remove
            {
                PropertyChanged -= value;
            }
        }
        /// <summary>
        /// Every property change passes through here. It marks the pattern stale so the next
        /// IsValid or Description call reruns Count, raises the event for the named property, then
        /// invalidates the cached summary.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            _changed = true;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            // Clearing _description makes the Description getter rebuild it, and the nested call
            // announces Description. Because that call passes "Description", it skips this block,
            // so the recursion stops after one level. Example: setting Interval raises Interval,
            // then Description.
            if (propertyName != "Description")
            {
                _description = "";
                OnPropertyChanged("Description");
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Not serialized; restored through the Owner setter, which also rebinds both appointment
        /// lists.
        /// </summary>
        [NonSerialized()]
        private Appointment _owner;
        private RecurrenceTypeEnum _recurrenceType;
        private int _interval;
        private int _occurrences = 10;
        private WeekDaysEnum _dayOfWeekMask;
        private int _dayOfMonth;
        private int _monthOfYear;
        private bool _noEndDate;
        private AppointmentList _exceptions;
        private AppointmentList _removed;
        private WeekOfMonthEnum _instance;
        private DateTime _start;
        private TimeSpan _duration;
        /// <summary>
        /// Inclusive date range checked by IsValid. The end is ignored while NoEndDate is true and
        /// is overwritten by Count when the pattern ends after a number of occurrences.
        /// </summary>
        private DateTime _patternStartDate;
        private DateTime _patternEndDate;
        [NonSerialized()]
        private DateTime _patternReferencePoint;
        [NonSerialized()]
        private List<DayOfWeek> _listDays;
        [NonSerialized()]
        private bool _changed;
        [NonSerialized()]
        private string _description;
        [NonSerialized()]
        internal CalendarInfo _info;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts a weekly, every-week pattern with no end. It copies the owner's start and
        /// duration, so occurrences keep the owner's time of day.
        /// </summary>
        internal RecurrencePattern(Appointment owner)
        {
            _owner = owner;
            _recurrenceType = RecurrenceTypeEnum.Weekly;
            _dayOfWeekMask = WeekDaysEnum.None;
            _interval = 1;
            _instance = WeekOfMonthEnum.First;
            _dayOfMonth = 1;
            _monthOfYear = 1;
            _noEndDate = true;
            _start = _patternStartDate = owner.Start;
            // Two-month end that only takes effect once NoEndDate becomes false, for example when
            // the NoEndDate setter receives false.
            _patternEndDate = _patternStartDate.AddMonths(2);
            _duration = owner.Duration;
            // Zero occurrences with NoEndDate true is the same state the Occurrences setter gives
            // for zero or less.
            _occurrences = 0;
            // Both lists are bound to the owner's appointment collection.
            _exceptions = new AppointmentList(owner.ParentCollection);
            _removed = new AppointmentList(owner.ParentCollection);
            _listDays = new List<DayOfWeek>();
            _description = "";
            _changed = true;
        }
        #endregion

        #region Properties

        internal Appointment Owner
        {
            get
            {
                return _owner;
            }
            // Moving the pattern to another owner also moves the list bindings and each stored
            // entry's ParentRecurrence. This matters because GetOccurrence and FromXml match
            // entries by parent. The value must not be null, since its ParentCollection is read at
            // once.
            set
            {
                _owner = value;
                _exceptions.ParentCollection = _owner.ParentCollection;
                _removed.ParentCollection = _owner.ParentCollection;
                foreach (Appointment appointment in _exceptions)
                {
                    appointment.ParentRecurrence = _owner;
                }
                foreach (Appointment appointment in _removed)
                {
                    appointment.ParentRecurrence = _owner;
                }
            }
        }
        /// <summary>
        /// ParentAppointment
        /// </summary>
        public Appointment ParentAppointment
        {
            get { return _owner; }
        }

        /// <summary>
        /// Description from recurrence pattern (Summary)
        /// </summary>
        public string Description
        {
            // When the rule is stale and calendar info is known, Count runs first so derived
            // values are current. Count also clears _description, forcing the rebuild below.
            get 
            {
                if (_changed && _info != null)
                {
                    Count(_info);
                }

                // Text is built only when the cache is empty, then kept until the next property
                // change or Count. Example: weekly, interval 1, Monday and Wednesday, no end,
                // gives "weekly" plus ", " and each day name, then the since-clause.
                if (_description.Length == 0)
                {
                    switch (RecurrenceType)
                    {
                        case RecurrenceTypeEnum.Daily:
                            if (_interval == 1)
                            {
                                _description = "daily";
                            }
                            else
                            {
                                _description = string.Format("every {0} day",CalendarInfo.GetOrdinalNumber(_interval));
                            }
                            break;
                        case RecurrenceTypeEnum.Workdays:
                            _description = "on working days";
                            break;
                        case RecurrenceTypeEnum.Monthly:
                            if (_interval == 1)
                            {
                                _description = string.Format("monthly on the {0}", CalendarInfo.GetOrdinalNumber(_dayOfMonth));
                            }
                            else
                            {
                                _description = string.Format("every {0} months on the {1}", CalendarInfo.GetOrdinalNumber(_interval), CalendarInfo.GetOrdinalNumber(_dayOfMonth));
                            }
                            break;
                        case RecurrenceTypeEnum.MonthlyNth:
                            // An Nth pattern needs exactly one weekday. Otherwise this fixed
                            // message is returned directly and nothing is cached, so the check
                            // repeats on every read.
                            if (_listDays.Count != 1)
                                return "incorrect reccurrence pattern";
                            if (_interval == 1)
                            {
                                if (_instance == WeekOfMonthEnum.Last)
                                {
                                    _description = string.Format("monthly on the {0} {1}", CalendarInfo.GetInstanceName(_instance), CalendarInfo.GetDayOfWeekName(_listDays[0]));
                                }
                                else
                                {
                                    _description = string.Format("monthly on the {0} {1}", CalendarInfo.GetOrdinalNumber((int)_instance), CalendarInfo.GetDayOfWeekName(_listDays[0]));
                                }
                            }
                            else
                            {
                                if (_instance == WeekOfMonthEnum.Last)
                                {
                                    _description = string.Format("every {0} months on the {1} {2}", CalendarInfo.GetOrdinalNumber(_interval), CalendarInfo.GetInstanceName(_instance), CalendarInfo.GetDayOfWeekName(_listDays[0]));
                                }
                                else
                                {
                                    _description = string.Format("every {0} months on the {1} {2}", CalendarInfo.GetOrdinalNumber(_interval), CalendarInfo.GetOrdinalNumber((int)_instance), CalendarInfo.GetDayOfWeekName(_listDays[0]));
                                }
                            }
                            break;
                        case RecurrenceTypeEnum.Weekly:
                            if (_interval == 1)
                            {
                                _description = "weekly";
                            }
                            else
                            {
                                _description = string.Format("every {0} week", CalendarInfo.GetOrdinalNumber(_interval));
                            }
                            // Seven days read as "on all days". Otherwise each day name follows a
                            // comma in _listDays order; an empty list adds nothing.
                            if (_listDays.Count == 7)
                            {
                                _description += string.Format(" on all days");
                            }
                            else
                            {
                                foreach (DayOfWeek day in _listDays)
                                {
                                    _description += ", " + CalendarInfo.GetDayOfWeekName(day); 
                                }
                            }
                            break;
                        case RecurrenceTypeEnum.Yearly:
                            _description = string.Format("annually on the {0} of {1}", CalendarInfo.GetOrdinalNumber(_dayOfMonth),CalendarInfo.GetMonthName(_monthOfYear));
                            break;
                        case RecurrenceTypeEnum.YearlyNth:
                            if (_listDays.Count != 1)
                                return "incorrect reccurrence pattern";
                            if (_instance == WeekOfMonthEnum.Last)
                            {
                                _description = string.Format("annually on the {0} {1} of {2}",CalendarInfo.GetInstanceName(_instance), CalendarInfo.GetDayOfWeekName(_listDays[0]), CalendarInfo.GetMonthName(_monthOfYear));
                            }
                            else
                            {
                                _description = string.Format("annually on the {0} {1} of {2}", CalendarInfo.GetOrdinalNumber((int)_instance), CalendarInfo.GetDayOfWeekName(_listDays[0]), CalendarInfo.GetMonthName(_monthOfYear));
                            }
                            break;
                        default:
                            break;
                    }
                    // The tail follows the three end modes in this order: no end date, a positive
                    // occurrence count, otherwise PatternEndDate. The times shown are the
                    // pattern's StartTime and EndTime.
                    if (NoEndDate)
                    {
                        _description += string.Format(", since {0} from {1} to {2}.", PatternStartDate.ToShortDateString(),StartTime.ToShortTimeString(), EndTime.ToShortTimeString());
                    }
                    else if (Occurrences > 0)
                    {
                        _description += string.Format(", since {0} from {1} to {2}, {3} times.", PatternStartDate.ToShortDateString(), StartTime.ToShortTimeString(), EndTime.ToShortTimeString(),Occurrences.ToString());
                    }
                    else
                    {
                        _description += string.Format(", since {0} until {1} from {2} to {3}.", PatternStartDate.ToShortDateString(), PatternEndDate.ToShortDateString(),StartTime.ToShortTimeString(), EndTime.ToShortTimeString());
                    }
                }
                return _description;
            }
        }

        /// <summary>
        /// The type of recurrence
        /// </summary>
        public RecurrenceTypeEnum RecurrenceType
        {
            get
            {
                return _recurrenceType;
            }
            set
            {
                if (_recurrenceType != value)
                {
                    _recurrenceType = value;
                    OnPropertyChanged("RecurrenceType");
                }
            }
        }
        /// <summary>
        /// The interval between recurring appointments or meetings.
        /// </summary>
        public int Interval
        {
            get
            {
                return _interval;
            }
            // The equality test uses the raw value, and the stored value is clamped to 1..99.
            // Example: 0 is stored as 1 and 150 as 99.
            set
            {
                if (_interval != value)
                {
                    _interval = value < 1 ? 1 : value;
                    if (_interval > 99)
                    {
                        _interval = 99;
                    }
                    OnPropertyChanged("Interval");
                }
            }
        }
        /// <summary>
        /// The end time for recurring appointments and meetings. 
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return _start + _duration;
            }
            // EndTime is kept as a duration from _start, so later StartTime changes carry it
            // along. Example: start 09:00 and EndTime 10:30 give 1:30; moving StartTime to 11:00
            // makes EndTime 12:30. An end before the start throws. Both notifications fire on
            // every assignment.
            set
            {
                if (value < _start)
                {
                    throw new ArgumentException("The End value should be greater than Start value.");
                }
                _duration = value - _start;
                OnPropertyChanged("EndTime");
                OnPropertyChanged("Duration");
            }
        }
        /// <summary>
        /// The start time for recurring appointments and meetings.
        /// </summary>
        public DateTime StartTime
        {
            get 
            { 
                return _start; 
            }
            // Only the start moves and the duration stays, so EndTime shifts by the same amount
            // and is announced too.
            set
            {
                if (_start != value)
                {
                    _start = value;
                    OnPropertyChanged("StartTime");
                    OnPropertyChanged("EndTime");
                }
            }
        }
        /// <summary>
        /// The duration for appointments and meetings.
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                return _duration;
            }
            // A new duration moves EndTime, hence the second notification.
            set
            {
                if (_duration != value)
                {
                    _duration = value;
                    OnPropertyChanged("Duration");
                    OnPropertyChanged("EndTime");
                }
            }
        }
        /// <summary>
        /// The date the pattern begins.
        /// </summary>
        public DateTime PatternStartDate
        {
            get
            {
                return _patternStartDate;
            }
            // This date is where Daily, Monthly and Yearly counting begins in IsValid, and Count
            // derives the weekly anchor and counted end dates from it.
            set
            {
                if (_patternStartDate != value)
                {
                    _patternStartDate = value;
                    OnPropertyChanged("PatternStartDate");
                }
            }
        }
        /// <summary>
        /// The date the pattern ends.
        /// </summary>
        public DateTime PatternEndDate
        {
            get
            {
                return _patternEndDate;
            }
            // Assigning an end date switches to end-by-date mode: occurrences become 0 and
            // NoEndDate false. A date before PatternStartDate throws whatever the current mode.
            set
            {
                if (value < _patternStartDate)
                {
                    throw new ArgumentException("The End value should be greater than Start value.");
                }

                bool wasChangedPatternEndDate = _patternEndDate != value;
                bool wasChangedOccurrences = Occurrences != 0;
                bool wasChangedNoEndDate = NoEndDate;
                // Each flag records whether that value will really change, so only real changes
                // are announced. Example: with NoEndDate true and 0 occurrences, setting the
                // current end date again still turns NoEndDate off and raises only NoEndDate, plus
                // Description.
                if (wasChangedPatternEndDate || wasChangedOccurrences || wasChangedNoEndDate)
                {
                    _patternEndDate = value;
                    _occurrences = 0;
                    _noEndDate = false;
                    if (wasChangedPatternEndDate)
                    {
                        OnPropertyChanged("PatternEndDate");
                    }
                    if (wasChangedOccurrences)
                    {
                        OnPropertyChanged("Occurrences");
                    }
                    if (wasChangedNoEndDate)
                    {
                        OnPropertyChanged("NoEndDate");
                    }
                    _changed = true;
                }
            }
        }
        /// <summary>
        /// The number of recurring appointments or meetings.
        /// </summary>
        public int Occurrences
        {
            get
            {
                return _occurrences;
            }
            // The count also picks the end mode. A positive value means ending after that many
            // occurrences with NoEndDate false; zero or below means no end. Example: setting 5
            // while NoEndDate is true raises Occurrences and NoEndDate, and Count later derives
            // PatternEndDate from the 5.
            set
            {
                if (_occurrences != value)
                {
                    _occurrences = value;
                    bool wasChangedNoEndDate = _noEndDate;
                    if (_occurrences <= 0)
                    {
                        _noEndDate = true;
                    }
                    else
                    {
                        _noEndDate = false;
                    }
                    // Turns the saved old value into a flip flag, so NoEndDate is announced only
                    // when it changed.
                    wasChangedNoEndDate = wasChangedNoEndDate != _noEndDate;
                    OnPropertyChanged("Occurrences");
                    if (wasChangedNoEndDate)
                    {
                        OnPropertyChanged("NoEndDate");
                    }
                    _changed = true;
                }
            }
        }
        /// <summary>
        /// The instance for appointment or meeting. 
        /// </summary>
        public WeekOfMonthEnum Instance
        {
            get
            {
                return _instance;
            }
            // Picks the week of the month for MonthlyNth and YearlyNth. Its integer value feeds
            // the week arithmetic in IsValid and NthDay, and the ordinal in Description.
            set
            {
                if (_instance != value)
                {
                    _instance = value;
                    OnPropertyChanged("Instance");
                    _changed = true;
                }
            }
        }
        /// <summary>
        /// The days of week.
        /// </summary>
        public WeekDaysEnum DayOfWeekMask
        {
            get
            {
                return _dayOfWeekMask;
            }
            // The mask is a flag set, and _listDays is rebuilt from it so matching can test
            // DayOfWeek values directly. Example: Friday | Monday gives [Monday, Friday] after the
            // sort. A None mask leaves the list empty, so Weekly matches nothing.
            set
            {
                if (_dayOfWeekMask != value)
                {
                    _listDays.Clear();
                    _dayOfWeekMask = value;

                    if ((_dayOfWeekMask & WeekDaysEnum.Friday) != 0)
                    {
                        _listDays.Add(DayOfWeek.Friday);
                    }
                    if ((_dayOfWeekMask & WeekDaysEnum.Monday) != 0)
                    {
                        _listDays.Add(DayOfWeek.Monday);
                    }
                    if ((_dayOfWeekMask & WeekDaysEnum.Saturday) != 0)
                    {
                        _listDays.Add(DayOfWeek.Saturday);
                    }
                    if ((_dayOfWeekMask & WeekDaysEnum.Sunday) != 0)
                    {
                        _listDays.Add(DayOfWeek.Sunday);
                    }
                    if ((_dayOfWeekMask & WeekDaysEnum.Thursday) != 0)
                    {
                        _listDays.Add(DayOfWeek.Thursday);
                    }
                    if ((_dayOfWeekMask & WeekDaysEnum.Tuesday) != 0)
                    {
                        _listDays.Add(DayOfWeek.Tuesday);
                    }
                    if ((_dayOfWeekMask & WeekDaysEnum.Wednesday) != 0)
                    {
                        _listDays.Add(DayOfWeek.Wednesday);
                    }
                    // Sorting orders by enum value, Sunday (0) to Saturday (6), regardless of the
                    // calendar's week start. Description prints days in this order.
                    _listDays.Sort();
                    OnPropertyChanged("DayOfWeekMask");
                    _changed = true;
                }
            }
        }
        /// <summary>
        /// The day of month.
        /// </summary>
        public int DayOfMonth
        {
            get
            {
                return _dayOfMonth;
            }
            set
            {
                // Clamped to 1..31. IsValid matches shorter months on their last day, so 31 means
                // month end.
                if (_dayOfMonth != value)
                {
                    _dayOfMonth = value < 1 ? 1 : value;
                    if (_dayOfMonth > 31)
                    {
                        _dayOfMonth = 31;
                    }
                    OnPropertyChanged("DayOfMonth");
                    _changed = true;
                }
            }
        }
        /// <summary>
        /// The month of year.
        /// </summary>
        public int MonthOfYear
        {
            get
            {
                return _monthOfYear;
            }
            set
            {
                // Clamped to 1..12; read by the Yearly and YearlyNth types.
                if (_monthOfYear != value)
                {
                    _monthOfYear = value < 1 ? 1 : value;
                    if (_monthOfYear > 12)
                    {
                        _monthOfYear = 12;
                    }
                    OnPropertyChanged("MonthOfYear");
                    _changed = true;
                }
            }
        }
        /// <summary>
        /// A TRUE entry indicates the recurring appointment or meeting has no end date.
        /// </summary>
        public bool NoEndDate
        {
            get
            {
                return _noEndDate;
            }
            // Setting true clears any occurrence count. Setting false keeps the count, which is 0
            // after a true state, so the pattern then ends at PatternEndDate.
            set
            {
                if (_noEndDate != value)
                {
                    bool wasChangedOccurrencesOnNo = false;
                    if (value)
                    {
                        wasChangedOccurrencesOnNo = _occurrences != 0;
                        _occurrences = 0;
                    }
                    _noEndDate = value;
                    OnPropertyChanged("NoEndDate");
                    if (wasChangedOccurrencesOnNo)
                    {
                        OnPropertyChanged("Occurrences");
                    }
                    _changed = true;
                }
            }
        }
        /// <summary>
        /// Collection change dates or times of occurrences(Appointments).
        /// </summary>
        public AppointmentList Exceptions
        {
            // Live list of moved or edited occurrences; GetOccurrence matches entries to a
            // requested day by start date only.
            get
            {
                return _exceptions;
            }
        }
        /// <summary>
        /// Collection removed occurrences from recurrence pattern.
        /// </summary>
        public AppointmentList RemovedOccurrences
        {
            // Live list of deleted occurrences. A requested day equal to an entry's start date
            // yields none, unless the day already holds a stored entry for this pattern.
            get { return _removed; }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Resolves one day in a fixed order. First comes an appointment already stored on that day
        /// for this pattern, matched by owner Id. Then the removed list, then the exceptions list,
        /// and only then a new occurrence if IsValid accepts the date. A stored Removed entry, a
        /// removed-list match or an unmatched date gives null. Each returned appointment's
        /// reminder, if any, is added to the collection's reminders.
        /// </summary>
        internal Appointment GetOccurrence(DateTime startDate, CalendarInfo info)
        {
            //processing an exceptions
            foreach (Appointment appointment in _owner.ParentCollection.Days[startDate.Date].Appointments)
            {
                if (appointment.ParentRecurrence != null)
                {
                    if (appointment.ParentRecurrence.Id.Equals(_owner.Id))
                    {
                        // A stored Removed entry hides the date even when the rule matches it.
                        if (appointment.RecurrenceState == RecurrenceStateEnum.Removed)
                        {
                            return null;
                        }
                        // Stored entries may lack a collection, so they are attached to the
                        // owner's before being returned.
                        if (appointment.ParentCollection == null)
                        {
                            appointment.ParentCollection = _owner.ParentCollection;
                        }
                        if (appointment.Reminder != null)
                        {
                            _owner.ParentCollection.Reminders.Add(appointment.Reminder);
                        }
                        return appointment;
                    }
                }

            }
            // A removed entry blocks its whole day, whatever its time.
            foreach (Appointment appointment in _removed)
            {
                if (appointment.Start.Date == startDate.Date)
                {
                    return null;
                }
            }
            // An exception is returned for the day of its own start date without consulting the
            // rule.
            foreach (Appointment appointment in _exceptions)
            {
                if (appointment.Start.Date == startDate.Date)
                {
                    // The exception is also placed into the day view, where later lookups of that
                    // day can find it.
                    _owner.ParentCollection.Days.AddAppointment(appointment);
                    if (appointment.ParentCollection == null)
                    {
                        appointment.ParentCollection = _owner.ParentCollection;
                    }
                    if (appointment.Reminder != null)
                    {
                        _owner.ParentCollection.Reminders.Add(appointment.Reminder);
                    }
                    return appointment;
                }
            }
            // IsValid also records info in _info and reruns Count when stale.
            if (IsValid(startDate,info))
            {
                // A fresh copy of the owner on the requested date, at the pattern's time of day
                // and with its duration. Example: a 09:30 pattern asked for a Thursday gives a
                // Thursday 09:30 occurrence.
                Appointment occurrence = _owner.Copy();
                occurrence.SetStart(startDate.Date.Add(_start.TimeOfDay));
                occurrence.SetDuration(_duration);
                occurrence.ParentRecurrence = _owner;
                occurrence.RecurrenceState = RecurrenceStateEnum.Occurrence;
                // An owner reminder gives each generated occurrence its own reminder, registered
                // with the collection.
                if (_owner.Reminder != null)
                {
                    occurrence.SetReminder();
                    _owner.ParentCollection.Reminders.Add(occurrence.Reminder);
                }
                return occurrence;
            }
            return null;
        }

        /// <summary>
        /// Reads the element layout ToXml writes and returns whether any scalar field differed.
        /// Values go straight into fields, so the setters' clamping and end-mode rules are not
        /// applied, and no per-property events fire. A missing element leaves SelectSingleNode
        /// returning null, and the InnerText read throws; bad text throws from Parse. Both lists
        /// are always replaced but do not affect the result.
        /// </summary>
        internal bool FromXml(XmlNode node)
        {
            bool changed = false;

            XmlNode xmlNode = node.SelectSingleNode("RecurrenceType");
            // Enums travel as integers and are parsed with the invariant culture, matching ToXml.
            int nodeValue = int.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (nodeValue != (int)_recurrenceType)
            {
                _recurrenceType = (RecurrenceTypeEnum)nodeValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("Interval");
            nodeValue = int.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (nodeValue != (int)_interval)
            {
                _interval = nodeValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("Occurrences");
            nodeValue = int.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (nodeValue != (int)_occurrences)
            {
                _occurrences = nodeValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("DayOfWeekMask");
            nodeValue = int.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (nodeValue != (int)_dayOfWeekMask)
            {
                _dayOfWeekMask = (WeekDaysEnum)nodeValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("DayOfMonth");
            nodeValue = int.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (nodeValue != (int)_dayOfMonth)
            {
                _dayOfMonth = nodeValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("MonthOfYear");
            nodeValue = int.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (nodeValue != (int)_monthOfYear)
            {
                _monthOfYear = nodeValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("NoEndDate");
            // bool.Parse ignores letter case, which covers the True and False text ToXml writes.
            bool boolValue = bool.Parse(xmlNode.InnerText);
            if (boolValue != (bool)_noEndDate)
            {
                _noEndDate = boolValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("Instance");
            nodeValue = int.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (nodeValue != (int)_instance)
            {
                _instance = (WeekOfMonthEnum)nodeValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("Start");
            DateTime dateValue = DateTime.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (dateValue != (DateTime)_start)
            {
                _start = dateValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("Duration");
            // Duration travels as ticks, so it round-trips exactly.
            long longValue = long.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (_duration.Ticks != longValue)
            {
                _duration = TimeSpan.FromTicks(longValue);
                changed = true;
            }

            xmlNode = node.SelectSingleNode("StartDate");
            dateValue = DateTime.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (dateValue != (DateTime)_patternStartDate)
            {
                _patternStartDate = dateValue;
                changed = true;
            }

            xmlNode = node.SelectSingleNode("EndDate");
            dateValue = DateTime.Parse(xmlNode.InnerText, CultureInfo.InvariantCulture);
            if (dateValue != (DateTime)_patternEndDate)
            {
                _patternEndDate = dateValue;
                changed = true;
            }

            // Exceptions are rebuilt from scratch. Each is linked to the owner and marked as an
            // exception before its own FromXml runs.
            _exceptions.Clear();
            XmlNodeList list = node.SelectNodes("Exceptions/Appointment");
            if (list.Count > 0)
            {
                foreach (XmlNode item in list)
                {
                    Appointment a = new Appointment();
                    a.ParentCollection = _owner.ParentCollection;
                    a.ParentRecurrence = this._owner;
                    a.RecurrenceState = RecurrenceStateEnum.Exception;
                    a.FromXml(item);
                    // The list was just cleared, so this only finds an earlier entry from the same
                    // XML on the same date. That entry leaves both the day view and the list, so
                    // the last one for a date wins.
                    for (int i = Exceptions.Count - 1; i >= 0; i--)
                    {
                        if (Exceptions[i].Start.Date == a.Start.Date && Exceptions[i].ParentRecurrence == _owner)
                        {
                            _owner.ParentCollection.Days.RemoveAppointment(Exceptions[i]);
                            Exceptions.RemoveAt(i);
                        }
                    }
                    // Only entries overlapping _info.FirstDate to _info.LastDate are kept and put
                    // into the day view; the rest are dropped.
                    if (a.End > _info.FirstDate && a.Start < _info.LastDate)
                    {
                        _exceptions.Add(a);
                        _owner.ParentCollection.Days.AddAppointment(a);
                    }
                }
            }
            // Removed entries are rebuilt the same way, but without the same-date check, so
            // duplicates stay.
            _removed.Clear();
            list = node.SelectNodes("Removed/Appointment");
            if (list.Count > 0)
            {
                foreach (XmlNode item in list)
                {
                    Appointment a = new Appointment();
                    a.RecurrenceState = RecurrenceStateEnum.Removed;
                    a.ParentCollection = _owner.ParentCollection;
                    a.ParentRecurrence = this._owner;
                    a.FromXml(item);
                    if (a.End > _info.FirstDate && a.Start < _info.LastDate)
                    {
                        _removed.Add(a);
                        _owner.ParentCollection.Days.AddAppointment(a);
                    }
                }
            }

            // A changed rule rebuilds _listDays from the new mask and marks the pattern stale.
            // Unless the mask is None, this raises DayOfWeekMask and Description notifications.
            if (changed)
            {
                OnDeserialized(new StreamingContext());
            }
            return changed;
        }

        /// <summary>
        /// Writes one RecurrencePattern element with the scalar fields as children, using the names
        /// FromXml reads. All values are formatted with the invariant culture so they parse back
        /// under any locale.
        /// </summary>
        internal void ToXml(XmlWriter writer)
        {
            writer.WriteStartElement("RecurrencePattern");

            writer.WriteElementString("RecurrenceType", ((int)_recurrenceType).ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("Interval", _interval.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("Occurrences", _occurrences.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("DayOfWeekMask", ((int)_dayOfWeekMask).ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("DayOfMonth", _dayOfMonth.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("MonthOfYear", _monthOfYear.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("NoEndDate", _noEndDate.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("Instance", ((int)_instance).ToString(CultureInfo.InvariantCulture));
            // Dates use the invariant culture's default DateTime text, which FromXml reads back
            // with DateTime.Parse under the same culture.
            writer.WriteElementString("Start", _start.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("Duration", _duration.Ticks.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("StartDate", _patternStartDate.ToString(CultureInfo.InvariantCulture));
            writer.WriteElementString("EndDate", _patternEndDate.ToString(CultureInfo.InvariantCulture));

            // Empty lists write no wrapper element; FromXml then finds no nodes and leaves the
            // list empty.
            if (_exceptions.Count > 0)
            {
                writer.WriteStartElement("Exceptions");
                foreach (Appointment a in _exceptions)
                {
                    a.ToXml(writer);
                }
                writer.WriteEndElement();
            }
            if (_removed.Count > 0)
            {
                writer.WriteStartElement("Removed");
                foreach (Appointment a in _removed)
                {
                    a.ToXml(writer);
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns the internal list itself, so a caller's edits change what IsValid and
        /// Description see.
        /// </summary>
        internal List<DayOfWeek> GetDaysOfWeek()
        {
            return _listDays;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Tests one date, with its time dropped, against the rule. The range check comes first,
        /// then Count refreshes stale state, then the RecurrenceType branch decides; unlisted types
        /// give false.
        /// </summary>
        private bool IsValid(DateTime date, CalendarInfo info)
        {
            _info = info;
            date = date.Date;
            // Dates before PatternStartDate never match. Dates after PatternEndDate match only
            // while NoEndDate is true.
            if (date < PatternStartDate.Date || (!NoEndDate && date > PatternEndDate.Date))
            {
                return false;
            }
            if (_changed)
            {
                Count(info);
            }
            bool retVal = false;
            switch (RecurrenceType)
            {
                case RecurrenceTypeEnum.Daily:
                    {
                        TimeSpan span = date - PatternStartDate.Date;
                        // Both values are midnights, so TotalDays is whole. Example: interval 3
                        // from the 1st matches the 1st, 4th, 7th and so on.
                        if (span.TotalDays % _interval == 0)
                        {
                            retVal = true;
                        }
                    }
                    break;
                case RecurrenceTypeEnum.Workdays:
                    // A holiday is rejected first, even if it is also a working weekday or a
                    // weekend exception.
                    foreach (DateTime holiday in info.Holidays)
                    {
                        if (holiday.Date == date)
                        {
                            return false;
                        }
                    }
                    // Otherwise a calendar working weekday matches, and a non-working day matches
                    // only when listed in WeekendExceptions.
                    if (info.WorkDays.Contains(date.DayOfWeek))
                        retVal = true;
                    else if (!retVal)
                    {
                        foreach (DateTime dat in info.WeekendExceptions)
                        {
                            if (dat.Date == date)
                            {
                                retVal = true;
                                break;
                            }
                        }
                    }
                    break;
                case RecurrenceTypeEnum.Monthly:
                    {
                        // Months are counted from the start month, across years. Example: start in
                        // November with interval 2 matches November, January, March.
                        if (((date.Year - PatternStartDate.Year) * 12 + date.Month - PatternStartDate.Month) % _interval == 0)
                        {
                            // The day is clamped to the month's length from the culture's
                            // calendar. Example: DayOfMonth 31 matches the 30th in a 30-day month
                            // and the 28th or 29th in February.
                            int days = CalendarInfo.Culture.Calendar.GetDaysInMonth(date.Year, date.Month);
                            int day = _dayOfMonth > days ? days : _dayOfMonth;
                            if (date.Day == day)
                            {
                                retVal = true;
                            }
                        }
                    }
                    break;
                case RecurrenceTypeEnum.MonthlyNth:
                    {
                        // Nth patterns need exactly one weekday; any other count matches nothing.
                        if (_listDays.Count != 1)
                            return false;
                        // The month distance from the start month must be a multiple of the
                        // interval, as in Monthly, and the date must fall on the pattern's
                        // weekday.
                        if (((date.Year - PatternStartDate.Year) * 12 + date.Month - PatternStartDate.Month) % _interval == 0 &&
                            _listDays[0] == date.DayOfWeek)
                        {
                            if (_instance == WeekOfMonthEnum.Last)
                            {
                                // Last: the date must lie in its month's final seven days, bounded
                                // by the next month's first minus eight days with a strict
                                // comparison. Example: a 30-day month gives the 23rd, so the 24th
                                // to the 30th qualify.
                                if (date > (new DateTime(date.AddMonths(1).Year,date.AddMonths(1).Month,1).Subtract(TimeSpan.FromDays(8))))
                                    retVal = true;
                            }
                            else
                            {
                                // For week n = (int)_instance, the window opens after the first
                                // plus 7n - 8 days and spans seven days. Example: n = 1 gives the
                                // previous month's last day, so the 1st to the 7th; n = 2 gives
                                // the 7th, so the 8th to the 14th.
                                DateTime dt = new DateTime(date.Year, date.Month, 1).AddDays((int)_instance * 7 - 1 - 7);
                                if (date > dt)
                                {
                                    TimeSpan span = date - dt;
                                    if (span.TotalDays <= 7)
                                        retVal = true;
                                }
                            }
                        }
                    }
                    break;
                case RecurrenceTypeEnum.Weekly:
                    {
                        // Days since the anchor Count computed, taken modulo a block of 7 *
                        // _interval days; the remainder is below 7 only in a block's first week.
                        // Example: interval 2 matches listed weekdays in weeks 0, 2 and 4 from the
                        // anchor and skips weeks 1 and 3.
                        TimeSpan diff = date - _patternReferencePoint;
                        if (diff.TotalDays % (7 * _interval) < 7 && _listDays.Contains(date.DayOfWeek))
                        {
                            retVal = true;
                        }
                    }
                    break;
                case RecurrenceTypeEnum.Yearly:
                    {
                        // Every Interval-th year from the start matches on MonthOfYear and
                        // DayOfMonth.
                        if ((date.Year - PatternStartDate.Year) % _interval == 0 && date.Month == _monthOfYear)
                        {
                            // Same clamp as Monthly, so DayOfMonth 29 in a non-leap February
                            // matches the 28th.
                            int days = CalendarInfo.Culture.Calendar.GetDaysInMonth(date.Year, date.Month);
                            int day = _dayOfMonth > days ? days : _dayOfMonth;
                            if (date.Day == day)
                            {
                                retVal = true;
                            }
                        }
                    }
                    break;
                case RecurrenceTypeEnum.YearlyNth:
                    {
                        if (_listDays.Count != 1)
                            return false;
                        // Years are counted from the start year. Example: interval 2 matches the
                        // start year, start+2, and so on.
                        if ((date.Year - PatternStartDate.Year) % _interval == 0 &&
                            date.Month == _monthOfYear &&
                            _listDays[0] == date.DayOfWeek)
                        {
                            // Same last-week and nth-week windows as MonthlyNth, applied only in
                            // MonthOfYear.
                            if (_instance == WeekOfMonthEnum.Last)
                            {
                                if (date > (new DateTime(date.AddMonths(1).Year, date.AddMonths(1).Month, 1).Subtract(TimeSpan.FromDays(8))))
                                    retVal = true;
                            }
                            else
                            {
                                DateTime dt = new DateTime(date.Year, date.Month, 1).AddDays((int)_instance * 7 - 1-7);
                                if (date > dt)
                                {
                                    if ((date - dt).TotalDays <= 7)
                                        retVal = true;
                                }
                            }
                        }
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Day of the Instance-th (or last) pattern weekday in the given month of the start year.
        /// </summary>
        private int NthDay(int month)
        {
            // With other than one weekday listed, Sunday is used.
            DayOfWeek dow = _listDays.Count == 1 ? _listDays[0] : DayOfWeek.Sunday;
            int days = DateTime.DaysInMonth(PatternStartDate.Year, month);
            // Last: step back from the month's last day to the pattern weekday. Example: in a
            // 30-day month ending on a Wednesday, a Friday pattern gives 30 - (3 - 5 + 7) % 7 =
            // 25.
            if (_instance == WeekOfMonthEnum.Last)
                return days - ((int)new DateTime(PatternStartDate.Year, month, days).DayOfWeek - (int)dow + 7) % 7;
            // Otherwise take the first matching weekday plus (n - 1) weeks, where n =
            // (int)_instance. Example: with the 1st on a Tuesday and a Friday pattern, the first
            // Friday is 1 + (5 - 2 + 7) % 7 = 4, and n = 2 gives 11.
            return 1 + ((int)dow - (int)new DateTime(PatternStartDate.Year, month, 1).DayOfWeek + 7) % 7 + ((int)_instance - 1) * 7;
        }

        /// <summary>
        /// Recomputes derived state for the current type: the anchor in _patternReferencePoint and,
        /// when the pattern ends after Occurrences occurrences, a PatternEndDate derived from that
        /// count. It writes _patternEndDate directly, so no PatternEndDate event fires. It clears
        /// _description and _changed, and is called from IsValid and Description.
        /// </summary>
        private void Count(CalendarInfo info)
        {
            _description = "";
            DayOfWeek lastDate;

            switch (RecurrenceType)
            {
                case RecurrenceTypeEnum.Daily:
                    _patternReferencePoint = PatternStartDate.Date;

                    if (Occurrences > 0 && !NoEndDate)
                    {
                        // The last of N daily occurrences lies N - 1 intervals after the start.
                        // Example: 5 occurrences every 2 days from the 1st end on the 9th.
                        _patternEndDate = PatternStartDate.Date.AddDays(_interval * (Occurrences - 1));
                    }
                    break;

                case RecurrenceTypeEnum.Workdays:
                    _patternReferencePoint = PatternStartDate.Date.Subtract(TimeSpan.FromDays((int)PatternStartDate.DayOfWeek - (int)info.WeekStart));
                    if (Occurrences > 0 && !NoEndDate)
                    {
                        // Starts the day before the start and, once per occurrence, advances to
                        // the next day IsWorkingDay accepts. Example: if only Monday to Friday are
                        // accepted, 3 occurrences from a Friday end on the following Tuesday.
                        _patternEndDate = PatternStartDate.Date.AddDays(-1);
                        for (int i = 0; i < Occurrences; i++)
                        {
                           _patternEndDate = _patternEndDate.AddDays(1);
                            while (!(info.IsWorkingDay(_patternEndDate)))
                            {
                                _patternEndDate = _patternEndDate.AddDays(1);
                            }
                        }
                    }
                    break;

                case RecurrenceTypeEnum.Monthly:
                case RecurrenceTypeEnum.MonthlyNth:
                    if (Occurrences > 0 && !NoEndDate)
                    {
                        // The last occurrence falls (count - 1) intervals after the first one's month,
                        // and the end is that month's last day. Example: 3 monthly occurrences from 10
                        // January end on 31 March; on day 5 from 20 January the first is in February,
                        // so they end on 30 April. An Nth weekday before the start day moves it the same way.
                        int day = RecurrenceType == RecurrenceTypeEnum.Monthly ? Math.Min(_dayOfMonth, DateTime.DaysInMonth(PatternStartDate.Year, PatternStartDate.Month)) : NthDay(PatternStartDate.Month);
                        int first = day < PatternStartDate.Day ? _interval : 0;
                        _patternEndDate = new DateTime(PatternStartDate.Year, PatternStartDate.Month, 1).AddMonths(first + _interval * (Occurrences - 1) + 1).AddDays(-1);
                    }
                    // First of the start month; month matching in IsValid counts from
                    // PatternStartDate and does not read this anchor.
                    _patternReferencePoint = new DateTime(PatternStartDate.Year, PatternStartDate.Month, 1);
                    break;
                case RecurrenceTypeEnum.Weekly:
                    {
                        // Offset of the start from the calendar's first day of week, 0 to 6, so the
                        // reference point is the week start on or before the start day.
                        int diff = ((int)PatternStartDate.DayOfWeek - (int)info.WeekStart + 7) % 7;
                        _patternReferencePoint = PatternStartDate.Date.Subtract(TimeSpan.FromDays(diff));
                        if (Occurrences > 0 && !NoEndDate)
                        {
                            if (_listDays.Count == 0)
                            {
                                // With no weekdays selected, the end collapses to the start date.
                                _patternEndDate = PatternStartDate.Date;
                            }
                            else
                            {

                                // fullWeek counts whole blocks of all listed days, and remainWeek
                                // the rest. Example: Sunday week start, Monday/Wednesday/Friday,
                                // interval 1, 4 occurrences from a Wednesday gives fullWeek 1 and
                                // remainWeek 1. The partial-week walk counts Wednesday and Friday
                                // (remainWeek -1) and stops on the next Sunday. After adding one
                                // week and backing up to Saturday, the backward walk counts Friday
                                // and stops on the Thursday after the fourth occurrence, the
                                // second Wednesday.
                                int fullWeek = Occurrences / _listDays.Count;

                                int remainWeek = Occurrences - fullWeek * _listDays.Count;
                                _patternEndDate = PatternStartDate.Date;
                                // A start after the week start leaves a partial first week. The
                                // walk goes forward to the next week start, taking each listed
                                // weekday off remainWeek (which may go negative), then skips the
                                // interval's idle weeks.
                                if (diff > 0)
                                {
                                    diff = 7 - diff;
                                    for (int i = 0; i < 7; i++)
                                    {
                                        if (_listDays.Contains(_patternEndDate.DayOfWeek))
                                        {
                                            remainWeek--;
                                        }
                                        diff--;
                                        _patternEndDate = _patternEndDate.AddDays(1);
                                        if (diff == 0)
                                        {
                                            _patternEndDate = _patternEndDate.AddDays((_interval - 1)* 7);
                                            break;
                                        }
                                    }
                                }
                                // Then jump over the whole blocks, each one interval of weeks
                                // long.
                                _patternEndDate = _patternEndDate.AddDays(fullWeek * Interval * 7);
                                // Positive remainder: walk forward day by day until the remaining
                                // listed days are used up, stopping on the last of them.
                                if (remainWeek > 0)
                                {
                                    for (int i = 0; i < 7; i++)
                                    {
                                        lastDate = _patternEndDate.DayOfWeek;
                                        if (_listDays.Contains(lastDate))
                                        {
                                            remainWeek--;
                                        }
                                        if (remainWeek == 0)
                                        {
                                            break;
                                        }
                                        _patternEndDate = _patternEndDate.AddDays(1);
                                        // A falling weekday number (Saturday to Sunday) marks a
                                        // new week, so the idle weeks are skipped. This uses
                                        // DayOfWeek order, not info.WeekStart.
                                        if (_patternEndDate.DayOfWeek < lastDate)
                                        {
                                            _patternEndDate = _patternEndDate.AddDays((_interval - 1)* 7);
                                        }
                                    }
                                }
                                else if (remainWeek < 0)
                                {
                                    // The walk back starts on the last day of the previous block, before the
                                    // weeks the interval skips.
                                    _patternEndDate = _patternEndDate.AddDays(-1 - (_interval - 1) * 7);
                                    for (int i = 0; i < 7; i++)
                                    {
                                        lastDate = _patternEndDate.DayOfWeek;
                                        if (_listDays.Contains(lastDate))
                                        {
                                            remainWeek++;
                                        }
                                        
                                        _patternEndDate = _patternEndDate.AddDays(-1);
                                        // Going back from Sunday to Saturday enters the previous
                                        // week, so idle weeks are skipped backwards. The walk
                                        // stops one day before the earliest surplus day it
                                        // counted.
                                        if (_patternEndDate.DayOfWeek > lastDate)
                                        {
                                            _patternEndDate = _patternEndDate.AddDays((1 - _interval)* 7);
                                        }
                                        if (remainWeek == 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // No remainder: the end is the day before the next block
                                    // starts.
                                    _patternEndDate = _patternEndDate.AddDays(-1);
                                }
                            }
                        }
                    }
                    break;
                case RecurrenceTypeEnum.Yearly:
                case RecurrenceTypeEnum.YearlyNth:
                    // First of the start year; year matching in IsValid counts from
                    // PatternStartDate and does not read this anchor.
                    _patternReferencePoint = new DateTime(PatternStartDate.Year, 1, 1);
                    if (Occurrences > 0 && !NoEndDate)
                    {
                        // Same rule as monthly: 2 yearly occurrences end on the last day of the
                        // year one interval after the first one's year.
                        int day = RecurrenceType == RecurrenceTypeEnum.Yearly ? _dayOfMonth : NthDay(_monthOfYear);
                        int first = _monthOfYear < PatternStartDate.Month
                            || _monthOfYear == PatternStartDate.Month && day < PatternStartDate.Day ? _interval : 0;
                        _patternEndDate = new DateTime(PatternStartDate.Year, 1, 1).AddYears(first + _interval * (Occurrences - 1) + 1).AddDays(-1);
                    }
                    break;
            }
            // Derived state now matches the properties until the next OnPropertyChanged.
            _changed = false;
        }
        #endregion

        #region SerializationDecorations
        /// <summary>
        /// Runs after binary deserialization, and from FromXml when the rule changed. The skipped
        /// weekday list and cache are recreated, then the mask is reassigned through its setter to
        /// rebuild _listDays.
        /// </summary>
        [OnDeserialized()]
        void OnDeserialized(StreamingContext context)
        {
            _listDays = new List<DayOfWeek>();
            // _description is NonSerialized too; a mask of None leaves the setter below unrun.
            _description = "";
            WeekDaysEnum wde = _dayOfWeekMask;
            // Passing through None makes the second assignment differ from the stored mask, so for
            // any other mask the setter really rebuilds the list.
            DayOfWeekMask = WeekDaysEnum.None;
            DayOfWeekMask = wde;
            // Forces Count before the next match or summary, since the weekly anchor is not
            // serialized.
            _changed = true;
        }
        #endregion
    }
    #endregion
}

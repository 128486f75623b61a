namespace C1.C1Schedule
{
	#region Using directives
	using System;
	using System.Globalization;
	using System.Collections.Generic;
	using System.ComponentModel;
	using C1.Util.Localization;
	#endregion

	/// <summary>
	/// Contains all settings of schedule.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	public class CalendarInfo : Component
	{
		#region ** Fields

		// weekly

		private int _weekStart;
		private TimeSpan _timeScale;
		private WorkDays _workDays;
		// daily
		private TimeSpan _startDayTime;
		private TimeSpan _endDayTime;

		// range
		private DateTime _firstDate;
		private List<DateTime> _holidays;
		private List<DateTime> _exceptions;

		private string _dateFormat;
		private string _timeFormat;

		private DateTime _lastDate;

		private static CultureInfo _ci;

		#endregion

		#region ** events
		
		/// <summary>
		/// Fired when the range of selected days was changed.
		/// </summary>
	    [C1Description("SelectedDaysChanged", "Fired when the range of selected days was changed.")]	
		public event EventHandler SelectedDaysChanged;

		private void OnSelectedDaysChanged()
		{
			if (SelectedDaysChanged != null)
				SelectedDaysChanged(this, null);
		}

		/// <summary>
		/// Fired when the property of CalendarInfo object was changed.
		/// </summary>
		[C1Description("PropertyChanged", "Fired when the property of CalendarInfo object was changed.")]
		public event PropertyChangedEventHandler PropertyChanged;

		internal void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion

		static CalendarInfo()
		{
		}

		internal CalendarInfo()
		{
			// 7 is outside the DayOfWeek range (0 to 6). It means "follow the culture's first day
			// of week" until WeekStart is assigned.
			_weekStart = 7; // Sunday

			_timeScale = TimeSpan.FromMinutes(30.0);
			
			_workDays = new WorkDays(this);
			// The first default working day is WeekStart itself when it is Monday, otherwise the
			// day after WeekStart, wrapping Saturday to Sunday. A culture starting on Sunday or
			// Monday yields Monday through Friday.
			_workDays.Add(WeekStart == DayOfWeek.Monday ? DayOfWeek.Monday : (WeekStart == DayOfWeek.Saturday ? DayOfWeek.Sunday : WeekStart + 1));
			// Each pass appends the successor of the day just added, so indexes 0 to 3 produce
			// items 1 to 4, giving five consecutive days.
			for (int i = 0; i < 4; i++)
				_workDays.Add(_workDays[i] == DayOfWeek.Saturday ? DayOfWeek.Sunday : (DayOfWeek)(((int)_workDays[i]) + 1));

			_startDayTime = TimeSpan.FromHours(7);
			_endDayTime = TimeSpan.FromHours(19);

			// The default allowed range runs from 365 days before today to one year after today.
			_firstDate = DateTime.Today.Subtract(TimeSpan.FromDays(365));
			_lastDate = DateTime.Today.AddYears(1);
			_holidays = new List<DateTime>();
			_exceptions = new List<DateTime>();

			// Reading Culture here fixes the static culture on first construction if nothing was
			// assigned earlier.
			_dateFormat = Culture.DateTimeFormat.ShortDatePattern;
			_timeFormat = "t";
		}

		/// <summary>
		/// Gets or sets culture info used to localize all text labels, format dates and times
		/// </summary>
		public static CultureInfo Culture
		{
			get
			{
				// The culture is captured lazily, once, and is shared by every instance. Later
				// changes to the thread culture are ignored unless Culture is set to null, which
				// makes the next read capture it again.
				if (_ci == null)
					_ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
				return _ci;
			}
			set
			{
				_ci = value;
			}
		}
		/// <summary>
		/// Gets or sets format string to display string representation of dates in built-in dialogs.
		/// </summary>
		[DefaultValue("d")]
		[Category("Calendar Info")]
		[Description("Format string to display dates in appointments and built-in dialogs.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string DateFormatString
		{
			get { return _dateFormat; }
			set
			{
				if (_dateFormat != value)
				{
					_dateFormat = value;
					OnPropertyChanged("DateFormatString");
				}
			}
		}
		/// <summary>
		/// Gets or sets format string to display string representation of time in built-in dialogs.
		/// </summary>
		[DefaultValue("t")]
		[Category("Calendar Info")]
		[Description("Format string to display times in appointments and built-in dialogs.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string TimeFormatString
		{
			get { return _timeFormat; }
			set
			{
				if (_timeFormat != value)
				{
					_timeFormat = value;
					OnPropertyChanged("TimeFormatString");
				}
			}
		}

		/// <summary>
		/// Gets or sets first working day.
		/// </summary>
		[DefaultValue(DayOfWeek.Sunday)]
		[Category("Calendar Info")]
		[Description("First working day.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DayOfWeek WeekStart
		{
			get
			{
				// The sentinel 7 resolves to the culture's first day on every read.
				if (_weekStart == 7)
					return Culture.DateTimeFormat.FirstDayOfWeek;
				return (DayOfWeek)_weekStart;
			}
			set
			{
				if (_weekStart != (int)value)
				{
					_weekStart = (int)value;
					OnPropertyChanged("WeekStart");
				}
			}
		}
		/// <summary>
		/// Gets or sets the list of working days for weekly and monthly views. 
		/// </summary>
		[Category("Calendar Info")]
		[RefreshProperties(RefreshProperties.All)]
		[Description("The list of working days of a week.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WorkDays WorkDays
		{
			get
			{
				if (_workDays == null)
					_workDays = new WorkDays(this);
				return _workDays;
			}
			set
			{
				if (_workDays != value)
				{
					_workDays = value;
					if (value != null)
					{
						// The assigned list is sorted and re-pointed at this instance so its
						// AddRange notifies this object. Assigning null leaves the field null, and
						// the getter then creates an empty list.
						_workDays.Sort();
						_workDays._info = this;
					}
					OnPropertyChanged("WorkDays");
				}
			}
		}

		/// <summary>
		/// Gets or sets whethers working days is not set.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false)]
		public bool NoWorkingDays
		{
			get { return WorkDays.Count == 0; }
			set
			{
				// Only true has an effect: it clears the working days. Assigning false leaves them
				// unchanged.
				if (value)
				{
					WorkDays.Clear();
					OnPropertyChanged("WorkDays");
				}
			}
		}
		[Browsable(false)]
		public TimeSpan TimeScale
		{
			get { return _timeScale; }
			set
			{
				if (_timeScale != value)
				{
					// Any span is snapped to 5, 6, 10, 15, 20, 30 or 60 minutes. For example, 12
					// minutes becomes 10, 40 becomes 30, and 45 or more becomes 60.
					double totalMinutes = value.TotalMinutes;
					int minutes = 60;
					if (totalMinutes < 5.5)
						minutes = 5;
					else if (totalMinutes < 8)
						minutes = 6;
					else if (totalMinutes < 13.5)
						minutes = 10;
					else if (totalMinutes < 17.5)
						minutes = 15;
					else if (totalMinutes < 25)
						minutes = 20;
					else if (totalMinutes < 45)
						minutes = 30;
					// This compares the snapped value, so a request that rounds to the current
					// scale raises nothing.
					if (_timeScale.TotalMinutes != minutes)
					{
						_timeScale =  TimeSpan.FromMinutes(minutes);
						OnPropertyChanged("TimeScale");
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the current time scale for daily/weekly views.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(TimeScaleEnum.ThirtyMinutes)]
		[Category("Calendar Info")]
		[RefreshProperties(RefreshProperties.All)]
		[Description("The default time scale.")]
		public TimeScaleEnum TimeInterval
		{
			get
			{
				// The minutes are cast straight to the enum, so the scale is assumed to hold one
				// of its values.
				return (TimeScaleEnum)(int)_timeScale.TotalMinutes;
			}
			set
			{
				if (_timeScale.TotalMinutes != (int)value)
				{
					_timeScale = TimeSpan.FromMinutes((int)value);
					// No snapping is done here. Both this setter and TimeScale report the change
					// under the name "TimeScale".
					OnPropertyChanged("TimeScale");
				}
			}
		}

		/// <summary>
		/// Gets or sets the start of the working day.
		/// </summary>
		[Category("Calendar Info")]
		[Description("Start of the working day.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public TimeSpan StartDayTime
		{
			get { return _startDayTime; }
			set
			{
				if (_startDayTime != value)
				{
					_startDayTime = value;
					OnPropertyChanged("StartDayTime");
				}
			}
		}
		/// <summary>
		/// Gets or sets the end of the working day.
		/// </summary>
		[Category("Calendar Info")]
		[Description("End of the working day.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public TimeSpan EndDayTime
		{
			get { return _endDayTime; }
			set
			{
				if (_endDayTime != value)
				{
					_endDayTime = value;
					OnPropertyChanged("EndDayTime");
				}
			}
		}

		/// <summary>
		/// Gets or sets the minimum date allowed.
		/// </summary>
		[Category("Calendar Info")]
		[Description("The minimum date allowed.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DateTime FirstDate
		{
			get { return _firstDate; }
			set
			{
				// Only the date part counts, so a value differing from the current one only in
				// time of day is ignored.
				if (_firstDate != value.Date)
				{
					// DateTime.MinValue is replaced by the date three years after it.
					if (value == DateTime.MinValue)
						value = value.AddYears(3);
					_firstDate = value.Date;
					// Going through the LastDate setter keeps LastDate at least one month after
					// FirstDate and raises its own change events before this one's.
					if (LastDate <= _firstDate)
						LastDate = _firstDate.AddMonths(1);
					OnSelectedDaysChanged();
					OnPropertyChanged("FirstDate");
				}
			}
		}
		/// <summary>
		/// Gets or sets the maximum date allowed.
		/// </summary>
		[Category("Calendar Info")]
		[Description("The maximum date allowed.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DateTime LastDate
		{
			get { return _lastDate; }
			set
			{
				if (_lastDate != value.Date)
				{
					if (value == DateTime.MinValue)
						value = value.AddYears(3);
					// LastDate is never left on or before FirstDate; it is pushed to one month
					// after it.
					if (value <= _firstDate)
						value = _firstDate.AddMonths(1);
					_lastDate = value.Date;
					OnSelectedDaysChanged();
					OnPropertyChanged("LastDate");
				}
			}
		}
		/// <summary>
		/// This stores both ends without the MinValue replacement, the ordering check or
		/// PropertyChanged. It raises SelectedDaysChanged at most once, even when both ends change.
		/// </summary>
		internal void SetRange(DateTime start, DateTime end)
		{
			bool changed = false;
			if (_firstDate != start.Date)
			{
				_firstDate = start.Date;
				changed = true;
			}
			if (_lastDate != end.Date)
			{
				_lastDate = end.Date;
				changed = true;
			}
			if (changed)
				OnSelectedDaysChanged();
		}

		/// <summary>
		/// Gets the list of holidays. 
		/// </summary>
		[Category("Calendar Info")]
		[Description("The list of holidays.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<DateTime> Holidays
		{
			get { return _holidays; }
		}
		/// <summary>
		/// Gets the list of dates in the visible range that are considered as working, regardless
		/// of the default WorkDays settings.
		/// </summary>
		[Category("Calendar Info")]
		[Description("The list of working weekend days.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<DateTime> WeekendExceptions
		{
			get { return _exceptions; }
		}
		internal Day GetDay(DateTime date)
		{
			// strip time
			date = date.Date;
			// A holiday takes precedence over both the weekly working days and the weekend
			// exceptions.
			if (_holidays.Contains(date))
				return Day.CreateHoliday(date);
			else if (_workDays.Contains(date.DayOfWeek) || _exceptions.Contains(date))
				return new Day(date);
			return Day.CreateWeekend(date);
		}

		internal void FillDayCollection(DayCollection collection)
		{
			collection.AddRange(GetDays(_firstDate, _lastDate));
		}

		/// <summary>
		/// Both ends are inclusive. Start after end returns an empty list, and the time of day on
		/// start is ignored.
		/// </summary>
		internal List<Day> GetDays(DateTime start, DateTime end)
		{
			List<Day> days = new List<Day>();
			for (; start <= end; start = start.AddDays(1))
				days.Add(GetDay(start.Date));
			return days;
		}
		/// <summary>
		/// This uses the same precedence as GetDay: a working day or exception counts unless it is
		/// also a holiday.
		/// </summary>
		internal bool IsWorkingDay(DateTime day)
		{
			// weekend exceptions
			bool weekend = WorkDays.Contains(day.Date.DayOfWeek) || WeekendExceptions.Contains(day.Date);
			// holidays
			if (weekend)
				weekend = !(Holidays.Contains(day.Date));
			return weekend;
		}

		internal static string GetOrdinalNumber(int number)
		{
			string num = number.ToString();
			// English suffixes apply only when the culture's English name starts with "English",
			// for example 21 gives "21st" and 12 gives "12th". Other cultures get the bare number.
			if (Culture.EnglishName.StartsWith("English"))
			{
				if (num.EndsWith("1") && number != 11)
					return num + "st";
				if (num.EndsWith("2") && number != 12)
					return num + "nd";
				if (num.EndsWith("3") && number != 13)
					return num + "rd";
				return num + "th";
			}
			return num;
		}

		internal static string GetDayOfWeekName(DayOfWeek day)
		{
			return CalendarInfo.Culture.DateTimeFormat.GetDayName(day);
		}
		internal static string GetMonthName(int month)
		{
			return CalendarInfo.Culture.DateTimeFormat.GetMonthName(month);
		}
		internal static string GetInstanceName(WeekOfMonthEnum instance)
		{
			// For non-English cultures the enum's numeric value is returned instead.
			if (Culture.EnglishName.StartsWith("English"))
			{
				switch (instance)
				{
					case WeekOfMonthEnum.First:
						return "1";
					case WeekOfMonthEnum.Second:
						return "2";
					case WeekOfMonthEnum.Third:
						return "3";
					case WeekOfMonthEnum.Fourth:
						return "4";
					case WeekOfMonthEnum.Last:
						return "Last";
				}
				return "";
			}
			return ((int)instance).ToString();
		}
	}

	#region ** class WorkDays
	/// <summary>
	/// Class represents collection of working days of a week. 
	/// </summary>
	public class WorkDays : List<DayOfWeek>
	{
		internal CalendarInfo _info;

		internal WorkDays(CalendarInfo info)
		{
			_info = info;
		}
		/// <summary>
		/// Initializes new instance of the <see cref="WorkDays"/> class.
		/// </summary>
		public WorkDays()
		{
		}
		/// <summary>
		/// Add the array of working days.
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(DayOfWeek[] items)
		{
			Clear();
			foreach (DayOfWeek day in items)
				Add(day);
			Sort();
			if (_info != null)
				_info.OnPropertyChanged("WorkDays");
		}
	}
	#endregion
}

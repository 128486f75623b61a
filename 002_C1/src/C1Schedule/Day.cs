/*
 * Describes one calendar day for display: its date, its selection state, its holiday and weekend
 * flags, and the appointments that fall on it. Factory methods create a day that is already marked
 * as a weekend or a holiday.
 */
using System;
using System.Collections.Generic;

namespace C1.C1Schedule
{
	internal class Day
	{
		#region fields

		DateTime _date;
		bool _selected;
		bool _isHoliday;
		bool _isWeekend;
		List<Appointment> _appointments;

		#endregion fields

		#region constructors

		internal Day(DateTime date)
		{
			// Only the date part is kept, so a Day built from 14:30 on some date and one built
			// from midnight of that date report the same Date.
			_date = date.Date;
			_selected = false;
			_isHoliday = _isWeekend = false;
			_appointments = new List<Appointment>();
		}

		internal static Day CreateWeekend(DateTime date)
		{
			Day day = new Day(date);
			day._isWeekend = true;
			return day;
		}

		internal static Day CreateHoliday(DateTime date)
		{
			Day day = new Day(date);
			day._isHoliday = true;
			return day;
		}

		#endregion constructors

		#region internal

		internal DateTime Date
		{
			get { return _date; }
		}

		/// <summary>
		/// Becomes true as soon as one appointment is in the list; the list itself is exposed
		/// directly, so callers adding to it change this result.
		/// </summary>
		internal bool HasActivity
		{
			get { return (_appointments.Count != 0); }
		}

		internal bool Selected
		{
			get { return _selected; }
			set { _selected = value; }
		}

		internal List<Appointment> Appointments
		{
			get { return _appointments; }
		}

		internal bool IsHoliday
		{
			get { return _isHoliday; }
			set { _isHoliday = value; }
		}

		internal bool IsWeekend
		{
			get { return _isWeekend; }
			set { _isWeekend = value; }
		}

		#endregion internal

		#region overrides

		public override string ToString()
		{
			return Date.ToString();
		}
		#endregion overrides
	}
}

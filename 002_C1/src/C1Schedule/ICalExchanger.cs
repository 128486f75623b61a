/*
 * Converts the appointments held by a schedule storage to iCalendar text and reads them back. On
 * export, a header, an optional VTIMEZONE block, one VEVENT per appointment and a footer go into a
 * memory buffer. Fold then copies the buffer to the target stream with long lines wrapped. On
 * import, Unfold joins wrapped lines into a buffer, and Read walks it line by line. Each VEVENT
 * goes to ReadAppointment, and each VALARM inside it to ReadAlarm, all on one shared reader, so
 * each consumes lines up to its own END. Categories, resources, statuses and contacts are matched
 * against storage through MergeItem, and _tzNeeded carries the time-zone decision from Preprocess
 * to WriteHeader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;

namespace C1.C1Schedule
{
	internal class ICalExchanger : C1ScheduleExchanger
	{
		#region public
		public ICalExchanger(C1ScheduleStorage storage) : base(storage)
		{

		}
		#endregion

		#region C1ScheduleExchanger
		/// <summary>
		/// The text is first built in a MemoryStream, because Fold has to read finished lines back
		/// before it can wrap them into the target stream.
		/// </summary>
		protected override void ExportInternal(Stream stream)
		{
			_tzNeeded = false;

			MemoryStream ms = new MemoryStream();
			StreamWriter sw = new StreamWriter(ms, Encoding.UTF8);
			
			WriteHeader(sw);
			foreach (Appointment appointment in _appointments)
				WriteAppointment(sw, appointment);
			WriteFooter(sw);
			Fold(ms, stream);
		}
		/// <summary>
		/// Unfold leaves ms rewound to position 0, so the reader starts at the first unfolded line
		/// and needs no extra seek here.
		/// </summary>
		protected override void ImportInternal(Stream stream)
		{
			MemoryStream ms = new MemoryStream();
			Unfold(stream, ms);
			StreamReader sr = new StreamReader(ms);
			Read(sr);
		}
		protected override void Preprocess(bool full)
		{
			foreach (Appointment appointment in _appointments)
			{
				if (!appointment.IsRecurring)
					break;
				_tzNeeded = true;
				break;
			}
		}
		#endregion

		#region Private
		/// <summary>
		/// Read only by WriteHeader to decide whether a VTIMEZONE block is written; it is set to
		/// true only in Preprocess.
		/// </summary>
		private bool _tzNeeded;
		
		/// <summary>
		/// Rewinds the buffer, which the writer left at its end, and copies it line by line. Any
		/// line over 75 characters is cut into 74-character pieces, and each continuation starts
		/// with a space. Setting outStream.Position requires a seekable target.
		/// </summary>
		private void Fold(Stream inStream, Stream outStream)
		{
			StreamWriter sw = new StreamWriter(outStream);
			StreamReader sr = new StreamReader(inStream);
			inStream.Position = 0;
			outStream.Position = 0;

			string line;
			while ((line = sr.ReadLine()) != null)
			{
				// Example: a 100-character line becomes 74 characters, then a space plus the
				// remaining 26 (27 characters). A line of exactly 75 characters is kept whole.
				while (line.Length > 75)
				{
					sw.WriteLine(line.Substring(0, 74));
					line = " " + line.Substring(74);
				}
				sw.WriteLine(line);
			}
			sw.Flush();
		}
		/// <summary>
		/// Reverses Fold: it reads all input and removes every CRLF that is followed by a space or
		/// a tab, which glues continuation lines back onto the line before them. It rewinds the
		/// output at the end for the caller's reader.
		/// </summary>
		private void Unfold(Stream inStream, Stream outStream)
		{
			StreamWriter sw = new StreamWriter(outStream);
			StreamReader sr = new StreamReader(inStream);
			inStream.Position = 0;
			outStream.Position = 0;

			string inText = sr.ReadToEnd();
			inText = inText.Replace("\r\n ", "");
			inText = inText.Replace("\r\n\t", "");

			sw.Write(inText);
			sw.Flush();
			outStream.Position = 0;
		}
		private void WriteHeader(StreamWriter sw)
		{
			sw.WriteLine(@"BEGIN:VCALENDAR");
			sw.WriteLine(@"PRODID:-//VelteNor.com//C1Schedule.2.0.20071.0//EN");
			sw.WriteLine(@"VERSION:2.0");
			sw.WriteLine(@"METHOD:PUBLISH");
			// The time-zone block must follow METHOD and precede every VEVENT, which is why it is
			// written from the header.
			if (_tzNeeded)
				WriteTimeZone(sw);
		}
		/// <summary>
		/// Describes the machine's current time zone from this year's daylight-saving rules. It
		/// writes one STANDARD and one DAYLIGHT part, whose offsets mirror each other.
		/// </summary>
		private void WriteTimeZone(StreamWriter sw)
		{
			sw.WriteLine(@"BEGIN:VTIMEZONE");
			TimeZone tz = TimeZone.CurrentTimeZone;
			DaylightTime daylight = tz.GetDaylightChanges(DateTime.Now.Year);
			TimeSpan dst;
			TimeSpan std = tz.GetUtcOffset(DateTime.Now);
			DateTime end;
			DateTime start = daylight.Start;
			// GetUtcOffset returns the offset in force now. During daylight time that offset is
			// the daylight one, so the standard offset is found by subtracting Delta. Example:
			// +02:00 now with a one-hour Delta gives dst +0200 and std +0100.
			if (tz.IsDaylightSavingTime(DateTime.Now))
			{
				end = daylight.End;
				dst = std;
				std = dst.Subtract(daylight.Delta);
			}
			else
			{
				dst = std.Add(daylight.Delta);
				// The STANDARD start uses the most recent past switch back to standard time: this
				// year's if it has already happened, otherwise last year's.
				if (daylight.End < DateTime.Now)
					end = daylight.End;
				else
					end = tz.GetDaylightChanges(DateTime.Now.Year - 1).End;
			}
			sw.WriteLine(@"TZID:" + tz.StandardName);
			sw.WriteLine(@"BEGIN:STANDARD");
			sw.WriteLine(@"TZNAME:" + tz.StandardName);
			// Transition times are written in local form without the trailing Z, unlike the event
			// times.
			sw.WriteLine(@"DTSTART:" + GetDTString(end));
			sw.WriteLine(@"TZOFFSETFROM:" + GetTZOffset(dst));
			sw.WriteLine(@"TZOFFSETTO:" + GetTZOffset(std));
			sw.WriteLine(@"END:STANDARD");
			sw.WriteLine(@"BEGIN:DAYLIGHT");
			sw.WriteLine(@"TZNAME:" + tz.DaylightName);
			sw.WriteLine(@"DTSTART:" + GetDTString(start));
			sw.WriteLine(@"TZOFFSETFROM:" + GetTZOffset(std));
			sw.WriteLine(@"TZOFFSETTO:" + GetTZOffset(dst));
			sw.WriteLine(@"END:DAYLIGHT");
			sw.WriteLine(@"END:VTIMEZONE");
		}
		private void WriteFooter(StreamWriter sw)
		{
			sw.WriteLine(@"END:VCALENDAR");
			// The flush pushes everything into the MemoryStream before Fold reads it; without it,
			// the end of the calendar could still sit in the writer's buffer.
			sw.Flush();

		}

		/// <summary>
		/// Event times are written in UTC with a Z suffix. Text values pass through EscapeString,
		/// while category, resource, status and contact texts are written as they are.
		/// </summary>
		private void WriteAppointment(StreamWriter sw, Appointment app)
		{
			sw.WriteLine(@"BEGIN:VEVENT");
			// ReadAppointment cuts the UID at '@' and parses the rest as a Guid, so the
			// appointment Id survives a round trip.
			sw.WriteLine(@"UID:" + app.Id.ToString() + @"@veltenor.com");
			sw.WriteLine(@"DTSTART:" + GetUTCDTString(app.Start));
			sw.WriteLine(@"DTEND:" + GetUTCDTString(app.End));
			sw.WriteLine(@"SEQUENCE:0");
			if (app.IsRecurring)
				WriteReccurrence(sw, app.GetRecurrencePattern());
			if (!string.IsNullOrEmpty(app.Body))
				sw.WriteLine(@"DESCRIPTION:" + EscapeString(app.Body));
			if (!string.IsNullOrEmpty(app.Subject))
				sw.WriteLine(@"SUMMARY:" + EscapeString(app.Subject));

			if (app.Private)
				sw.WriteLine(@"CLASS:PRIVATE");
			else
				sw.WriteLine(@"CLASS:PUBLIC");

			// Each item is followed by a comma, and the Substring drops the last one. For example,
			// two categories Work and Home give "CATEGORIES:Work,Home".
			if (app.Categories.Count > 0)
			{
				string str = "CATEGORIES:";
				foreach (Category category in app.Categories)
					str += category.Text + ",";
				sw.WriteLine(str.Substring(0, str.Length - 1));
			}
			if (app.Resources.Count > 0)
			{
				string str = "RESOURCES:";
				foreach (Resource resource in app.Resources)
					str += resource.Text + ",";
				sw.WriteLine(str.Substring(0, str.Length - 1));
			}
			if (!string.IsNullOrEmpty(app.Location))
				sw.WriteLine(@"LOCATION:" + EscapeString(app.Location));

			// High, Normal and Low map to 1, 5 and 9, which ReadAppointment maps back through the
			// ranges below 5, equal to 5 and above 5. Any other Importance value writes no
			// PRIORITY line.
			switch (app.Importance)
			{
				case ImportanceEnum.High:
					sw.WriteLine(@"PRIORITY:" + 1);
					break;
				case ImportanceEnum.Low:
					sw.WriteLine(@"PRIORITY:" + 9);
					break;
				case ImportanceEnum.Normal:
					sw.WriteLine(@"PRIORITY:" + 5);
					break;
			}
			sw.WriteLine(@"STATUS:" + app.BusyStatus.Text);
			sw.WriteLine(@"TRANSP:OPAQUE");
			foreach (Contact link in app.Links)
				sw.WriteLine(@"CONTACT:" + link.Text);
			if (app.ReminderSet)
				WriteAlarm(sw, app);
			sw.WriteLine(@"DTSTAMP:" + GetUTCDTString(DateTime.Now));
			sw.WriteLine(@"END:VEVENT");
		}
		/// <summary>
		/// Escapes commas and semicolons with a backslash and turns line breaks into the two
		/// characters backslash and n. Example: "a,b\r\nc" becomes "a\,b\nc".
		/// </summary>
		private string EscapeString(string str)
		{
			string res = str.Replace(",", "\\,");
			res = res.Replace(";", "\\;");
			// CRLF is reduced to LF first, so each Windows line break yields one \n rather than
			// two.
			res = res.Replace("\r\n", "\n");
			res = res.Replace("\n", "\\n");
			return res;
		}
		private void WriteAlarm(StreamWriter sw, Appointment app)
		{
			sw.WriteLine(@"BEGIN:VALARM");
			if (app.ReminderPlaySound)
			{
				sw.WriteLine(@"ACTION:AUDIO");
			}
			else
			{
				sw.WriteLine(@"ACTION:DISPLAY");
				sw.WriteLine(@"DESCRIPTION:" + app.Subject);
			}
			// The reminder lead time is written as a negative duration, since the alarm comes before
			// the start. For example, 1 day 2 hours 30 minutes gives -P1DT2H30M0S.
			sw.WriteLine(@"TRIGGER:" + GetDurationString(app.ReminderTimeBeforeStart.Negate()));
			sw.WriteLine(@"END:VALARM");
		}
		/// <summary>
		/// Builds one RRULE line. Example: weekly on Monday and Wednesday, every 2 weeks, 10 times
		/// gives "RRULE:FREQ=WEEKLY;BYDAY=MO,WE;COUNT=10;INTERVAL=2". Workdays, MonthlyNth and
		/// YearlyNth are written with the same FREQ as Daily, Monthly and Yearly.
		/// </summary>
		private void WriteReccurrence(StreamWriter sw, RecurrencePattern pat)
		{
			string str = @"RRULE:FREQ=";
			switch (pat.RecurrenceType)
			{
				case RecurrenceTypeEnum.Daily:
				case RecurrenceTypeEnum.Workdays:
					str += "DAILY";
					break;
				case RecurrenceTypeEnum.Monthly:
				case RecurrenceTypeEnum.MonthlyNth:
					str += "MONTHLY";
					break;
				case RecurrenceTypeEnum.Weekly:
					str += "WEEKLY";
					string days = ";BYDAY=";
					List<DayOfWeek> daysOfWeek = pat.GetDaysOfWeek();
					// Days are appended in alphabetical order of their codes, each followed by a
					// comma that the Substring below removes.
					if(daysOfWeek.Contains(DayOfWeek.Friday))
						days += "FR,";
					if(daysOfWeek.Contains(DayOfWeek.Monday))
						days += "MO,";
					if(daysOfWeek.Contains(DayOfWeek.Saturday))
						days += "SA,";
					if(daysOfWeek.Contains(DayOfWeek.Sunday))
						days += "SU,";
					if(daysOfWeek.Contains(DayOfWeek.Thursday))
						days += "TH,";
					if(daysOfWeek.Contains(DayOfWeek.Tuesday))
						days +="TU,";
					if(daysOfWeek.Contains(DayOfWeek.Wednesday))
						days += "WE,";
					str += days.Substring(0, days.Length - 1);
					break;
				case RecurrenceTypeEnum.Yearly:
				case RecurrenceTypeEnum.YearlyNth:
					str += "YEARLY";
					break;
			}

			if (!pat.NoEndDate)
			{
				// A positive occurrence count takes precedence, and UNTIL is written only when
				// there is no count. INTERVAL is appended in every case.
				if (pat.Occurrences > 0)
					str += @";COUNT=" + pat.Occurrences;
				else
					str += @";UNTIL=" + GetUTCDTString(pat.PatternEndDate);
			}
			str += @";INTERVAL=" + pat.Interval;
			sw.WriteLine(str);
		}
		/// <summary>
		/// The sign goes before P, and a day part appears only for a whole day or more. The time
		/// part is always written and fractions of a second are dropped. Example: minus 90 minutes
		/// gives "-PT1H30M0S".
		/// </summary>
		private string GetDurationString(TimeSpan value)
		{
			string str = "";
			if (value.Duration() != value)
			{
				value = value.Duration();
				str += "-";
			}
			str += "P";
			if (value.TotalDays >= 1)
				str += (int)value.TotalDays + "D";
			str += "T" + value.Hours + "H" + value.Minutes + "M" + value.Seconds + "S";

			return str;
		}
		/// <summary>
		/// ToUniversalTime converts Local or Unspecified values from local time; the Z marks the
		/// result as UTC for ParseTime.
		/// </summary>
		private string GetUTCDTString(DateTime date)
		{
			DateTime utcDate = date.ToUniversalTime();
			return GetDTString(utcDate) + "Z";
		}
		/// <summary>
		/// The invariant culture keeps the Gregorian calendar and ASCII digits whatever the current
		/// culture is. Example: 5 March 2008 14:07:09 gives "20080305T140709".
		/// </summary>
		private string GetDTString(DateTime date)
		{
			return date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "T" + date.ToString("HHmmss", CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Gives a sign followed by two-digit hours and minutes. Example: -5:30 gives "-0530" and
		/// zero gives "+0000".
		/// </summary>
		private string GetTZOffset(TimeSpan value)
		{
			string str = "";
			if (value.Duration() != value)
			{
				str += "-";
				value = value.Duration();
			}
			else
				str += "+";
			str += value.Hours.ToString("d2") + value.Minutes.ToString("d2");
			return str;
		}
		

		/// <summary>
		/// The first line must contain BEGIN:VCALENDAR. After that, every non-empty line must
		/// contain a colon, or an exception is thrown. The loop ends at END:VCALENDAR or at the end
		/// of the stream.
		/// </summary>
		private void Read(StreamReader sr)
		{
			string line = sr.ReadLine();

			if (line == null || !line.Contains("BEGIN:VCALENDAR"))
				throw new ApplicationException("It is not valid VCALENDAR information");
			
			while (true)
			{
				line = sr.ReadLine();
				if (line == null)
					break;
				if (line.Length == 0)
					continue;

				String[] param = line.Split(':');
				if (param.Length < 2)
					throw new ApplicationException("It is not valid VCALENDAR information");

				switch (param[0].ToUpper())
				{
					case "BEGIN":
						switch (param[1].ToUpper())
						{
							case "VEVENT":
								// The nested readers consume lines from the same StreamReader up
								// to their END line, so this loop resumes just after the
								// component.
								ReadAppointment(sr);
								break;
							case "VTIMEZONE":
								ReadTimeZone(sr);
								break;
						}
						break;
					case "END":
						if (param[1].ToUpper() == "VCALENDAR")
							return;
						break;
				}
			}
		}

		/// <summary>
		/// Marks the appointment as having a reminder before any line is read. It then sets the
		/// sound flag from ACTION and the lead time from TRIGGER, stopping at END:VALARM.
		/// </summary>
		private void ReadAlarm(StreamReader sr, Appointment app)
		{
			app.SetReminder();
			while (true)
			{
				string line = sr.ReadLine();
				if (line == null)
					break;
				if (line.Length == 0)
					continue;

				String[] param = line.Split(':');
				if (param.Length < 2)
					throw new ApplicationException("It is not valid VCALENDAR information");

				switch (param[0].ToUpper())
				{
					case "ACTION":
						if (param[1].ToUpper().Contains("AUDIO"))
							app.ReminderPlaySound = true;
						break;
					case "TRIGGER":
						// ParseDuration skips everything up to P, sign included. "-PT15M"
						// therefore becomes a positive 15 minutes, matching the positive lead time
						// that WriteAlarm negated on export.
						app.ReminderTimeBeforeStart = ParseDuration(param[1]);
						break;
					case "END":
						if (param[1].ToUpper().Contains("VALARM"))
							return;
						break;
				}
			}
		}

		/// <summary>
		/// Builds one appointment from lines up to END:VEVENT and adds it to _appointments only
		/// there. If the stream ends first, nothing is added.
		/// </summary>
		private void ReadAppointment(StreamReader sr)
		{
			Appointment appointment = new Appointment();
			appointment.ParentCollection = _storage.AppointmentStorage.Appointments;
			// Start and end are kept in locals, starting from the new appointment's defaults, and
			// are applied together at END:VEVENT, whatever order DTSTART and DTEND arrive in.
			DateTime start = appointment.Start;
			DateTime end = appointment.End;
			string rule = null;

			while (true)
			{
				string line = sr.ReadLine();
				if (line == null)
					break;
				if (line.Length == 0)
					continue;

				String[] param;
				// A ';' before the first ':' means the property has parameters (for example
				// "DTSTART;TZID=x:20080101T090000"). It is split into name, parameters and value,
				// and the value is then in param[2]. Values in this branch are not unescaped.
				// Properties read from param[1] (CLASS, PRIORITY, STATUS, BEGIN, END) would receive
				// the parameter text instead of the value.
				if (line.IndexOf(';') > 0 && line.IndexOf(';') < line.IndexOf(':'))
				{
					int semicolon = line.IndexOf(';'), colon = line.IndexOf(':');
					param = new string[] { line.Substring(0, semicolon), line.Substring(semicolon + 1, colon - semicolon - 1), line.Substring(colon + 1) };
				}
				else
				{
					// A count of 2 keeps later colons in the value, so "DESCRIPTION:at 10:30"
					// yields "at 10:30".
					param = line.Split(new char[] { ':' }, 2);
					if (param.Length < 2)
						throw new ApplicationException("It is not valid VCALENDAR information");
					// Undoes EscapeString's comma, semicolon and newline escapes, leaving the
					// value ready to store.
					param[1] = param[1].Replace("\\,", ",");
					param[1] = param[1].Replace("\\;", ";");
					param[1] = param[1].Replace("\\n", "\n");
				}

				switch (param[0].ToUpper())
				{
					case "UID":
						// The uppercase copy is used only to locate '@', and the cut is applied to
						// the original text. A value that is not a Guid is ignored, and the
						// appointment keeps its existing Id.
						string id = param[1].ToUpper();
						if (id.Contains("@"))
							id = param[1].Remove(id.IndexOf('@'));
						try
						{
							appointment.Id = new Guid(id);
						}
						catch { } break;
					case "DTSTART":
						if (param.Length == 2)
							start = ParseTime(param[1].ToUpper().Trim());
						else
							start = ParseTime(param[2].ToUpper().Trim());
						break;
					case "DTEND":
						if (param.Length == 2)
							end = ParseTime(param[1].ToUpper().Trim());
						else
							end = ParseTime(param[2].ToUpper().Trim());
						break;
					case "DESCRIPTION":
						if (param.Length == 2)
							appointment.Body = param[1];
						else
							appointment.Body = param[2];
						break;
					case "SUMMARY":
						if (param.Length == 2)
							appointment.Subject = param[1];
						else
							appointment.Subject = param[2];
						break;
					case "CLASS":
						// Only the exact text PUBLIC clears the flag; any other value, such as
						// CONFIDENTIAL, makes the appointment private.
						if (param[1] == "PUBLIC")
							appointment.Private = false;
						else
							appointment.Private = true;
						break;
					case "CATEGORIES":
						string[] categories;
						if (param.Length == 2)
							categories = param[1].Split(',');
						else
							categories = param[2].Split(',');
						foreach (string str in categories)
						{
							Category category = new Category();
							// Backslashes become spaces and the item is trimmed. MergeItem then
							// returns a stored category with the same text, if there is one,
							// instead of the new object.
							category.Text = str.Replace('\\', ' ').Trim();
							category = MergeItem<Category, CategoryMappingCollection>(_storage.CategoryStorage, category);
							appointment.Categories.Add(category);
						}
						break;
					case "RESOURCES":
						string[] resources;
						if (param.Length == 2)
							resources = param[1].Split(',');
						else
							resources = param[2].Split(',');
						foreach (string str in resources)
						{
							Resource resource = new Resource();
							resource.Text = str.Replace('\\', ' ').Trim();
							resource = MergeItem<Resource, BaseObjectMappingCollection<Resource>>(_storage.ResourceStorage, resource);
							appointment.Resources.Add(resource);
						}
						break;
					case "RRULE":
						rule = param[1];
						break;
					case "LOCATION":
						if(param.Length == 2)
							appointment.Location = param[1];
						else
							appointment.Location = param[2];
						break;

					case "PRIORITY":
						int importance = 5;
						// A value that is not a number leaves the importance unchanged. Example: 1
						// gives High, 5 gives Normal and 9 gives Low.
						if (!int.TryParse(param[1].Trim(), out importance))
							break;
						if (importance < 5)
							appointment.Importance = ImportanceEnum.High;
						else if (importance == 5)
							appointment.Importance = ImportanceEnum.Normal;
						else
							appointment.Importance = ImportanceEnum.Low;
						break;
					case "STATUS":
						Status status = new Status();
						status.Text = param[1];
						status = MergeItem<Status, BaseObjectMappingCollection<Status>>(_storage.StatusStorage, status);
						appointment.BusyStatus = status;
						break;
					case "CONTACT":
						Contact contact = new Contact();
						if (param.Length == 2)
							contact.Text = param[1];
						else
							contact.Text = param[2];
						contact = MergeItem<Contact, BaseObjectMappingCollection<Contact>>(_storage.ContactStorage, contact);
						appointment.Links.Add(contact);
						break;
					case "BEGIN":
						switch (param[1].ToUpper())
						{
							case "VALARM":
								ReadAlarm(sr, appointment);
								break;
						}
						break;
					case "END":
						if (param[1].ToUpper().Contains("VEVENT"))
						{
							// Start is assigned before End, and the recurrence below is read only
							// once both times are set on the appointment.
							appointment.Start = start;
							appointment.End = end;
							// Example: DTSTART 20080305 and DTEND 20080306, both date-only and so
							// both at midnight, last exactly one day and mark the event all-day.
							// Events spanning several days are not flagged.
							if (appointment.Start.TimeOfDay.TotalMinutes == 0 &&
								appointment.End.Subtract(appointment.Start).Equals(TimeSpan.FromDays(1)))
								appointment.AllDayEvent = true;
							if (rule != null)
								ReadReccurrence(appointment.GetRecurrencePattern(), rule);
							_appointments.Add(appointment);
							return;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Reads back the rule parts that WriteReccurrence writes, in the same order: FREQ,
		/// BYDAY, COUNT or UNTIL, INTERVAL.
		/// </summary>
		private void ReadReccurrence(RecurrencePattern pat, string rule)
		{
			List<string> days = new List<string>(new string[] { "SU", "MO", "TU", "WE", "TH", "FR", "SA" });
			foreach (string part in rule.Split(';'))
			{
				string[] pair = part.Split('=');
				switch (pair[0].ToUpper())
				{
					case "FREQ":
						// Any FREQ other than WEEKLY, MONTHLY or YEARLY, including DAILY, becomes
						// Daily.
						pat.RecurrenceType = pair[1] == "WEEKLY" ? RecurrenceTypeEnum.Weekly : pair[1] == "MONTHLY" ? RecurrenceTypeEnum.Monthly
							: pair[1] == "YEARLY" ? RecurrenceTypeEnum.Yearly : RecurrenceTypeEnum.Daily;
						break;
					case "BYDAY":
						// A pattern without days is written as ";BYDAY" with no value.
						WeekDaysEnum mask = WeekDaysEnum.None;
						if (pair.Length > 1)
							foreach (string day in pair[1].Split(','))
								mask |= (WeekDaysEnum)(1 << days.IndexOf(day));
						pat.DayOfWeekMask = mask;
						break;
					case "COUNT":
						pat.Occurrences = int.Parse(pair[1]);
						break;
					case "UNTIL":
						pat.PatternEndDate = ParseTime(pair[1]);
						break;
					case "INTERVAL":
						pat.Interval = int.Parse(pair[1]);
						break;
				}
			}
		}

		private void ReadTimeZone(StreamReader sr)
		{

		}

		/// <summary>
		/// Reads fixed positions: year 0-3, month 4-5, day 6-7, then after a T the hour 9-10,
		/// minute 11-12 and second 13-14. Any non-numeric field, or a missing second, throws. A
		/// trailing Z means UTC and the result is converted to local time. Example: "20080305"
		/// gives midnight with an unspecified kind.
		/// </summary>
		private DateTime ParseTime(string value)
		{
			value = value.ToUpper();
			int year = 0;
			int month = 0;
			int day = 0;
			int hour = 0;
			int minute = 0;
			int second = 0;

			if (!int.TryParse(value.Substring(0, 4), out year))
				throw new ApplicationException("It is not valid VCALENDAR information");
			if (!int.TryParse(value.Substring(4, 2), out month))
				throw new ApplicationException("It is not valid VCALENDAR information");
			if (!int.TryParse(value.Substring(6, 2), out day))
				throw new ApplicationException("It is not valid VCALENDAR information");

			if (value.Contains("T"))
			{
				if (!int.TryParse(value.Substring(9, 2), out hour))
					throw new ApplicationException("It is not valid VCALENDAR information");
				if (!int.TryParse(value.Substring(11, 2), out minute))
					throw new ApplicationException("It is not valid VCALENDAR information");
				if (value.Length <= 13 || !int.TryParse(value.Substring(13, 2), out second))
					throw new ApplicationException("It is not valid VCALENDAR information");
			}

			if (value.EndsWith("Z"))
			{
				DateTime date = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
				return date.ToLocalTime();
			}
			else
				return new DateTime(year, month, day, hour, minute, second);
		}

		/// <summary>
		/// Accepts weeks, days, hours, minutes and seconds, and any part may be missing. Example:
		/// "-P1DT2H30M0S" gives 1 day, 2 hours and 30 minutes, and "P2W" gives 14 days.
		/// </summary>
		private TimeSpan ParseDuration(string value)
		{
			value = value.Trim().ToUpper();
			// Dropping everything up to and including P also drops a leading sign, so the result
			// is never negative.
			value = value.Substring(value.IndexOf('P') + 1);
			int days = 0;
			int hours = 0;
			int minutes = 0;
			int seconds = 0;

			int ind;
			int val = 0;
			if (value.Contains("W"))
			{
				ind = value.IndexOf('W');
				if (int.TryParse(value.Substring(0, ind), out val))
					days = val * 7;
				value = value.Substring(ind + 1);
			}
			if (value.Contains("D"))
			{
				ind = value.IndexOf('D');
				if (int.TryParse(value.Substring(0, ind), out val))
					days += val;
				value = value.Substring(ind + 1);
			}
			// With no T, IndexOf returns -1 and the text is kept whole. The hour, minute and
			// second parts are searched only in what remains after the date part.
			value = value.Substring(value.IndexOf('T') + 1);
			if (value.Contains("H"))
			{
				ind = value.IndexOf('H');
				if (int.TryParse(value.Substring(0, ind), out val))
					hours = val;
				value = value.Substring(ind + 1);
			}
			if (value.Contains("M"))
			{
				ind = value.IndexOf('M');
				if (int.TryParse(value.Substring(0, ind), out val))
					minutes = val;
				value = value.Substring(ind + 1);
			}
			if (value.Contains("S"))
			{
				ind = value.IndexOf('S');
				if (int.TryParse(value.Substring(0, ind), out val))
					seconds = val;
			}

			return new TimeSpan(days, hours, minutes, seconds);
		}
		
		/// <summary>
		/// Looks for an existing stored object, first by non-empty Id, then by Index, then by text
		/// ignoring case. If one is found, it is returned and the passed object is not stored, so
		/// appointments share one instance per match. Otherwise the passed object is added to
		/// storage and returned.
		/// </summary>
		private T MergeItem<T, TMappingCollection>(BaseStorage<T, TMappingCollection> storage, T obj)
			where T : BaseObject, new()
			where TMappingCollection : MappingCollectionBase<T>, new()
		{
			T res = null;
			Guid id = obj.Id;
			if (!id.Equals(Guid.Empty) && storage.Objects.Contains(obj.Id))
				res = storage.Objects[obj.Id];
			else if (obj.Index != -1 && storage.Objects.Contains(obj.Index))
				res = storage.Objects.FindByIndex(obj.Index);
			else
				foreach (T t in storage.Objects)
				{
					// Both texts are uppercased, so "Work" and "WORK" count as the same item.
					if (t.Text.ToUpper().Equals(obj.Text.ToUpper()))
					{
						res = t;
						break;
					}
				}
			if (res != null)
				return res;

			if (obj.Id.Equals(Guid.Empty))
			{
				// A new Guid is assigned only when the storage's Id mapping is in use; otherwise
				// the empty Id is kept.
				TMappingCollection mappings = storage.Mappings;
				if (mappings.IdMapping.IsMapped)
					obj.Id = Guid.NewGuid();
			}
			storage.Objects.Add(obj);

			return obj;
		}

		#endregion
	}
}

using System.Drawing;
using System.Web.UI.WebControls;
using C1.Web.C1Schedule.Common;
using C1.Web.C1Schedule.Common.Styles;
using C1.Web.C1Input.C1Common.Convertors;

namespace C1.Web.C1Schedule.Design
{
	/// <summary>
	/// The built-in looks of the schedule. Each scheme fills an auto format from a handful of
	/// colors; Default is the look that fills every value a user left empty.
	/// </summary>
	internal static class C1WebScheduleDesignerAutoFormatSchemes
	{
		/// <summary>
		/// The format named "Empty" clears every style and turns the default look back on.
		/// </summary>
		internal static C1WebScheduleDesignerAutoFormat EmptyStyle()
		{
			return new C1WebScheduleDesignerAutoFormat("Empty");
		}

		internal static C1WebScheduleDesignerAutoFormat Office2007Blue()
		{
			return Scheme("Office2007Blue", "#FFFFFF", "#E6EDF7", "#A5BFE1", "#C3D9FF", "#15428B");
		}

		internal static C1WebScheduleDesignerAutoFormat Office2007Black()
		{
			return Scheme("Office2007Black", "#FFFFFF", "#EAEAEA", "#A5A5A5", "#D4D4D4", "#000000");
		}

		internal static C1WebScheduleDesignerAutoFormat Office2003()
		{
			return Scheme("Office2003", "#FFFFD5", "#FFF4BC", "#F3E4B1", "#EAD98E", "#000000");
		}

		/// <summary>
		/// The look that fills the values a user left empty while UseDefaultStyle is on.
		/// </summary>
		internal static C1WebScheduleDesignerAutoFormat Default()
		{
			return Scheme("Default", "#FFFFD5", "#FFF4BC", "#F3E4B1", "#EAD98E", "#000000");
		}

		private static C1WebScheduleDesignerAutoFormat Scheme(string name, string workHour, string freeHour, string border, string bar, string fore)
		{
			C1WebScheduleDesignerAutoFormat autoFormat = new C1WebScheduleDesignerAutoFormat(name);
			SetThemeStyle(autoFormat, workHour, freeHour, border, bar,
				"res:arrow_left_24x24.gif", "res:arrow_right_24x24.gif", "#FFB33A", fore, true);
			return autoFormat;
		}

		/// <summary>
		/// Fills the theme of autoFormat. workHour is the back color of the working hours and of
		/// the month days (the one ColorScheme reads back); freeHour that of the other hours, the
		/// inactive days and the day headers; border the lines; bar the navigation and status bars
		/// and the day names; today the current day and hour; fore the text. With withBorder the
		/// whole control gets a one pixel border of the border color.
		/// </summary>
		internal static void SetThemeStyle(C1WebScheduleDesignerAutoFormat autoFormat, string workHour, string freeHour,
			string border, string bar, string previousImage, string nextImage, string today, string fore, bool withBorder)
		{
			Color cWork = C1WebColorConverter.ToColor(workHour), cFree = C1WebColorConverter.ToColor(freeHour);
			Color cBorder = C1WebColorConverter.ToColor(border), cBar = C1WebColorConverter.ToColor(bar);
			Color cToday = C1WebColorConverter.ToColor(today), cFore = C1WebColorConverter.ToColor(fore);
			C1WebScheduleTheme theme = autoFormat.ScheduleTheme;

			DayAndWorkWeek days = theme.DayAndWorkWeek;
			Paint(days.WorkHour, cWork, cFore, cBorder);
			Paint(days.FreeHour, cFree, cFore, cBorder);
			Paint(days.DayHeader, cFree, cFore, cBorder);
			Paint(days.DayName, cBar, cFore, cBorder);
			Paint(days.DayNameToday, cToday, cFore, cBorder);
			Paint(days.TimeRuler, cBar, cFore, cBorder);
			Paint(days.TimeRuler.CurrentTime, cToday, cFore, cBorder);
			days.TimeRuler.Font.Size = FontUnit.Larger;
			days.TimeRuler.FontForMinutes.Size = FontUnit.XSmall;

			WeekAndMonth weeks = theme.WeekAndMonth;
			Paint(weeks.Day, cWork, cFore, cBorder);
			Paint(weeks.DayInactive, cFree, cFore, cBorder);
			Paint(weeks.MonthHeaderDayName, cBar, cFore, cBorder);
			Paint(weeks.MonthDayName, cBar, cFore, cBorder);
			Paint(weeks.MonthDayNameInactive, cFree, cFore, cBorder);
			Paint(weeks.MonthDayNameToday, cToday, cFore, cBorder);
			Paint(weeks.WeekDayName, cBar, cFore, cBorder);
			Paint(weeks.WeekDayNameInactive, cFree, cFore, cBorder);
			Paint(weeks.WeekDayNameToday, cToday, cFore, cBorder);

			Paint(theme.NavigationBar, cBar, cFore, cBorder);
			theme.NavigationBar.Font.Bold = true;
			theme.NavigationBar.PreviousButton.ImageUrl = previousImage;
			theme.NavigationBar.NextButton.ImageUrl = nextImage;
			Paint(theme.StatusBar, cBar, cFore, cBorder);
			Paint(theme.Appointment, Color.White, cFore, cBorder);
			Paint(theme.Dialogs, cFree, cFore, cBorder);

			if (withBorder)
			{
				autoFormat.Style.BorderColor = cBorder;
				autoFormat.Style.BorderStyle = BorderStyle.Solid;
				autoFormat.Style.BorderWidth = Unit.Pixel(1);
			}
		}

		private static void Paint(Style style, Color back, Color fore, Color border)
		{
			style.BackColor = back;
			style.ForeColor = fore;
			style.BorderColor = border;
			style.BorderStyle = BorderStyle.Solid;
			style.BorderWidth = Unit.Pixel(1);
		}
	}
}

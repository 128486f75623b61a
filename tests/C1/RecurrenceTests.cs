/*
 * Checks how the scheduling library expands recurrence patterns into occurrences: intervals,
 * weekly day masks, end dates and counts, monthly and nth-weekday rules, and removed or edited
 * occurrences. The tests add appointments to one shared static collection, mostly through
 * ScheduleTests.Recurring, which starts each one at 8:00 on Monday. Results are compared as
 * whole-day offsets from that Monday or as dates.
 */
using System;
using System.Linq;
using C1.C1Schedule;
using Xunit;
using static C1Tests.ScheduleTests;

namespace C1Tests
{
    // The recurrence rules that occurrences are built from.
    public class RecurrenceTests
    {
        /// <summary>
        /// Shared by all tests; each test queries only its own appointment's occurrences, so other
        /// appointments in the collection do not change its results.
        /// </summary>
        static readonly AppointmentCollection Apps = new C1ScheduleStorage().AppointmentStorage.Appointments;

        /// <summary>
        /// Maps each occurrence between Monday and Monday plus days to its day offset; an
        /// occurrence on Thursday gives 3.
        /// </summary>
        static int[] Days(Appointment app, int days) =>
            Apps.GetOccurrences(app, Monday, Monday.AddDays(days)).Select(a => (int)(a.Start.Date - Monday).TotalDays).ToArray();

        [Fact]
        public void IntervalSkipsDays()
        {
            Appointment app = Recurring(Apps, "Every third day", RecurrenceTypeEnum.Daily);
            app.GetRecurrencePattern().Interval = 3;
            // Daily with interval 3 over ten days gives days 0, 3, 6 and 9.
            Assert.Equal(new[] { 0, 3, 6, 9 }, Days(app, 10));
        }

        [Fact]
        public void WeeklyMaskChoosesDaysAndIntervalSkipsWeeks()
        {
            Appointment app = Recurring(Apps, "Mon and Fri", RecurrenceTypeEnum.Weekly);
            RecurrencePattern p = app.GetRecurrencePattern();
            p.DayOfWeekMask = WeekDaysEnum.Monday | WeekDaysEnum.Friday;
            // Monday and Friday over two weeks: 0, 4, 7 and 11. Day 14's 8:00 occurrence starts
            // after the range ends at midnight.
            Assert.Equal(new[] { 0, 4, 7, 11 }, Days(app, 14));
            p.Interval = 2;
            // Interval 2 skips the second week, giving 0 and 4, then 14 and 18 in the third.
            Assert.Equal(new[] { 0, 4, 14, 18 }, Days(app, 21));
        }

        [Fact]
        public void PatternEndsByDateOrByCount()
        {
            Appointment app = Recurring(Apps, "Until", RecurrenceTypeEnum.Daily);
            app.GetRecurrencePattern().PatternEndDate = Monday.AddDays(2);
            // The end date is day 2, yet day 2's 8:00 occurrence is kept, so the end date counts
            // as a whole day.
            Assert.Equal(new[] { 0, 1, 2 }, Days(app, 10));

            Appointment counted = Recurring(Apps, "Counted", RecurrenceTypeEnum.Weekly);
            RecurrencePattern p = counted.GetRecurrencePattern();
            p.DayOfWeekMask = WeekDaysEnum.Monday | WeekDaysEnum.Wednesday;
            p.Interval = 2;
            p.Occurrences = 3;
            // Monday and Wednesday every other week, capped at three: 0, 2 and 14. The count stops
            // day 16, even though it lies within the 28 days.
            Assert.Equal(new[] { 0, 2, 14 }, Days(counted, 28));
        }

        [Fact]
        public void MonthlyIntervalAndCountRunFromTheStartMonth()
        {
            Appointment app = Recurring(Apps, "Every other month", RecurrenceTypeEnum.Monthly);
            RecurrencePattern p = app.GetRecurrencePattern();
            // The day of month equals Monday's, so the start itself is the first occurrence.
            p.DayOfMonth = Monday.Day;
            p.Interval = 2;
            p.Occurrences = 3;
            // Months 0, 2 and 4; the count of three keeps month 6 out, although the seven-month
            // range would include it.
            Assert.Equal(new[] { Monday, Monday.AddMonths(2), Monday.AddMonths(4) },
                Apps.GetOccurrences(app, Monday, Monday.AddMonths(7)).Select(a => a.Start.Date));
            // a day of month before the start's: the first occurrence is a month later, and the count holds
            DateTime start = new DateTime(Monday.Year, Monday.Month, 20).AddMonths(1);
            // Six months leave room for more than three occurrences, so only the count can make
            // the result exactly 3.
            Appointment late = Apps.Add(start.AddHours(8), TimeSpan.FromMinutes(30), "Day 5");
            RecurrencePattern q = late.GetRecurrencePattern();
            q.RecurrenceType = RecurrenceTypeEnum.Monthly;
            q.DayOfMonth = 5;
            q.Occurrences = 3;
            Assert.Equal(3, Apps.GetOccurrences(late, start, start.AddMonths(6)).Count());
        }

        [Theory]
        [InlineData(RecurrenceTypeEnum.MonthlyNth, WeekOfMonthEnum.Second, WeekDaysEnum.Tuesday, 1, 3)]  // the 2nd Tuesday of March 2027 is after the start
        [InlineData(RecurrenceTypeEnum.MonthlyNth, WeekOfMonthEnum.Second, WeekDaysEnum.Tuesday, 15, 3)] // it is before: the first is in April
        [InlineData(RecurrenceTypeEnum.YearlyNth, WeekOfMonthEnum.Last, WeekDaysEnum.Friday, 1, 2)]     // the last Friday of March 2027, the 26th, is after
        [InlineData(RecurrenceTypeEnum.YearlyNth, WeekOfMonthEnum.Last, WeekDaysEnum.Friday, 29, 2)]    // it is before: the first is in 2028
        public void CountedNthPatternKeepsItsCount(RecurrenceTypeEnum type, WeekOfMonthEnum instance, WeekDaysEnum weekday, int day, int count)
        {
            // Both pattern types get MonthOfYear 3. A four-year range holds more than three
            // monthly or two yearly occurrences, so the count alone must limit them, whichever
            // side of the start the first match falls.
            DateTime start = new DateTime(2027, 3, day);
            Appointment app = Apps.Add(start.AddHours(8), TimeSpan.FromMinutes(30), type + " " + instance + " " + weekday);
            RecurrencePattern p = app.GetRecurrencePattern();
            p.RecurrenceType = type;
            p.Instance = instance;
            p.DayOfWeekMask = weekday;
            p.MonthOfYear = 3;
            p.Occurrences = count;
            Assert.Equal(count, Apps.GetOccurrences(app, start, start.AddYears(4)).Count());
        }

        [Fact]
        public void RemovedOccurrenceIsSkippedAndEditedOneBecomesException()
        {
            Appointment app = Recurring(Apps, "Standup", RecurrenceTypeEnum.Daily);
            // Three daily occurrences, on days 0, 1 and 2.
            Appointment[] occurrences = Apps.GetOccurrences(app, Monday, Monday.AddDays(3)).ToArray();
            // Deleting day 1 records a removed occurrence, and changing day 2's subject turns it
            // into an exception, as the single-entry checks below confirm.
            occurrences[1].Delete();
            occurrences[2].Subject = "Moved standup";

            AppointmentList now = Apps.GetOccurrences(app, Monday, Monday.AddDays(3));
            Assert.Equal(new[] { 0, 2 }, now.Select(a => (int)(a.Start.Date - Monday).TotalDays));
            // With day 1 gone, now[1] is the day-2 occurrence.
            Assert.Equal(RecurrenceStateEnum.Exception, now[1].RecurrenceState);
            Assert.Equal("Moved standup", now[1].Subject);
            Assert.Single(app.GetRecurrencePattern().RemovedOccurrences);
            Assert.Single(app.GetRecurrencePattern().Exceptions);
        }
    }
}

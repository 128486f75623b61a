/*
 * Tests the scheduling library as a program uses it. It expands appointments and recurrences over
 * a week and finds conflicts. It binds appointments to a DataTable in both directions, and fires,
 * snoozes and dismisses reminders. It also saves and loads appointments in XML, binary and iCal
 * form. Monday and Recurring are shared with RecurrenceTests. Each test uses its own new storage,
 * and the reminder tests wait on real time with timeouts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using C1.C1Schedule;
using Xunit;

namespace C1Tests
{
    // The jobs a program does with the scheduling library: appointments and their occurrences,
    // binding to a table, reminders, and files.
    public class ScheduleTests
    {
        // a Monday well inside the storage's default date range
        internal static readonly DateTime Monday = NextMonday(DateTime.Today.AddDays(14));

        /// <summary>
        /// Adds 0 to 6 days, and the +7 keeps the dividend non-negative. From a Wednesday (3),
        /// (1-3+7)%7 = 5 days reach the next Monday, and a Monday stays where it is.
        /// </summary>
        static DateTime NextMonday(DateTime d) => d.AddDays(((int)DayOfWeek.Monday - (int)d.DayOfWeek + 7) % 7);

        internal static Appointment Recurring(AppointmentCollection apps, string subject, RecurrenceTypeEnum type)
        {
            // Every recurring test appointment starts at 8:00 on Monday and lasts 30 minutes, so
            // expected occurrence times read 08:00.
            Appointment app = apps.Add(Monday.AddHours(8), TimeSpan.FromMinutes(30), subject);
            app.GetRecurrencePattern().RecurrenceType = type;
            return app;
        }

        /// <summary>
        /// Sorted text lets expected lists be compared whatever order GetOccurrences returns.
        /// </summary>
        internal static string[] Dates(AppointmentList list) =>
            list.Select(a => a.Start.ToString("MM-dd HH:mm") + " " + a.Subject).OrderBy(s => s).ToArray();

        [Fact]
        public void OccurrencesInRangeAndConflicts()
        {
            AppointmentCollection apps = new C1ScheduleStorage().AppointmentStorage.Appointments;
            Appointment plain = apps.Add(Monday.AddHours(9), Monday.AddHours(10), "Plain");
            Appointment overlap = apps.Add(Monday.AddHours(9.5), Monday.AddHours(11), "Overlap");
            Appointment after = apps.Add(Monday.AddHours(10), Monday.AddHours(12), "After");
            // Capped at three, the daily appointment appears on days 0, 1 and 2 of the week.
            Recurring(apps, "Daily", RecurrenceTypeEnum.Daily).GetRecurrencePattern().Occurrences = 3;
            // Tuesday and Thursday give days 1 and 3; as the expected list shows, the Monday start
            // does not itself appear.
            Recurring(apps, "Weekly", RecurrenceTypeEnum.Weekly).GetRecurrencePattern().DayOfWeekMask = WeekDaysEnum.Tuesday | WeekDaysEnum.Thursday;
            RecurrencePattern monthly = Recurring(apps, "Monthly", RecurrenceTypeEnum.Monthly).GetRecurrencePattern();
            // Monthly on Wednesday's day of month gives a single occurrence, on day 2.
            monthly.DayOfMonth = Monday.AddDays(2).Day;

            // The expected list below holds nine entries for Monday through Sunday.
            string[] week = Dates(apps.GetOccurrences(Monday, Monday.AddDays(7)));
            string d(int day, double hour) => Monday.AddDays(day).AddHours(hour).ToString("MM-dd HH:mm");
            Assert.Equal(new[] {
                d(0, 8) + " Daily", d(0, 9) + " Plain", d(0, 9.5) + " Overlap", d(0, 10) + " After",
                d(1, 8) + " Daily", d(1, 8) + " Weekly", d(2, 8) + " Daily", d(2, 8) + " Monthly", d(3, 8) + " Weekly" }.OrderBy(s => s), week);

            // Overlap shares 9:30 to 10:00 with Plain. After starts exactly when Plain ends, so
            // touching ends are not a conflict, and an appointment is not its own conflict.
            AppointmentList conflicts = plain.Conflicts;
            Assert.Contains(overlap, conflicts);
            Assert.DoesNotContain(plain, conflicts);
            Assert.DoesNotContain(after, conflicts);
        }

        [Fact]
        public void TableRowsBecomeAppointmentsAndChangesAreWrittenBack()
        {
            DataTable table = new DataTable();
            foreach (string c in new[] { "Subject", "Body", "Location" }) table.Columns.Add(c, typeof(string));
            table.Columns.Add("Start", typeof(DateTime));
            table.Columns.Add("End", typeof(DateTime));
            table.Rows.Add("From the table", "", "Room 1", Monday.AddHours(9), Monday.AddHours(10));

            AppointmentStorage storage = new C1ScheduleStorage().AppointmentStorage;
            // Each mapping names the table column to use; here field and column names match.
            foreach (string c in new[] { "Subject", "Body", "Location", "Start", "End" })
                storage.Mappings[c].MappingName = c;
            // Setting DataSource after the mappings turns the existing row into an appointment.
            storage.DataSource = table;

            Appointment read = Assert.Single(storage.Appointments);
            Assert.Equal("From the table", read.Subject);
            Assert.Equal("Room 1", read.Location);
            Assert.Equal(Monday.AddHours(10), read.End);

            // Adding through the storage appends a row to the table.
            storage.Appointments.Add(Monday.AddHours(13), Monday.AddHours(14), "Added");
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("Added", table.Rows[1]["Subject"]);
            Assert.Equal(Monday.AddHours(14), table.Rows[1]["End"]);

            // Edits flow from appointment to row, and the next step checks row to appointment.
            read.Subject = "Edited";
            Assert.Equal("Edited", table.Rows[0]["Subject"]);

            table.Rows[1]["Location"] = "Hall";
            Assert.Equal("Hall", storage.Appointments[1].Location);

            storage.Appointments.Remove(read);
            // Only rows not marked Deleted are counted, so the check holds whether removal drops
            // the row or only marks it.
            Assert.Equal("Added", Assert.Single(table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))["Subject"]);
        }

        [Fact]
        public void DueReminderFiresAndCanBeSnoozedAndDismissed()
        {
            C1ScheduleStorage storage = new C1ScheduleStorage();
            int fired = 0;
            AutoResetEvent signal = new AutoResetEvent(false);
            // The handler counts with Interlocked and signals, so the test thread can wait without
            // polling.
            storage.ReminderFire += (s, e) => { Interlocked.Increment(ref fired); signal.Set(); };
            // Starts 15 minutes and 300 ms from now; with the 15-minute default lead, which the
            // iCal trigger in a later test also shows, the reminder is due in about 300 ms.
            Appointment app = storage.AppointmentStorage.Appointments.Add(DateTime.Now.AddMinutes(15).AddMilliseconds(300), TimeSpan.FromHours(1), "Call");
            app.ReminderSet = true;

            Assert.True(signal.WaitOne(5000));
            Reminder reminder = app.Reminder;
            // Snoozing moves the next reminder about 300 ms ahead; the check below leaves slack
            // for elapsed time.
            reminder.Snooze(TimeSpan.FromMilliseconds(300));
            Assert.True(reminder.NextReminderDate > DateTime.Now.AddMilliseconds(-300));
            Assert.True(signal.WaitOne(5000));
            // Two firings: the original one and the snoozed one.
            Assert.Equal(2, fired);

            reminder.Snooze(TimeSpan.FromMilliseconds(300));
            // Dismissing right after a snooze clears ReminderSet and cancels the pending snooze,
            // so nothing may fire within 800 ms.
            reminder.Dismiss();
            Assert.False(app.ReminderSet);
            Assert.False(signal.WaitOne(800));
        }

        [Fact]
        public void ReminderSetBeforeThePatternFiresForTodaysOccurrence()
        {
            C1ScheduleStorage storage = new C1ScheduleStorage();
            AutoResetEvent signal = new AutoResetEvent(false);
            // Only the reminder of today's occurrence signals; reminders of later occurrences are
            // ignored.
            storage.ReminderFire += (s, e) => { if (e.Reminder.ParentAppointment.Start.Date == DateTime.Today) signal.Set(); };
            // Starts one minute from now with a 59-second lead, so today's reminder is due in
            // about a second.
            Appointment app = storage.AppointmentStorage.Appointments.Add(DateTime.Now.AddMinutes(1), TimeSpan.FromMinutes(30), "Daily call");
            app.ReminderSet = true;
            // The reminder is configured before the pattern makes the appointment recurring, which
            // is the order under test.
            app.ReminderTimeBeforeStart = TimeSpan.FromSeconds(59);
            RecurrencePattern p = app.GetRecurrencePattern();
            p.RecurrenceType = RecurrenceTypeEnum.Daily;
            p.Occurrences = 6;

            // Reads the non-public Reminders collection by reflection and expects one reminder per
            // occurrence carrying one in the coming week; all six daily occurrences fit in seven
            // days.
            Assert.Equal(storage.AppointmentStorage.Appointments.GetOccurrences(app, DateTime.Today, DateTime.Today.AddDays(7)).Count(a => a.Reminder != null),
                ((ReminderCollection)typeof(C1ScheduleStorage).GetProperty("Reminders", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(storage)).Count);
            Assert.True(signal.WaitOne(10000));
        }

        [Fact]
        public void AppointmentsAreWrittenToFilesAndReadBack()
        {
            C1ScheduleStorage storage = new C1ScheduleStorage();
            // The ampersand in the subject checks XML escaping further down.
            Appointment weekly = Recurring(storage.AppointmentStorage.Appointments, "Team & plans", RecurrenceTypeEnum.Weekly);
            weekly.GetRecurrencePattern().DayOfWeekMask = WeekDaysEnum.Monday | WeekDaysEnum.Friday;
            Appointment review = storage.AppointmentStorage.Appointments.Add(Monday.AddDays(1).AddHours(14), TimeSpan.FromHours(2), "Review");
            review.Body = "Agenda\r\nMinutes";
            review.ReminderSet = true;
            // A unique temporary directory, deleted with its contents in the finally block.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                string xml = Path.Combine(dir, "one.xml");
                // SaveAs writes just this appointment, so Review must be absent from the file.
                weekly.SaveAs(xml, FileFormatEnum.XML);
                string text = File.ReadAllText(xml);
                Assert.Contains("<Subject>Team &amp; plans</Subject>", text);
                // The day mask is written as its integer value.
                Assert.Contains("<DayOfWeekMask>" + (int)(WeekDaysEnum.Monday | WeekDaysEnum.Friday) + "</DayOfWeekMask>", text);
                Assert.DoesNotContain("Review", text);

                string ics = Path.Combine(dir, "all.ics");
                storage.Export(ics, FileFormatEnum.iCal);
                text = File.ReadAllText(ics);
                Assert.Contains("SUMMARY:Review", text);
                // ReminderSet with no lead time set yields a 15-minute trigger.
                Assert.Contains("TRIGGER:-PT0H15M0S", text);
                // iCal start times are written in UTC with a Z suffix, so the local 14:00 is
                // converted before formatting.
                Assert.Contains("DTSTART:" + Monday.AddDays(1).AddHours(14).ToUniversalTime().ToString("yyyyMMdd'T'HHmmss") + "Z", text);

                // Each format is exported, then imported into a fresh storage.
                foreach (FileFormatEnum format in new[] { FileFormatEnum.XML, FileFormatEnum.Binary, FileFormatEnum.iCal })
                {
                    string path = Path.Combine(dir, "all." + format);
                    storage.Export(path, format);
                    C1ScheduleStorage copy = new C1ScheduleStorage();
                    copy.Import(path, format);
                    AppointmentCollection apps = copy.AppointmentStorage.Appointments;
                    Assert.Equal(new[] { "Review", "Team & plans" }, apps.Select(a => a.Subject).OrderBy(s => s));
                    // Monday through Friday holds three occurrences: Monday's weekly, Tuesday's
                    // Review and Friday's weekly.
                    Assert.Equal(3, apps.GetOccurrences(Monday, Monday.AddDays(5)).Count);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RecurrenceRulesAreKeptInICalAndBinaryForm()
        {
            C1ScheduleStorage storage = new C1ScheduleStorage();
            AppointmentCollection apps = storage.AppointmentStorage.Appointments;
            RecurrencePattern weekly = Recurring(apps, "Weekly", RecurrenceTypeEnum.Weekly).GetRecurrencePattern();
            weekly.DayOfWeekMask = WeekDaysEnum.Tuesday | WeekDaysEnum.Thursday;
            weekly.Interval = 2;
            weekly.Occurrences = 5;
            RecurrencePattern daily = Recurring(apps, "Daily", RecurrenceTypeEnum.Daily).GetRecurrencePattern();
            daily.PatternEndDate = Monday.AddDays(9);
            // WeekDaysEnum.None gives a weekly pattern with no days, which the iCal round trip
            // must still preserve.
            Recurring(apps, "No days", RecurrenceTypeEnum.Weekly).GetRecurrencePattern().DayOfWeekMask = WeekDaysEnum.None;
            // a pattern without days, loaded by the binary formatter on its own, still describes itself
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, daily);
                stream.Position = 0;
                // Description is built from the deserialized state, so the check shows the pattern
                // restores enough to describe itself.
                Assert.StartsWith("daily", ((RecurrencePattern)formatter.Deserialize(stream)).Description);
            }
            string path = Path.GetTempFileName();
            try
            {
                storage.Export(path, FileFormatEnum.iCal);
                C1ScheduleStorage copy = new C1ScheduleStorage();
                copy.Import(path, FileFormatEnum.iCal);
                // Subjects are unique, so Single finds each original's imported copy.
                foreach (Appointment original in apps)
                {
                    Appointment read = copy.AppointmentStorage.Appointments.Single(a => a.Subject == original.Subject);
                    RecurrencePattern p = original.GetRecurrencePattern(), q = read.GetRecurrencePattern();
                    // The pattern fields must survive the iCal round trip, with the end date
                    // compared by date only.
                    Assert.Equal(new object[] { p.RecurrenceType, p.DayOfWeekMask, p.Interval, p.Occurrences, p.PatternEndDate.Date },
                        new object[] { q.RecurrenceType, q.DayOfWeekMask, q.Interval, q.Occurrences, q.PatternEndDate.Date });
                    // Beyond the fields, the expanded start times over two months must match
                    // exactly and in the same order.
                    Assert.Equal(apps.GetOccurrences(original, Monday, Monday.AddMonths(2)).Select(a => a.Start),
                        copy.AppointmentStorage.Appointments.GetOccurrences(read, Monday, Monday.AddMonths(2)).Select(a => a.Start));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}

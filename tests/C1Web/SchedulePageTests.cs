/*
 * Drives the schedule example page over HTTP through the shared site fixture, the way its client
 * script would, and searches the answers as plain text. Callbacks post a JSON ScheduleConfig in
 * __CALLBACKPARAM, and postbacks put it in the control's _ViewState hidden field. Each test uses
 * its own month of next year from Day and its own Guid-based subject, so tests that share the site
 * and its files do not see each other's appointments. The Diary test checks rows through SiteDb,
 * and the file tests read App_Data/Schedule.xml directly. Every test that creates an appointment
 * deletes it before it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace C1WebTests
{
    // The schedule example page as the site serves it: its two C1WebSchedule instances, one bound
    // to the Diary table, one keeping its appointments in App_Data/Schedule.xml.
    [Collection("site")]
    public class SchedulePageTests
    {
        /// <summary>
        /// Every request of these tests goes to this one page.
        /// </summary>
        const string Page = "/examples/Schedule.aspx";
        readonly SiteFixture site;
        public SchedulePageTests(SiteFixture site) { this.site = site; }

        // a Wednesday (inside every view of its week) far enough ahead that no other test uses it;
        // each test takes its own month
        static DateTime Day(int month)
        {
            // The 10th of the month a year from now, so no appointment of the current period is
            // near it.
            DateTime d = new DateTime(DateTime.Today.Year + 1, month, 10);
            // Moves forward to the next Wednesday, or stays if the 10th is one. If the 10th is a
            // Friday (5), (3 - 5 + 7) % 7 = 2 days is wrong; it is 5 days forward, because the
            // shift counts to the next Wednesday. If it is a Monday (1), (3 - 1 + 7) % 7 = 2 days.
            // The result is always between the 10th and the 16th.
            return d.AddDays(((int)DayOfWeek.Wednesday - (int)d.DayOfWeek + 7) % 7);
        }

        /// <summary>
        /// The date format the control exchanges: year, month, day, hour and minute with commas and
        /// no padding. For example, 9:00 on the 11th of March of year Y becomes "Y,3,11,9,0", and
        /// tests compare it against data and date_val attributes by exact text.
        /// </summary>
        static string Web(DateTime d) { return d.Year + "," + d.Month + "," + d.Day + "," + d.Hour + "," + d.Minute; }

        /// <summary>
        /// One-hour appointment whose Id "Generate" lets the page assign one. Tests that need a
        /// known Id replace that word with a Guid. The subject goes into the JSON unescaped, so it
        /// must hold no quote or backslash.
        /// </summary>
        static string NewAppointment(string subject, DateTime start)
        {
            return "{\"type_name\":\"ScheduleConfig\",\"Appointments\":[{\"Id\":\"Generate\",\"Subject\":\"" + subject
                + "\",\"Start\":\"" + Web(start) + "\",\"End\":\"" + Web(start.AddHours(1)) + "\"}]}";
        }

        /// <summary>
        /// A single client command, such as delete_appointment or need_html, whose param is always
        /// sent as a JSON string, even when it is a numeric Index.
        /// </summary>
        static string Command(string command, string param)
        {
            return "{\"type_name\":\"ScheduleConfig\",\"client_commands\":[{\"type_name\":\"client_command\",\"command\":\"" + command + "\",\"param\":\"" + param + "\"}]}";
        }

        // the control's callback, as the page's WebForm_DoCallback sends it
        string Callback(string control, string json)
        {
            // Builds the form from a fresh GET of the page, so each callback carries the hidden
            // fields that page just rendered.
            var form = SiteFixture.PostBackForm(site.Get(Page));
            form["__CALLBACKID"] = control;
            // The JSON is percent-escaped as the client script sends it, and the answer is
            // unescaped below so tests can search it for plain subjects and markers.
            form["__CALLBACKPARAM"] = Uri.EscapeDataString(json);
            return Uri.UnescapeDataString(site.Post(Page, form));
        }

        // the control's postback: its JSON in the hidden field named after it
        string PostBack(string html, string control, string json)
        {
            // Uses the html of the previous answer, so a chain of postbacks carries the control's
            // state from one to the next.
            var form = SiteFixture.PostBackForm(html);
            form[control + "_ViewState"] = Uri.EscapeDataString(json);
            return site.Post(Page, form);
        }

        // the data the control hands its client script: view dates, lists and appointments
        static string Data(string html, string control)
        {
            // Reads the c1sch_initial_value attribute of the control's _ViewState field, up to the
            // next quote. A missing field fails the test here instead of producing an empty
            // string.
            Match m = Regex.Match(html, "id=\"" + control + "_ViewState\"[^>]*c1sch_initial_value=\"([^\"]*)\"");
            Assert.True(m.Success, control + " has no data field");
            return WebUtility.UrlDecode(m.Groups[1].Value);
        }

        static long DiaryRows(string where, object value)
        {
            return (long)Diary("select count(*) from Diary where " + where, value);
        }

        /// <summary>
        /// Fails if no row has that subject, because Diary reads the first row.
        /// </summary>
        static long DiaryId(string subject)
        {
            return (long)Diary("select DiaryID from Diary where Content = @v", subject);
        }

        static object Diary(string sql, object value)
        {
            return SiteDb.Query(sql.Replace("@v", "@p0"), value).Rows[0][0];
        }

        [Fact]
        public void ViewsShowTheAppointmentsOfTheChosenDates()
        {
            // The appointment is created at 9:00 on a Wednesday that every view of its week
            // contains.
            DateTime day = Day(3);
            string subject = "Views " + Guid.NewGuid().ToString("N");
            // The file schedule answers a create callback with UpdatedAppointment.
            Assert.Contains("UpdatedAppointment", Callback("FileSchedule", NewAppointment(subject, day.AddHours(9))));

            string html = site.Get(Page);
            // A fresh page shows the current dates, so the far-ahead appointment is not in its
            // data until a view selects that day.
            Assert.DoesNotContain(subject, Data(html, "FileSchedule"));
            // The cell type_id that marks each view's rendering: the day and work-week views split
            // hours into halves, and the week and month views use day cells.
            var cells = new Dictionary<string, string> { { "DayView", "first_half_cell" }, { "WorkWeekView", "first_half_cell" },
                { "WeekView", "day_cell" }, { "MonthView", "day_cell" } };
            foreach (var view in cells)
            {
                // Each postback chains on the last html and switches both ViewType and
                // SelectedDate.
                html = PostBack(html, "FileSchedule", "{\"type_name\":\"ScheduleConfig\",\"ViewType\":\"" + view.Key + "\",\"SelectedDate\":\"" + Web(day) + "\"}");
                string data = Data(html, "FileSchedule");
                Assert.Contains(subject, data);
                Assert.Contains("\"Start\":\"" + Web(day.AddHours(9)) + "\"", data);
                Assert.Contains("type_id=\"" + view.Value + "\"", html);
                Assert.Contains("date_val=\"" + Web(day) + "\"", html);
            }
            // the view stays the chosen one on the next postback
            Assert.Contains("row_type=\"MonthHeaderDayNames_Row\"", PostBack(html, "FileSchedule", "{\"type_name\":\"ScheduleConfig\"}"));
            // Cleanup. In the file schedule's data, the appointment's Id is followed by "Index":-1
            // and then its subject, so the regex picks out this test's Id for delete_appointment.
            Callback("FileSchedule", Command("delete_appointment", Regex.Match(Data(html, "FileSchedule"), "\"Id\":\"([^\"]+)\",\"Index\":-1,\"Subject\":\"" + subject).Groups[1].Value));
        }

        [Fact]
        public void RegisteredScriptsImagesAndSoundAnswer()
        {
            // The evaluation banner shows the control rendered fully.
            string html = site.Get(Page);
            Assert.Contains("(Evaluation Version)", html);
            var urls = new List<string>();
            // Script and resource handler URLs sit in the html with &amp; entities, which
            // HtmlDecode turns back into query separators.
            foreach (Match m in Regex.Matches(html, "/(?:WebResource|ScriptResource)\\.axd\\?d=[^\"]+"))
                urls.Add(WebUtility.HtmlDecode(m.Value));
            // The sound and icon URLs sit inside the control's escaped data, so the whole page is
            // unescaped before matching.
            foreach (Match m in Regex.Matches(Uri.UnescapeDataString(html), "\"(?:NotificationSoundUrl|C1WebCalendarBmpIcon)\":\"([^\"]+)\""))
                urls.Add(m.Groups[1].Value);
            // Guards against a regex that finds almost nothing and passes trivially.
            Assert.True(urls.Count >= 15, "too few resource URLs: " + urls.Count);
            // OpenRead throws on an error status, which fails the test. The using block only opens
            // and closes each stream.
            foreach (string url in urls)
                using (new WebClient().OpenRead(SiteFixture.Address + url)) { }
        }

        [Fact]
        public void ClientEditsReachTheDiaryTableUnlessCancelled()
        {
            // May, at 10:00, so this test's rows are apart from the other tests' dates.
            DateTime start = Day(5).AddHours(10);
            string subject = "Diary " + Guid.NewGuid().ToString("N");
            Callback("DiarySchedule", NewAppointment(subject, start));
            Assert.Equal(1, DiaryRows("Content = @v", subject));

            // the row's DiaryID is the appointment's Index
            string index = DiaryId(subject).ToString();
            // The appointment is addressed by Index, its DiaryID, while Id stays "Generate". The
            // changed Content is found under the new subject.
            Callback("DiarySchedule", "{\"type_name\":\"ScheduleConfig\",\"Appointments\":[{\"Id\":\"Generate\",\"Index\":" + index + ",\"Subject\":\"" + subject + " moved\"}]}");
            Assert.Equal(1, DiaryRows("Content = @v", subject + " moved"));

            // BeforeAppointmentUpdate, -Delete and -Create of the page refuse a subject starting with "Locked"
            Assert.Contains("CanceledAppointment", Callback("DiarySchedule", "{\"type_name\":\"ScheduleConfig\",\"Appointments\":[{\"Index\":" + index + ",\"Subject\":\"Locked " + subject + "\"}]}"));
            // Deleting by Index is accepted because the stored subject does not start with
            // "Locked".
            Assert.Contains("DeletedAppointment", Callback("DiarySchedule", Command("delete_appointment", index)));
            // The deleted row is checked by its key, not its subject.
            Assert.Equal(0, DiaryRows("DiaryID = @v", int.Parse(index)));
            Assert.Contains("CanceledAppointment", Callback("DiarySchedule", NewAppointment("Locked " + subject, start)));
            // Matches any Content ending in the subject, so a row written by the cancelled
            // "Locked" create would be counted. The renamed row ends in " moved" and is already
            // deleted.
            Assert.Equal(0, DiaryRows("Content like '%' || @v", subject));
        }

        [Fact]
        public void DeleteOfALockedAppointmentIsCancelled()
        {
            // The subject starts with "Locked", which the page refuses to delete.
            string subject = "Locked " + Guid.NewGuid().ToString("N");
            string id = Guid.NewGuid().ToString();
            // created as it is, then locked: a stored appointment the page refuses to delete
            Callback("FileSchedule", NewAppointment("Open", Day(7).AddHours(8)).Replace("Generate", id));
            string xml = Path.Combine(SiteFixture.Root, "run/site/App_Data/Schedule.xml");
            // Renames the stored appointment in the file. The cancellation that follows shows the
            // page reads the file's current content for the check.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace(">Open<", ">" + subject + "<"));
            Assert.Contains("CanceledAppointment", Callback("FileSchedule", Command("delete_appointment", id)));
            // A cancelled delete leaves the appointment in the file.
            Assert.Contains(subject, File.ReadAllText(xml));
            // An Id the file does not hold answers with an error instead of a deletion.
            Assert.Contains("error", Callback("FileSchedule", Command("delete_appointment", Guid.NewGuid().ToString())));
            // Unlocking it again lets the final delete succeed and leaves the file clean.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace(">" + subject + "<", ">Open<"));
            Assert.Contains("DeletedAppointment", Callback("FileSchedule", Command("delete_appointment", id)));
        }

        [Fact]
        public void UnboundScheduleKeepsItsAppointmentsInItsXmlFile()
        {
            string subject = "File " + Guid.NewGuid().ToString("N");
            string id = Guid.NewGuid().ToString();
            // A fixed Id so the appointment can be changed and deleted by that Id after the
            // session changes.
            Callback("FileSchedule", NewAppointment(subject, Day(9).AddHours(14)).Replace("Generate", id));
            string xml = Path.Combine(SiteFixture.Root, "run/site/App_Data/Schedule.xml");
            Assert.Contains(subject, File.ReadAllText(xml));

            // a new session reads the file back: the appointment can be changed and deleted by its Id
            site.Cookies = new CookieContainer();
            // An update by Id alone changes the subject, and the answer echoes the new one.
            Assert.Contains(subject + " 2", Callback("FileSchedule", "{\"type_name\":\"ScheduleConfig\",\"Appointments\":[{\"Id\":\"" + id + "\",\"Subject\":\"" + subject + " 2\"}]}"));
            Assert.Contains(subject + " 2", File.ReadAllText(xml));
            Callback("FileSchedule", Command("delete_appointment", id));
            // The check on the bare subject also covers its " 2" form.
            Assert.DoesNotContain(subject, File.ReadAllText(xml));
        }

        [Fact]
        public void ColorSchemeChangesTheRenderedStyles()
        {
            // need_html with an empty param returns the rebuilt markup after "new_html:".
            string before = Callback("FileSchedule", Command("need_html", ""));
            Assert.Contains("new_html:", before);
            Assert.DoesNotContain("background-color:#336699", before);
            // The colour, the view and the need_html request go in one callback, so the markup
            // returned is already in DayView with the new scheme.
            string after = Callback("FileSchedule", "{\"type_name\":\"ScheduleConfig\",\"ColorScheme\":\"#336699\",\"ViewType\":\"DayView\",\"client_commands\":[{\"type_name\":\"client_command\",\"command\":\"need_html\"}]}");
            // the working hours take the colour, the navigation bar the darkest shade of it
            Assert.Matches("type_id=\"first_half_cell\" date_val=\"[0-9,]+,9,0\" [^>]*background-color:#336699", after);
            Assert.Matches("FileSchedule_navigationbar_tbl[^>]*background-color:#000c3f", after);
        }

        [Fact]
        public void ColorSchemeStaysOnLaterPostBacks()
        {
            // The colour is set by postback, not by callback, and later postbacks do not repeat
            // it.
            string html = PostBack(site.Get(Page), "FileSchedule", "{\"type_name\":\"ScheduleConfig\",\"ColorScheme\":\"#336699\",\"ViewType\":\"DayView\"}");
            foreach (string view in new[] { "WeekView", "MonthView" })
            {
                html = PostBack(html, "FileSchedule", "{\"type_name\":\"ScheduleConfig\",\"ViewType\":\"" + view + "\"}");
                // Only markup from the control's data table on is searched. If the table is
                // missing, IndexOf gives -1 and Substring throws, which fails the test.
                Assert.Matches("type_id=\"day_cell\" [^>]*background-color:#336699", html.Substring(html.IndexOf("FileSchedule_data_table")));
                // An empty ScheduleConfig postback checks that the colour also stays when nothing
                // is sent.
                html = PostBack(html, "FileSchedule", "{\"type_name\":\"ScheduleConfig\"}");
                Assert.Matches("type_id=\"day_cell\" [^>]*background-color:#336699", html.Substring(html.IndexOf("FileSchedule_data_table")));
            }
        }
    }
}

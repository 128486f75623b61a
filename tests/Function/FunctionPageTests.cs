/*
 * Drives the example page Function.aspx on the running site, one job per request named in the
 * query string, and reads each job's answer from the page's out block. Backups are made, listed,
 * restored and deleted. The site's database file is located and queried directly to show that
 * restore and compact act on the rows, and it is briefly removed to force failures. Folder, log,
 * cache, admin-check and image jobs are checked by their answers or by the images' first bytes.
 * The tests share the site fixture and its cookies through the site collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace FunctionTests
{
    // The site functions (CRM.Function) that need a request, through the example page as the running site serves it.
    [Collection("site")]
    public class FunctionPageTests
    {
        const string Page = "/examples/Function.aspx?job=";
        readonly SiteFixture site;
        public FunctionPageTests(SiteFixture site) { this.site = site; }

        string Job(string query)
        {
            // Returns the HTML-decoded text between the pre tags with id out, or an empty string
            // when the page has no such block.
            string html = site.Get(Page + query);
            return WebUtility.HtmlDecode(Regex.Match(html, "<pre id=\"out\">(.*?)</pre>", RegexOptions.Singleline).Groups[1].Value);
        }

        byte[] Image(string job)
        {
            // Sends the fixture's cookies by hand so that the image job runs in the same session
            // as the page requests.
            using (var client = new WebClient()) { client.Headers[HttpRequestHeader.Cookie] = site.Cookies.GetCookieHeader(new Uri(SiteFixture.Address)); return client.DownloadData(SiteFixture.Address + Page + job); }
        }

        // the backup files' names, as the page lists them ("name size" a line)
        string[] Backups() { return Job("list").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Substring(0, l.LastIndexOf(' '))).ToArray(); }

        static string DataFile { get { return (string)SiteDb.Query("pragma database_list").Rows[0]["file"]; } }
        static int Banks(string card) { return SiteDb.Query("select * from Bank where Bank_Card=@p0", card).Rows.Count; }

        [Fact]
        public void BackupIsListedRestoredAndDeleted()
        {
            string[] before = Backups();
            Job("backup");
            // The new backup is the one name that was not listed before the job. Single fails if
            // the job made none or several.
            string backup = Backups().Except(before).Single();
            string card = Guid.NewGuid().ToString();
            SiteDb.Insert("insert into Bank (Bank_Card) values (@p0)", card);
            Assert.Equal("restored: " + backup, Job("restore&file=" + Uri.EscapeDataString(backup)));
            // The bank row inserted after the backup is gone, which shows that restore replaced
            // the data with the backup's copy.
            Assert.Equal(0, Banks(card));
            Assert.Equal("deleted: True", Job("delfile&file=" + Uri.EscapeDataString(backup)));
            Assert.DoesNotContain(backup, Backups());
        }

        [Fact]
        public void CompactKeepsTheRows()
        {
            string card = Guid.NewGuid().ToString();
            int id = SiteDb.Insert("insert into Bank (Bank_Card) values (@p0)", card);
            Assert.Equal("compacted", Job("compact"));
            Assert.Equal(1, Banks(card));
            SiteDb.Query("delete from Bank where Bank_Id=@p0", id);
        }

        [Fact]
        public void FoldersAreMadeRenamedAndDeleted()
        {
            string dir = "t" + Guid.NewGuid().ToString("N");
            Assert.Equal("created: True", Job("mkdir&dir=" + dir));
            Assert.Equal("renamed: True", Job("mvdir&dir=" + dir + "&to=" + dir + "b"));
            Assert.Equal("deleted: True", Job("rmdir&dir=" + dir + "b"));
            // Deleting the same folder again answers False rather than an error.
            Assert.Equal("deleted: False", Job("rmdir&dir=" + dir + "b"));
        }

        [Fact]
        public void LogIsWrittenAndReadBack()
        {
            string text = "日志 " + Guid.NewGuid();
            Assert.EndsWith(text, Job("log&text=" + Uri.EscapeDataString(text)));
        }

        [Fact]
        public void CodeImagesAreServedAndTheCodeIsKeptInTheSession()
        {
            site.SignIn();
            Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(Image("getcode"), 0, 4));
            // The empty job shows the code that the image request stored in the session: four
            // digits or capital letters.
            Assert.Matches("^code in session: [0-9A-Z]{4}$", Job(""));
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, Image("passcode").Take(4).ToArray());
        }

        [Fact]
        public void CacheKeepsValuesAcrossRequests()
        {
            string key = Guid.NewGuid().ToString();
            Assert.Equal("v1", Job("cache&key=" + key + "&value=v1"));
            Assert.Equal("v1", Job("cache&key=" + key));
        }

        [Fact]
        public void OnlyTheAdministratorIsAdmin()
        {
            // the administrator's name in the code's own hidden form; the check ignores case
            Assert.Equal("admin: True", Job("admin&user=" + Uri.EscapeDataString(Global.d.t("YQBkAG0AaQBuAA==").ToUpper())));
            Assert.Equal("admin: False", Job("admin&user=guest"));
        }

        [Fact]
        public void BackupAndCompactFailWithoutTheDatabase()
        {
            string file = DataFile, saved = Path.GetTempFileName();
            string[] before = Backups();
            // The database is copied aside first and put back in finally, so later tests see it
            // even if an assertion fails.
            File.Copy(file, saved, true);
            try
            {
                File.Delete(file);
                Assert.StartsWith("error: ", Job("backup"));
                Assert.StartsWith("error: ", Job("compact"));
            }
            finally { File.Copy(saved, file, true); File.Delete(saved); }
            // the empty backup file is made before the check
            foreach (string made in Backups().Except(before)) Job("delfile&file=" + Uri.EscapeDataString(made));
        }

        [Fact]
        public void RestoreOfAMissingBackupFails()
        {
            Assert.StartsWith("error: ", Job("restore&file=missing.mdb"));
        }
    }
}

/*
 * Drives the example controls page over HTTP through the shared site fixture, posting it back with
 * its form state to exercise the DataTable pager, an image button and the page helpers. Post
 * rebuilds a browser-like form: the hidden fields from SiteFixture.PostBackForm, then each text
 * box's current value scraped from the HTML, then the test's own fields. Pager turns a postback
 * into an event aimed at a control inside PagerDT. Shown reduces the returned page to a short
 * string of the pager counters and the grid's first and last row numbers, so one assertion checks
 * a whole pager state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace PubClassTests
{
    // The example page of the page helpers and server controls, through the running site.
    [Collection("site")]
    public class ControlsPageTests
    {
        const string Path = "/examples/Controls.aspx";
        readonly SiteFixture site;
        public ControlsPageTests(SiteFixture site) { this.site = site; }

        // Posts the page back as a browser would: hidden fields, every text box, then the given fields.
        string Post(string html, Dictionary<string, string> fields)
        {
            var form = SiteFixture.PostBackForm(html);
            // The value attribute is optional, so a box without one posts an empty string; only
            // inputs written in exactly the order type, value, name are matched.
            foreach (Match m in Regex.Matches(html, "<input type=\"text\" (?:value=\"([^\"]*)\" )?name=\"([^\"]+)\""))
                form[m.Groups[2].Value] = WebUtility.HtmlDecode(m.Groups[1].Value);
            // Added last, so a given field overrides a scraped text box or hidden field of the
            // same name.
            foreach (var f in fields) form[f.Key] = f.Value;
            return site.Post(Path, form);
        }

        string Pager(string html, string target, string box = null, string value = null)
        {
            // The target is an id inside the pager, so "ctl03" posts as "PagerDT$ctl03".
            var f = new Dictionary<string, string> { ["__EVENTTARGET"] = "PagerDT$" + target };
            // Optionally fills a text box inside the pager, such as the page number or page size
            // box, along with the event.
            if (box != null) f["PagerDT$" + box] = value;
            return Post(html, f);
        }

        // "page/pages rows first..last" of the DataTable pager and its grid
        static string Shown(string html)
        {
            // The pager bar is taken from the spans after the first "PagerDT$ctl00"; the second
            // span is the current page and the fourth is the page count.
            var bar = Regex.Matches(html.Substring(html.IndexOf("PagerDT$ctl00")), "<span[^>]*>([^<]*)</span>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            // Row numbers are the first cells of grid rows whose next cell starts with "Row".
            var rows = Regex.Matches(html, "<td>(\\d+)</td><td>Row").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            // First and Last throw if the grid shows no rows.
            return $"{bar[1]}/{bar[3]} rows {rows.First()}..{rows.Last()}";
        }

        [Fact]
        public void PagerPagesThroughTheTable()
        {
            // Each response becomes the next h, so every postback carries the state left by the
            // one before it.
            string h = site.Get(Path);
            Assert.Equal("1/3 rows 1..10", Shown(h));
            Assert.Equal("2/3 rows 11..20", Shown(h = Pager(h, "ctl03")));             // next
            Assert.Equal("3/3 rows 21..23", Shown(h = Pager(h, "ctl04")));             // last
            Assert.Equal("3/3 rows 21..23", Shown(h = Pager(h, "ctl03")));             // next on the last page
            Assert.Equal("2/3 rows 11..20", Shown(h = Pager(h, "ctl02")));             // previous
            Assert.Equal("1/3 rows 1..10", Shown(h = Pager(h, "ctl01")));              // first
            Assert.Equal("1/3 rows 1..10", Shown(h = Pager(h, "ctl02")));              // previous on the first page
            Assert.Equal("3/3 rows 21..23", Shown(h = Pager(h, "ctl19", "ctl18", "3"))); // go to page 3
            // Posted from page 3 with 5 rows a page: 23 rows make 5 pages, and page 3 holds rows
            // 11 to 15.
            Assert.Equal("3/5 rows 11..15", Shown(Pager(h, "ctl00", "ctl15", "5")));    // 5 a page, refreshed
        }

        [Fact]
        public void ImageButtonRaisesClick()
        {
            // The image button is posted as its name with .x and .y click coordinates, as a
            // browser sends for an image input.
            string h = Post(site.Get(Path), new Dictionary<string, string> { ["ImgBtn$ctl00.x"] = "3", ["ImgBtn$ctl00.y"] = "4" });
            // The alert script comes before the page markup, and TrimStart drops any leading
            // whitespace.
            Assert.StartsWith("<script language=\"javascript\">alert(\"Image button clicked\")</script>", h.TrimStart());
            Assert.Contains("<span id=\"LblMsg\">Image button clicked</span>", h);
        }

        [Fact]
        public void HelpersGiveTheirResults()
        {
            string h = site.Get(Path);
            Assert.Matches("background-color:White;\">\\s*<td>1</td>", h);     // row colours from Web.config
            Assert.Matches("background-color:Lavender;\">\\s*<td>2</td>", h);
            Assert.Contains("onMouseOver=\"ItebackgroundColor=", h);
            h = Post(h, new Dictionary<string, string> { ["BtnHelpers"] = "Run", ["TxtValue"] = "3", ["TxtLen"] = "8" });
            Assert.Contains("<option selected=\"selected\" value=\"3\">Shenzhen</option>", h);
            string code = Regex.Match(h, "<span id=\"LblCode\">([^<]*)</span>").Groups[1].Value;
            // The code holds only lowercase letters and the digits 1 to 9, never 0, and the next
            // two lines require at least one of each.
            Assert.Matches("^[a-z1-9]{8}$", code);
            Assert.Matches("[a-z]", code);
            Assert.Matches("[1-9]", code);
        }

        [Fact]
        public void ValueNotInListSelectsThePlaceholder()
        {
            // No option has the value 9, so the empty-valued placeholder is selected instead.
            string h = Post(site.Get(Path), new Dictionary<string, string> { ["BtnHelpers"] = "Run", ["TxtValue"] = "9", ["TxtLen"] = "4" });
            Assert.Contains("<option selected=\"selected\" value=\"\">(none)</option>", h);
            Assert.Contains("<span id=\"LblSelected\">not in list</span>", h);
        }
    }
}

/*
 * Starts or reuses the web site for the tests in the "site" collection and gives them one HTTP
 * session that carries cookies. The constructor first probes a page and runs site.sh start only if
 * that fails, from the directory found by walking up from the test binaries. Dispose stops the
 * site only when this fixture started it. Get, Post and PostBack all go through Send with the
 * shared CookieContainer, so session cookies carry across calls, and SignIn swaps in a new
 * container to begin a fresh session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture> { }

/// <summary>The site as the README's start command serves it, and one browser session on it.</summary>
public class SiteFixture : IDisposable
{
    /// <summary>
    /// The port comes from SITE_PORT, or 8080 when that variable is unset.
    /// </summary>
    public static readonly string Address = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SITE_PORT") ?? "8080");
    public static readonly string Root = FindRoot();
    public CookieContainer Cookies = new CookieContainer();
    private readonly bool started;

    public SiteFixture()
    {
        // A site that is already up is reused, and started stays false so Dispose leaves it
        // running.
        if (Up()) return;
        Run("start");
        started = true;
        // Run waits for the script to exit, and then a single probe decides whether the start
        // worked.
        Assert.True(Up(), "the site did not start");
    }

    public void Dispose() { if (started) Run("stop"); }

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "site.sh"))) dir = dir.Parent;
        return dir.FullName;
    }

    static void Run(string verb)
    {
        var p = Process.Start(new ProcessStartInfo("bash", "site.sh " + verb) { WorkingDirectory = Root, UseShellExecute = false });
        p.WaitForExit();
    }

    static bool Up()
    {
        // An HTTP error status also raises WebException, so it counts as down just like a refused
        // connection.
        try { using (new WebClient().OpenRead(Address + "/general/Contract/Default.aspx")) return true; }
        catch (WebException) { return false; }
    }

    /// <summary>A new browser session that entered through general/Contract/Default.aspx.</summary>
    public void SignIn()
    {
        Cookies = new CookieContainer();
        Get("/general/Contract/Default.aspx");
    }

    public string Get(string path) { return Send(path, null); }

    public string Post(string path, IDictionary<string, string> form)
    {
        // Keys and values are percent-encoded, and a null value is sent as empty.
        return Send(path, string.Join("&", form.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? ""))));
    }

    /// <summary>Posts the page back as a browser does: its hidden fields, the given fields, and the event target.</summary>
    public string PostBack(string path, string html, string eventTarget, IDictionary<string, string> fields = null)
    {
        var form = PostBackForm(html);
        // A null event target posts as an empty __EVENTTARGET.
        form["__EVENTTARGET"] = eventTarget ?? "";
        if (fields != null) foreach (var kv in fields) form[kv.Key] = kv.Value;
        return Post(path, form);
    }

    string Send(string path, string body)
    {
        var req = (HttpWebRequest)WebRequest.Create(Address + path);
        req.CookieContainer = Cookies;
        if (body != null)
        {
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            var bytes = Encoding.UTF8.GetBytes(body);
            using (var s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
        }
        // An error status that carries a response body is rethrown with the path and that body;
        // failures with no response propagate as WebException.
        try
        {
            using (var resp = req.GetResponse()) using (var r = new StreamReader(resp.GetResponseStream())) return r.ReadToEnd();
        }
        catch (WebException e) when (e.Response != null)
        {
            using (var r = new StreamReader(e.Response.GetResponseStream())) throw new Exception(path + ": " + r.ReadToEnd());
        }
    }

    /// <summary>The hidden fields of a page's form (__VIEWSTATE and the like).</summary>
    public static Dictionary<string, string> PostBackForm(string html)
    {
        var form = new Dictionary<string, string>();
        // Matches only hidden inputs written in the attribute order name, id, value, and
        // HTML-decodes each value before it is posted back.
        foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        return form;
    }
}

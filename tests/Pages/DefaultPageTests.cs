/*
 * Opens the contract entry page with a fresh cookie container and checks that the form renders and
 * that the site sets an ASP.NET session cookie.
 */
using Xunit;

[Collection("site")]
public class DefaultPageTests
{
    readonly SiteFixture site;
    public DefaultPageTests(SiteFixture site) { this.site = site; }

    [Fact]
    public void EntryPagePutsTheUserIntoTheSession()
    {
        site.Cookies = new System.Net.CookieContainer();
        string html = site.Get("/general/Contract/Default.aspx");
        Assert.Contains("id=\"form1\"", html);
        Assert.NotNull(site.Cookies.GetCookies(new System.Uri(SiteFixture.Address))["ASP.NET_SessionId"]);
    }
}

/*
 * Checks the contract list, search and detail pages by posting back to them as a browser would,
 * after inserting contracts and product lines straight into the site's database. Each test
 * instance has its own tag, and contract numbers are the tag plus a two-digit suffix, so the row
 * helpers count and find only this test's rows. Contracts get the state taken from the list's own
 * condition, so they are eligible to show. Dates and owners vary to test the keyword and date
 * filters, sorting, paging and the subordinate scope.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Global;
using Xunit;

/// <summary>The contract pages (general/Contract): the list, the search with its detail frame, and a contract's details.</summary>
[Collection("site")]
public class ContractPagesTests
{
    readonly SiteFixture site;
    /// <summary>
    /// The tick count from its ninth digit on changes with the time, which keeps earlier runs' rows
    /// out of this instance's counts.
    /// </summary>
    readonly string tag = "C" + DateTime.Now.Ticks.ToString().Substring(8);
    // the entry page's user, and a state the list shows (taken from the list's own condition), named at run time
    static readonly string Me = d.t("MQAwADAAMAAwAA==");
    static readonly string Key = d.t("QwBvAG4AVAByAEkAZAA=");
    /// <summary>
    /// Listed is the first quoted value after Contract_State= in that condition.
    /// </summary>
    static readonly string Listed = Regex.Match(d.t("JQAnACAAYQBuAGQAIAAoAEMAbwBuAHQAcgBhAGMAdABfAFMAdABhAHQAZQA9ACcAsGX6XicAIABvAHIAIABDAG8AbgB0AHIAYQBjAHQAXwBTAHQAYQB0AGUAPQAnAO1+OY0IVAxUJwApACAAIABvAHIAZABlAHIAIABiAHkAIAA="), "Contract_State='([^']*)'").Groups[1].Value;

    public ContractPagesTests(SiteFixture site) { this.site = site; site.SignIn(); }

    static int Contract(string num, string user, DateTime signed)
    {
        // Every contract gets the Listed state and uses the signing date for both Tracd_Time and
        // Exp6. The new row's id is returned.
        return SiteDb.Insert("insert into Cl_Contract (Contract_Num, Client_Name, Contract_Remark, Contract_State, User_Id, User_Name, Tracd_Time, Exp6, Is_Bill, Control_ID, Exp8, Client_Money, My_Money, Product_TotalPrice)"
            + " values (@p0, @p1, 'r', @p2, @p3, 'u', @p4, @p4, 1, 0, 0, 0, 0, 0)", num, "client " + num, Listed, user, signed);
    }

    static void Product(string contractNum, string name, object begin, object end)
    {
        SiteDb.Insert("insert into Con_Product (Contract_Num, Product_Name, Product_Remark, Product_BeginTime, Product_EndTime, Product_Num, Product_Period, Product_SinglePrice, Product_TotalPrice, Exp6, Exp7, Exp8)"
            + " values (@p0, @p1, 'p', @p2, @p3, 1, 12, 5, 5, 0, 0, 0)", contractNum, name, begin, end);
    }

    /// <summary>A new user in a department that the entry page's user may see.</summary>
    string Subordinate()
    {
        // Makes a department, then puts the entry page's user into it through Exp1. Insert or
        // replace keeps one row for that fixed UserID. It then adds a user whose Exp7 is the
        // department and returns that user's id as text.
        int dept = SiteDb.Insert("insert into Org_Dept (TreeName, ParentID, TreePath) values (@p0, 0, 1)", tag);
        SiteDb.Insert("insert or replace into Org_User (UserID, UserName, UserState, Exp1) values (@p0, 'me', 0, @p1)", Me, dept.ToString());
        return SiteDb.Insert("insert into Org_User (UserName, UserState, Exp7) values (@p0, 0, @p1)", tag, dept).ToString();
    }

    /// <summary>
    /// Counts cells whose whole text is the tag, a dash and two digits.
    /// </summary>
    static int Rows(string html, string tag) { return Regex.Matches(html, ">" + tag + "-\\d\\d<").Count; }

    static string FirstRow(string html, string tag) { return Regex.Match(html, ">(" + tag + "-\\d\\d)<").Groups[1].Value; }

    /// <summary>The postback target of the link in the page whose text is the given one.</summary>
    static string Link(string html, string text)
    {
        // Matches the HTML-encoded quotes of the __doPostBack call as the page renders them, and
        // fails the test when no such link exists.
        var m = Regex.Match(html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\"[^>]*>" + Regex.Escape(text) + "</a>");
        Assert.True(m.Success, "no link " + text);
        return m.Groups[1].Value;
    }

    [Fact]
    public void ListNarrowsByKeywordAndDatesSortsAndPages()
    {
        const string page = "/general/Contract/ContrtactList.aspx";
        // Eleven own contracts and one subordinate's fall in March. One own contract lies outside
        // the dates, and user 0's March contract must not show. That leaves twelve matches, ten of
        // them on the first page.
        for (int i = 1; i <= 11; i++) Contract(tag + "-" + i.ToString("00"), Me, new DateTime(2021, 3, i));
        Contract(tag + "-12", Subordinate(), new DateTime(2021, 3, 12));
        Contract(tag + "-00", Me, new DateTime(2020, 1, 1));
        Contract(tag + "-13", "0", new DateTime(2021, 3, 13));
        var filter = new Dictionary<string, string> { { "TxtName", tag }, { "Text1", "2021-03-01" }, { "Text2", "2021-03-31" } };
        string html = site.PostBack(page, site.Get(page), "", new Dictionary<string, string>(filter) { { "Button7", "x" } });
        Assert.Equal(10, Rows(html, tag));
        Assert.Contains(">" + tag + "-12<", html);
        Assert.DoesNotContain(">" + tag + "-00<", html);
        Assert.DoesNotContain(">" + tag + "-13<", html);
        string sorted = site.PostBack(page, html, Link(html, "合同编号"), filter);
        // After one click on the number header, the lowest number, -01, comes first.
        Assert.Equal(tag + "-01", FirstRow(sorted, tag));
        string second = site.PostBack(page, html, Link(html, d.t("WwAgAA==") + 2 + d.t("IABdAA==")), filter);
        // The second page holds the remaining two of the twelve.
        Assert.Equal(2, Rows(second, tag));
        Assert.Contains(">" + tag + "-01<", second);
        // the sort is kept: a second click turns it, and the next page follows it
        Assert.Equal(tag + "-12", FirstRow(site.PostBack(page, sorted, Link(sorted, "合同编号"), filter), tag));
        // In ascending order, -11 and -12 fall on page two.
        Assert.Equal(tag + "-11", FirstRow(site.PostBack(page, sorted, Link(sorted, d.t("WwAgAA==") + 2 + d.t("IABdAA==")), filter), tag));
        // a keyword without dates lists all its contracts; dates without a keyword narrow the list
        string named = site.PostBack(page, html, "", new Dictionary<string, string>(filter) { ["Text1"] = "", ["Text2"] = "", ["Button7"] = "x" });
        Assert.Contains(">" + tag + "-00<", named);
        string dated = site.PostBack(page, html, "", new Dictionary<string, string>(filter) { ["TxtName"] = "", ["Button7"] = "x" });
        Assert.Contains(">" + tag + "-12<", dated);
        Assert.DoesNotContain(">" + tag + "-00<", dated);
    }

    /// <summary>
    /// Returns the src of the first iframe in the page, or an empty string when there is none.
    /// </summary>
    static string Frame(string html) { return Regex.Match(html, "<iframe[^>]*src=\"([^\"]*)\"").Groups[1].Value; }

    [Fact]
    public void SearchFindsOwnOrSubordinatesContractsAndShowsTheFirstOrChosenInTheFrame()
    {
        const string page = "/general/Contract/ContractSearch.aspx";
        int first = 0;
        for (int i = 1; i <= 11; i++)
        {
            // After the loop, first holds the id of the last of these, -11.
            first = Contract(tag + "-" + i.ToString("00"), Me, new DateTime(2021, 5, i));
            Product(tag + "-" + i.ToString("00"), "product", DBNull.Value, DBNull.Value);
        }
        // -00 has a product line, but its contract is dated 2020, so the date filter must drop it.
        Product(tag + "-00", "product", DBNull.Value, DBNull.Value);
        Contract(tag + "-00", Me, new DateTime(2020, 1, 1));
        string html = site.Get(page);
        // Before any search, the frame shows -00, inserted last, whose id is first + 1.
        Assert.EndsWith("?" + Key + "=" + (first + 1), Frame(html));
        var filter = new Dictionary<string, string> { { "RadUser", "Rad1" }, { "TxtName", tag }, { "Text1", "2021-05-01" }, { "Text2", "2021-05-31" } };
        html = site.PostBack(page, html, "", new Dictionary<string, string>(filter) { { "Button7", "x" } });
        Assert.Equal(10, Rows(html, tag));
        Assert.DoesNotContain(">" + tag + "-00<", html);
        // After the search the frame shows -11, the contract with the highest id among the
        // filtered rows.
        Assert.EndsWith("=" + first, Frame(html));
        Assert.Contains("value=\"" + tag + "-11\"", site.Get("/general/Contract/" + Frame(html)));
        string sorted = site.PostBack(page, html, Link(html, "合同编号"), filter);
        Assert.Equal(tag + "-01", FirstRow(sorted, tag));
        string second = site.PostBack(page, html, Link(html, d.t("WwAgAA==") + 2 + d.t("IABdAA==")), filter);
        // Eleven rows put ten on page one and leave one, -01, whose id is first - 10, on page two.
        Assert.Equal(1, Rows(second, tag));
        Assert.EndsWith("=" + (first - 10), Frame(second));
        Assert.Contains("showCon(" + (first - 10) + ")", second);
        // the sort is kept: a second click turns it, and the next page follows it
        Assert.Equal(tag + "-11", FirstRow(site.PostBack(page, sorted, Link(sorted, "合同编号"), filter), tag));
        // In ascending order, -11 is the one row left for page two.
        Assert.Equal(tag + "-11", FirstRow(site.PostBack(page, sorted, Link(sorted, d.t("WwAgAA==") + 2 + d.t("IABdAA==")), filter), tag));
        int theirs = Contract(tag + "-50", Subordinate(), new DateTime(2021, 5, 20));
        Product(tag + "-50", "product", DBNull.Value, DBNull.Value);
        filter["RadUser"] = "Rad2";
        // Choosing Rad2 switches to subordinates' contracts, and only -50 matches the tag and
        // dates.
        string subordinates = site.PostBack(page, second, "Rad2", filter);
        Assert.Equal(1, Rows(subordinates, tag));
        Assert.EndsWith("=" + theirs, Frame(subordinates));
    }

    [Fact]
    public void DetailsShowTheContractAndItsProductLinesWithTheirDates()
    {
        int id = Contract(tag + "-01", Me, new DateTime(2021, 7, 1));
        Product(tag + "-01", "dated " + tag, new DateTime(2021, 7, 2), new DateTime(2022, 7, 1));
        Product(tag + "-01", "undated " + tag, DBNull.Value, DBNull.Value);
        string html = site.Get("/general/Contract/ContractJbInfo.aspx?" + Key + "=" + id);
        Assert.Contains("value=\"client " + tag + "-01\"", html);
        Assert.Contains("value=\"" + new DateTime(2021, 7, 1).ToShortDateString() + "\"", html);
        string format = d.t("eQB5AHkAeQAtAE0ATQAtAGQAZAA="), none = d.t("4GU=");
        // The dated line's begin and end dates must be the fourth and fifth cells after its name
        // cell, in the given format.
        Assert.Matches("dated " + tag + "</td>(<td>[^<]*</td>){3}<td>" + new DateTime(2021, 7, 2).ToString(format) + "</td><td>" + new DateTime(2022, 7, 1).ToString(format) + "</td>", html);
        // The undated line shows the none text in those same two cells.
        Assert.Matches("undated " + tag + "</td>(<td>[^<]*</td>){3}<td>" + none + "</td><td>" + none + "</td>", html);
    }
}

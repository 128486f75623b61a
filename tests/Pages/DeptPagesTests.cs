/*
 * Checks the department-role, user-list and user-edit pages of general/SystemManage. Departments,
 * role nodes and users are inserted straight into the site's database, the pages are fetched and
 * posted back as a browser would, and results are checked in both the HTML and the rows. Query
 * keys, the role node type, messages and default values are given in hidden form and passed
 * through Public.EncodeRole at run time. Grid rows are found by their first cell, and their
 * command links are posted back by target name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

/// <summary>The department pages (general/SystemManage): roles of a department, its users, and a user's edit page.</summary>
[Collection("site")]
public class DeptPagesTests
{
    readonly SiteFixture site;
    /// <summary>
    /// A time-based suffix keeps this instance's names apart from those of earlier runs.
    /// </summary>
    readonly string tag = DateTime.Now.Ticks.ToString().Substring(8);
    static readonly string RoleType = Public.EncodeRole("0olygg==");

    public DeptPagesTests(SiteFixture site) { this.site = site; site.SignIn(); }

    /// <summary>The page's address with its query keys (hidden names, named at run time) and values.</summary>
    static string Url(string page, params object[] keysAndValues)
    {
        var q = new List<string>();
        for (int i = 0; i < keysAndValues.Length; i += 2)
            q.Add(Uri.EscapeDataString(Public.EncodeRole((string)keysAndValues[i])) + "=" + keysAndValues[i + 1]);
        return "/general/SystemManage/" + page + ".aspx?" + string.Join("&", q);
    }

    /// <summary>The postback target of the command link in the grid row whose first cell is the given text.</summary>
    static string Command(string html, string grid, object firstCell)
    {
        // Matches the row whose first cell is exactly firstCell, skips any plain cells, and takes
        // the __doPostBack target of the first link cell. That target must start with the grid's
        // name and a dollar sign.
        var m = Regex.Match(html, "<td>" + firstCell + "</td>(<td>[^<]*</td>)*<td><a [^>]*__doPostBack\\(&#39;(" + grid + "\\$[^&]+)&#39;");
        Assert.True(m.Success, grid + " has no row " + firstCell);
        return m.Groups[2].Value;
    }

    static int Dept(string name, int parentId, string type, int treePath = 2)
    {
        int id = SiteDb.Insert("insert into Org_Dept (TreeName, ParentID, TreeType, TreePath) values (@p0, @p1, @p2, @p3)", name, parentId, type, treePath);
        // The node's TreeIds becomes the parent's TreeIds plus its own id and a slash, and a top
        // node gets /id/. For example, parent TreeIds /5/ and new id 9 give /5/9/.
        string parentIds = parentId == 0 ? "/" : (string)SiteDb.Query("select TreeIds from Org_Dept where TreeID=@p0", parentId).Rows[0][0];
        SiteDb.Query("update Org_Dept set TreeIds=@p0 where TreeID=@p1", parentIds + id + "/", id);
        return id;
    }

    static int User(string login, int roleNode, int state = 0)
    {
        // Exp6 holds the role node's id, the login doubles as the user name, and the mail is the
        // login plus @mail.
        return SiteDb.Insert("insert into Org_User (LoginName, UserName, Email, Mobile, Sex, UserState, Exp3, Exp6, Exp7, LoginPwd) values (@p0, @p0, @p1, '139', '男', @p2, '0', @p3, 0, 'x')",
            login, login + "@mail", state, roleNode);
    }

    static int Count(string sql, params object[] values) { return SiteDb.Query(sql, values).Rows.Count; }

    /// <summary>Follows the redirect in the action's message script, as the browser would, and returns the page it lands on.</summary>
    string Follow(string url, string html)
    {
        // Takes the first quoted .aspx address with a query from the script's call, unescapes it,
        // resolves it against the page's own address, and fetches that path and query.
        var m = Regex.Match(html, "<script[^>]*>[^<]*\\('([^'<]+\\.aspx\\?[^'<]+)'\\)");
        Assert.True(m.Success, "no valid redirect script");
        return site.Get(new Uri(new Uri(SiteFixture.Address + url), Regex.Unescape(m.Groups[1].Value)).PathAndQuery);
    }

    // --- DeptRole_Manage ---

    const string RoleKey = "aQBkAA==";

    [Fact]
    public void AttachingARoleAddsItToTheDepartmentsRoles()
    {
        int dept = Dept("D" + tag, 0, "d");
        int role = SiteDb.Insert("insert into Org_Role (RoleName) values (@p0)", "R" + tag);
        string url = Url("DeptRole_Manage", RoleKey, dept);
        string html = site.Get(url);
        Assert.Contains("<td>R" + tag + "</td>", html);

        // The role's command in the second grid attaches it. The result is looked for as a child
        // node of the department whose Exp6 is the role's id.
        html = site.PostBack(url, html, Command(html, "C1WebGrid2", role));
        var node = SiteDb.Query("select TreeID, TreeName, TreeType from Org_Dept where ParentID=@p0 and Exp6=@p1", dept, role);
        Assert.Equal(1, node.Rows.Count);
        Assert.Equal(RoleType, node.Rows[0]["TreeType"]);
        Assert.Contains("<td>" + node.Rows[0]["TreeID"] + "</td><td>R" + tag + "</td>", html);
        // Following the message's redirect must show the same new node.
        Assert.Contains("<td>" + node.Rows[0]["TreeID"] + "</td><td>R" + tag + "</td>", Follow(url, html));
    }

    [Fact]
    public void DetachingAnUnusedRoleRemovesIt()
    {
        int dept = Dept("D" + tag, 0, "d");
        int node = Dept("N" + tag, dept, RoleType, 3);
        string url = Url("DeptRole_Manage", RoleKey, dept);
        string html = site.Get(url);
        html = site.PostBack(url, html, Command(html, "C1WebGrid1", node));
        // A role node that no user points at is deleted.
        Assert.Equal(0, Count("select * from Org_Dept where TreeID=@p0", node));
        Assert.DoesNotContain("<td>" + node + "</td>", html);
    }

    [Fact]
    public void DetachingARoleAUserStillHasIsRefused()
    {
        int dept = Dept("D" + tag, 0, "d");
        int node = Dept("N" + tag, dept, RoleType, 3);
        User("u" + tag, node);
        string url = Url("DeptRole_Manage", RoleKey, dept);
        string html = site.Get(url);
        html = site.PostBack(url, html, Command(html, "C1WebGrid1", node));
        // The node stays while a user's Exp6 still names it, and the page carries the refusal
        // message as a JavaScript string.
        Assert.Equal(1, Count("select * from Org_Dept where TreeID=@p0", node));
        Assert.Contains(HttpUtility.JavaScriptStringEncode(Public.EncodeRole("94tIUQZc5YstTn9PKHXli9KJcoItTkBiCWcodTdiKAAFU+xiu3lMgIR2KQA5ZdhTdlHSiXKCFmIDjGOQMFJ2UdZO6JDolSEA")), html);
    }

    // --- DeptUser_List ---

    const string ListKey = "aQBkAA==";

    /// <summary>A department with a role node, and users on that role (the given states).</summary>
    int DeptWithUsers(params int[] states)
    {
        int dept = Dept("D" + tag, 0, "d");
        int node = Dept("N" + tag, dept, RoleType, 3);
        for (int i = 0; i < states.Length; i++) User("u" + tag + "x" + i, node, states[i]);
        return dept;
    }

    static string[] Listed(string html, string prefix)
    {
        // Distinct keeps each login once, however many cells show it.
        return Regex.Matches(html, "<td>(" + prefix + "x\\d+)</td>").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToArray();
    }

    [Fact]
    public void TheStateBoxChangesTheUserList()
    {
        string url = Url("DeptUser_List", ListKey, DeptWithUsers(0, 1));
        string html = site.Get(url);
        int before = Listed(html, "u" + tag).Length;
        // With ChkState on, the list shows two users instead of the one seen before.
        html = site.PostBack(url, html, "ChkState", new Dictionary<string, string> { { "ChkState", "on" } });
        Assert.Equal(2, Listed(html, "u" + tag).Length);
        Assert.Equal(1, before);
    }

    [Fact]
    public void TheUserListPages()
    {
        // Twelve users in state 0 give a full first page of ten and two on page two, and no login
        // may appear on both.
        string url = Url("DeptUser_List", ListKey, DeptWithUsers(new int[12]));
        string html = site.Get(url);
        var first = Listed(html, "u" + tag);
        string page2 = Regex.Escape(Public.EncodeRole("WwAgAA==") + 2 + Public.EncodeRole("IABdAA=="));
        // Finds the grid's postback target for the page-two link by its text.
        var link = Regex.Match(html, "__doPostBack\\(&#39;(C1WebGrid1\\$[^&]+)&#39;,&#39;&#39;\\)\">" + page2 + "<");
        html = site.PostBack(url, html, link.Groups[1].Value);
        var second = Listed(html, "u" + tag);
        Assert.Equal(10, first.Length);
        Assert.Equal(2, second.Length);
        Assert.Empty(first.Intersect(second));
    }

    [Fact]
    public void ResetPasswordStoresTheEncryptedDefault()
    {
        string url = Url("DeptUser_List", ListKey, DeptWithUsers(0));
        string login = "u" + tag + "x0";
        int user = Convert.ToInt32(SiteDb.Query("select UserID from Org_User where LoginName=@p0", login).Rows[0][0]);
        string html = site.Get(url);
        // The user's row command resets the password. The stored value must equal AES.Encode of
        // the default text with the login name as the key.
        site.PostBack(url, html, Command(html, "C1WebGrid1", user));
        Assert.Equal(CRM.Function.AES.Encode(Public.EncodeRole("MQAyADMANAA1ADYA"), login),
            SiteDb.Query("select LoginPwd from Org_User where UserID=@p0", user).Rows[0][0]);
    }

    // --- DeptUser_Edit ---

    static readonly string DeptType = Regex.Match(Public.EncodeRole("IABUAHIAZQBlAFQAeQBwAGUAIAA9ACcA6JDolScAbwByACAAVAByAGUAZQBUAHkAcABlACAAPQAnAGxR+FMnACAAbwByAGQAZQByACAAYgB5ACAAIABUAHIAZQBlAEkAZABzACAALABPAHIAZABlAHIAcwAgACAA"), "'([^']*)'").Groups[1].Value;

    /// <summary>The fields a browser posts with the page: hidden fields, text boxes, selected options, checked radios.</summary>
    static Dictionary<string, string> Fields(string html, params string[] changes)
    {
        // Starts from the postback fields SiteFixture.PostBackForm takes from the page. It adds
        // the HTML-decoded text boxes, selected options and checked radios, then applies the
        // changes as name-value pairs.
        var form = SiteFixture.PostBackForm(html);
        foreach (Match m in Regex.Matches(html, "<input name=\"([^\"]+)\" type=\"text\" value=\"([^\"]*)\"")) form[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Value);
        foreach (Match m in Regex.Matches(html, "<select name=\"([^\"]+)\"[\\s\\S]*?selected=\"selected\" value=\"([^\"]*)\"")) form[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Value);
        foreach (Match m in Regex.Matches(html, "<input id=\"[^\"]*\" type=\"radio\" name=\"([^\"]+)\" value=\"([^\"]*)\" checked")) form[m.Groups[1].Value] = m.Groups[2].Value;
        for (int i = 0; i < changes.Length; i += 2) form[changes[i]] = changes[i + 1];
        return form;
    }

    /// <summary>Two departments with a role node each, a user on the first one's role; returns the edit page's address.</summary>
    string EditPage(out int user, out int deptB, out int roleB)
    {
        // Department A gets a role node with rights set, and department B gets its own role node.
        int deptA = Dept("A" + tag, 0, DeptType), roleA = Dept("RA" + tag, deptA, RoleType, 3);
        deptB = Dept("B" + tag, 0, DeptType); roleB = Dept("RB" + tag, deptB, RoleType, 3);
        SiteDb.Query("update Org_Dept set RoleRights='rights' where TreeID=@p0", roleA);
        user = User("e" + tag, roleA);
        SiteDb.Query("update Org_User set Exp7=@p0 where UserID=@p1", deptA, user);
        // The address carries four hidden keys, with the user's id once and department A three
        // times.
        return Url("DeptUser_Edit", "GXg/eA==", deptA, "dere", user, "bABpAGQA", deptA, "dre0", deptA);
    }

    [Fact]
    public void TheEditPageShowsTheUsersFields()
    {
        string html = site.Get(EditPage(out int user, out _, out _));
        Assert.Contains("value=\"e" + tag + "@mail\"", html);
        Assert.Contains(">e" + tag + "</span>", html);
        // Department A's role must be the selected option of the role list.
        Assert.Matches("selected=\"selected\" value=\"\\d+\">RA" + tag + "<", html);
    }

    [Fact]
    public void ChangingTheDepartmentReloadsTheRoles()
    {
        string url = EditPage(out _, out int deptB, out int roleB);
        string html = site.Get(url);
        // Setting __EVENTTARGET to ddlParentDept posts the list's change as its autopostback
        // would, so the role list is rebuilt for department B.
        html = site.Post(url, Fields(html, "__EVENTTARGET", "ddlParentDept", "ddlParentDept", deptB.ToString()));
        Assert.Contains("value=\"" + roleB + "\">RB" + tag + "<", html);
        Assert.DoesNotContain(">RA" + tag + "<", html);
        // a department without roles is refused, and the message's script reloads the edit page, its address kept whole
        int deptC = Dept("C" + tag, 0, DeptType);
        // A quote in the address checks that the redirect script keeps it intact.
        url += "&from=O'Neil";
        html = site.Post(url, Fields(site.Get(url), "__EVENTTARGET", "ddlParentDept", "ddlParentDept", deptC.ToString()));
        Assert.Contains("value=\"e" + tag + "@mail\"", Follow(url, html));
    }

    [Fact]
    public void SavingStoresTheEditedFields()
    {
        string url = EditPage(out int user, out int deptB, out int roleB);
        string html = site.Get(url);
        html = site.Post(url, Fields(html, "__EVENTTARGET", "ddlParentDept", "ddlParentDept", deptB.ToString()));
        // The save posts the fields of the page returned by the department change, so B's role and
        // department go with the edit.
        html = site.Post(url, Fields(html, "txtUserName", "N" + tag, "TxtEmail", "n@mail", "ddlSex", "女", "BtnUpdate", "OK"));
        var row = SiteDb.Query("select UserName, Email, Sex, Exp6, Exp7, Exp5 from Org_User where UserID=@p0", user).Rows[0];
        // Exp6 and Exp7 come back from the database as long, and Exp5 must hold the new role's
        // name.
        Assert.Equal(new object[] { "N" + tag, "n@mail", "女", (long)roleB, (long)deptB, "RB" + tag }, row.ItemArray);
        Assert.Contains(">A" + tag + "</span>", Follow(url, html));
    }

    [Fact]
    public void TheSaveIsRefusedWhileTheUserHasClients()
    {
        string url = EditPage(out int user, out _, out _);
        // A client owned by the user blocks the save, so the name stays as inserted and the page
        // carries the refusal message.
        SiteDb.Insert("insert into Client (Client_Name, User_Id) values ('c', @p0)", user);
        string html = site.Post(url, Fields(site.Get(url), "txtUserName", "N" + tag, "ddlState", "1", "BtnUpdate", "OK"));
        Assert.Equal("e" + tag, SiteDb.Query("select UserName from Org_User where UserID=@p0", user).Rows[0][0]);
        Assert.Contains(HttpUtility.JavaScriptStringEncode(Public.EncodeRole("RQBYAEkAUwBUACEA")), html);
    }
}

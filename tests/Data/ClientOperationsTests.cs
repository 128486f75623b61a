/*
 * Checks the client business layer's bulk SQL operations on clients, users, departments, roles and
 * notices by inserting rows directly with DbHelperOleDb and reading single columns back. Numbers
 * in the 900000 range and invented region names keep each test's rows apart in the shared
 * database.
 */
using System;
using System.Linq;
using CRM.DAL;
using Xunit;
using Bll = CRM.BLL.BLL_Client;

public class ClientOperationsTests
{
    public ClientOperationsTests() { Database.Ready(); }

    /// <summary>
    /// Inserts a row from raw SQL text and returns max(rowid) as its key. Tests use that value as
    /// Client_Id, UserID, TreeID or NoticeID, so those keys must follow rowid. Columns not listed
    /// keep their defaults.
    /// </summary>
    static int Add(string table, string columns, string values)
    {
        DbHelperOleDb.ExecuteSql("insert into " + table + " (" + columns + ") values (" + values + ")");
        return Convert.ToInt32(DbHelperOleDb.GetSingle("select max(rowid) from " + table));
    }

    /// <summary>
    /// Convert.ToString turns a null or DBNull result into an empty string.
    /// </summary>
    static string Val(string sql) { return Convert.ToString(DbHelperOleDb.GetSingle(sql)); }

    static string Client(int id, string column) { return Val("select " + column + " from Client where Client_Id=" + id); }

    static string User(int id, string column) { return Val("select " + column + " from Org_User where UserID=" + id); }

    /// <summary>
    /// Orders a comma list numerically for comparison. For example, "9,2,5" becomes "2,5,9". An
    /// empty item makes int.Parse throw.
    /// </summary>
    static string Sorted(string ids) { return string.Join(",", ids.Split(',').Select(int.Parse).OrderBy(i => i)); }

    [Fact]
    public void SimilarClientsFoundByNameFaxOrUrlInTheSameRegionAndType()
    {
        string cols = "Client_Country,Client_Province,Client_City,Client_TypeId,Client_Name,Client_Fax,Client_Web";
        // The third client matches on name and fax but lies in another city, so it must never be
        // returned.
        int acme = Add("Client", cols, "'CN','ZJ','Sim',3,'Acme Trading Co','',''");
        int fax = Add("Client", cols, "'CN','ZJ','Sim',3,'Other','555',''");
        Add("Client", cols, "'CN','ZJ','Elsewhere',3,'Acme Trading Co','555',''");
        Func<string, string, string, int[]> ids = (name, f, url) => Bll.GetClientIsExist("CN", "ZJ", "Sim", name, f, url, "3").Tables[0].Select().Select(r => Convert.ToInt32(r["Client_Id"])).ToArray();
        // "Trading" matches part of the name, and an empty fax or url adds no match.
        Assert.Equal(new[] { acme }, ids("Trading", "", ""));
        // The fax "555" adds the second client. Both come back in insertion order.
        Assert.Equal(new[] { acme, fax }, ids("Trading", "555", ""));
        Assert.Empty(ids("Nobody", "", ""));
    }

    [Fact]
    public void StateUpdatedForTheListedClients()
    {
        // Only a and c are listed. The returned count is the number of rows changed.
        int a = Add("Client", "Client_StateType", "'new'"), b = Add("Client", "Client_StateType", "'new'"), c = Add("Client", "Client_StateType", "'new'");
        Assert.Equal(2, Bll.UpdateState(a + "," + c, "lost"));
        Assert.Equal(new[] { "lost", "new", "lost" }, new[] { a, b, c }.Select(i => Client(i, "Client_StateType")));
    }

    [Fact]
    public void ExpiredProtectionIsLifted()
    {
        // End date in the past. The next row's end date lies far ahead.
        int expired = Add("Client", "Client_IsPro,Client_ProEndDate", "'1','2001-01-01 00:00:00'");
        int running = Add("Client", "Client_IsPro,Client_ProEndDate", "'1','2999-01-01 00:00:00'");
        Bll.AutoUpdate();
        Assert.Equal("0", Client(expired, "Client_IsPro"));
        Assert.Equal("1", Client(running, "Client_IsPro"));
    }

    [Fact]
    public void DepartmentRenameReachesItsUsersAndTheirScopes()
    {
        // The member belongs to department 900101 and has its name in Exp4. The viewer's Exp1
        // lists department ids, and Exp2 lists their names in the same order.
        int member = Add("Org_User", "Exp7,Exp4", "900101,'Old'");
        int viewer = Add("Org_User", "Exp1,Exp2", "'900100,900101','A,Old'");
        Bll.UpdateUser("900101", "New");
        Assert.Equal("New", User(member, "Exp4"));
        // Only the name paired with 900101 changes.
        Assert.Equal("A,New", User(viewer, "Exp2"));
    }

    [Fact]
    public void DeletedDepartmentLeavesTheUsersScopes()
    {
        // Department 900201 and its paired name "Gone" are dropped from the middle of both lists.
        int viewer = Add("Org_User", "Exp1,Exp2", "'900200,900201,900202','X,Gone,Y'");
        int other = Add("Org_User", "Exp1,Exp2", "'9002010','Z'");
        Bll.UpdateUserByDelDept("900201", "Gone");
        Assert.Equal("900200,900202", User(viewer, "Exp1"));
        Assert.Equal("X,Y", User(viewer, "Exp2"));
        // 9002010 contains 900201 as text but is another id, so it stays.
        Assert.Equal("9002010", User(other, "Exp1"));
    }

    [Fact]
    public void RoleRightsReachTheRoleUsers()
    {
        // Exp6 holds the role, and Flag holds the rights. The second user has another role.
        int inRole = Add("Org_User", "Exp6,Flag", "900301,'a'"), outside = Add("Org_User", "Exp6,Flag", "900302,'a'");
        Bll.UpdateRights("900301", "m1,m2");
        Assert.Equal("m1,m2", User(inRole, "Flag"));
        Assert.Equal("a", User(outside, "Flag"));
    }

    [Fact]
    public void RoleRenameReachesItsNodesAndUsers()
    {
        int node = Add("Org_Dept", "TreeName,Exp6", "'Sales',900401");
        // The user's Exp6 holds the node's TreeID, and Exp5 holds the node's name.
        int user = Add("Org_User", "Exp6,Exp5", node + ",'Sales'");
        Bll.UpdateRoleName("900401", "Selling");
        Assert.Equal("Selling", Val("select TreeName from Org_Dept where TreeID=" + node));
        Assert.Equal("Selling", User(user, "Exp5"));
    }

    [Fact]
    public void UserSeesHimselfAndTheUsersOfHisScopeDepartments()
    {
        // Users of departments 900501 and 900502. The third user's department is outside a's
        // scope.
        int b = Add("Org_User", "Exp7", "900501"), c = Add("Org_User", "Exp7", "900502");
        Add("Org_User", "Exp7", "900503");
        int a = Add("Org_User", "Exp1", "'900501,900502'"), alone = Add("Org_User", "Exp1", "''");
        string ids = Bll.GetMIds(a.ToString());
        Assert.Equal(string.Join(",", new[] { a, b, c }.OrderBy(i => i)), Sorted(ids));
        // The returned list is usable as an SQL in-list and names exactly those three users.
        Assert.Equal("3", Val("select count(*) from Org_User where cast(UserID as int) in (" + ids + ")"));
        // An empty scope leaves only the user himself.
        Assert.Equal(alone.ToString(), Bll.GetMIds(alone.ToString()));
    }

    [Fact]
    public void DepartmentUserIdsJoinedByComma()
    {
        int b = Add("Org_User", "Exp7", "900601"), c = Add("Org_User", "Exp7", "900602");
        Add("Org_User", "Exp7", "900603");
        // The order of the returned ids is not fixed, so both sides are compared sorted.
        Assert.Equal(b + "," + c, Sorted(Bll.GetDeptUserIds("900601,900602")));
    }

    [Fact]
    public void AllClientsOfAUserMoveToAnother()
    {
        int a = Add("Client", "User_Id,User_Name", "900701,'Old'"), b = Add("Client", "User_Id,User_Name", "900702,'Stay'");
        // Arguments are the new user id, the new user name and the old user id. Every client of
        // the old user moves.
        Bll.TranClient("900709", "New", "900701");
        Assert.Equal("900709 New", Client(a, "User_Id") + " " + Client(a, "User_Name"));
        Assert.Equal("900702", Client(b, "User_Id"));
    }

    [Fact]
    public void ListedClientsMoveToAnotherUser()
    {
        int a = Add("Client", "User_Id", "900801"), b = Add("Client", "User_Id", "900801"), c = Add("Client", "User_Id", "900801");
        // Only the listed clients a and c move, and the count of changed rows is returned.
        Assert.Equal(2, Bll.STranClient("900809", "New", a + "," + c));
        Assert.Equal(new[] { "900809", "900801", "900809" }, new[] { a, b, c }.Select(i => Client(i, "User_Id")));
        Assert.Equal("New", Client(c, "User_Name"));
    }

    [Fact]
    public void OneFieldUpdatedForTheListedClients()
    {
        int a = Add("Client", "Client_Level", "1"), b = Add("Client", "Client_Level", "1");
        // Arguments are the client ids, the column name and the new value. Only b changes.
        Assert.Equal(1, Bll.BathUpdateMsg(b.ToString(), "Client_Level", "5"));
        Assert.Equal("1 5", Client(a, "Client_Level") + " " + Client(b, "Client_Level"));
    }

    [Fact]
    public void OneNoticeOnTop()
    {
        int first = Add("notice", "NoticeTitle,IsTop", "'a',0"), second = Add("notice", "NoticeTitle,IsTop", "'b',0");
        // Each call puts one notice on top. After the second call, group_concat shows the first
        // notice has been taken off.
        Assert.Equal(1, Bll.UpdateNoticeTop(first.ToString()));
        Assert.Equal(1, Bll.UpdateNoticeTop(second.ToString()));
        Assert.Equal(second.ToString(), Val("select group_concat(NoticeID) from notice where IsTop=1"));
    }

    [Fact]
    public void RightHeldOnlyAsAWholeCode()
    {
        Assert.True(Bll.GetIsRight("a01,b02,c03", "b02"));
        Assert.True(Bll.GetIsRight("a01", "a01"));
        // "b0" is a prefix of "b02" but not a whole code.
        Assert.False(Bll.GetIsRight("a01,b02", "b0"));
        Assert.False(Bll.GetIsRight("", "a01"));
    }

    [Fact]
    public void SubordinatesOfADealtMainClientBecomeDealt()
    {
        string cols = "Client_StateType,Client_DownIds", dealt = Global.d.t("8l0QYqROols3Yg==");
        int sub1 = Add("Client", cols, "'new',''"), sub2 = Add("Client", cols, "'new',''"), sub3 = Add("Client", cols, "'new',''");
        // The main client in that state lists sub1 and sub2 in Client_DownIds, with a trailing
        // comma.
        Add("Client", cols, "'" + dealt + "','" + sub1 + "," + sub2 + ",'");
        // sub3 belongs to a main client still "new", so it keeps its state.
        Add("Client", cols, "'new','" + sub3 + "'");
        Bll.UpdateClentDown();
        Assert.Equal(new[] { dealt, dealt, "new" }, new[] { sub1, sub2, sub3 }.Select(i => Client(i, "Client_StateType")));
    }
}

/*
 * Runs an address-book group through the business layer's add, read, update, list and delete calls
 * against the test database. The constructor makes sure the Database class has created that
 * database.
 */
using System.Linq;
using Xunit;
using Bll = CRM.BLL.AddressBook_Group;

public class AddressBookGroupTests
{
    /// <summary>
    /// xUnit builds a new instance for each test. Ready itself does nothing, but the first call
    /// runs Database's static constructor once, which recreates the database file from schema.sql.
    /// </summary>
    public AddressBookGroupTests() { Database.Ready(); }

    [Fact]
    public void CrudRoundTrip()
    {
        Assert.Equal(1, Bll.Add(new CRM.Model.AddressBook_Group { GroupName = "Friends", UserID = 7, Exp1 = "a", Exp6 = 3 }));
        // The newest group is taken to be the one just added.
        int id = Bll.GetMaxId();
        Assert.True(Bll.Exists(id));
        var m = Bll.GetModel(id);
        Assert.Equal("Friends", m.GroupName);
        Assert.Equal(7, m.UserID);
        Assert.Equal(3, m.Exp6);
        m.GroupName = "Family";
        Assert.Equal(1, Bll.Update(m));
        // The where text goes into the query as written.
        Assert.Equal("Family", Bll.GetModelByWhere("GroupID=" + id).GroupName);
        Assert.Single(Bll.GetList("GroupID=" + id).Tables[0].Rows.Cast<object>());
        Assert.True(Bll.GetAllList().Tables[0].Rows.Count >= 1);
        Bll.Add(new CRM.Model.AddressBook_Group { GroupName = "Other", UserID = 7 });
        // Two groups of user 7 exist now, so a top count of "1" returns only one of them.
        Assert.Single(Bll.GetTopList("1", "UserID=7").Tables[0].Rows.Cast<object>());
        Assert.Equal(1, Bll.Delete(id));
        Assert.Null(Bll.GetModel(id));
        // The where-based batch delete removes the remaining "Other" group.
        Assert.True(Bll.BatchDelete("UserID=7") >= 1);
        Assert.False(Bll.Exists(id));
    }

    [Fact]
    public void TopListWithoutANumberListsAll()
    {
        Bll.Add(new CRM.Model.AddressBook_Group { GroupName = "x", UserID = 8 });
        Bll.Add(new CRM.Model.AddressBook_Group { GroupName = "y", UserID = 8 });
        // An empty top count lists every matching row.
        Assert.Equal(2, Bll.GetTopList("", "UserID=8").Tables[0].Rows.Count);
        // So does a non-numeric one.
        Assert.Equal(2, Bll.GetTopList("two", "UserID=8").Tables[0].Rows.Count);
    }
}

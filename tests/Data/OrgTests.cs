/*
 * Runs the department, role and user classes of CRM.BLL against the test database, which each
 * test's constructor makes ready. A department node is added, read, updated, found through a
 * filtered list and deleted. A role inserted by raw SQL must appear in the role list. A user
 * inserted the same way is found by a condition, refilled, updated and read back.
 */
using System.Linq;
using CRM.DAL;
using Xunit;

public class OrgTests
{
    public OrgTests() { Database.Ready(); }

    [Fact]
    public void DepartmentNodeAddedUpdatedListedDeleted()
    {
        var node = Models.Fill(new CRM.Model.Org_Dept(), 1);
        Assert.Equal(1, CRM.BLL.Org_Dept.Add(node));
        // Add is checked only as a count of 1, so the new node's key is read with GetMaxId and
        // copied into the model before the comparison.
        node.TreeID = CRM.BLL.Org_Dept.GetMaxId();
        Models.Same(node, CRM.BLL.Org_Dept.GetModel(node.TreeID));
        // Appends the new id and a comma to whatever Fill put in TreeIds.
        node.TreeIds = node.TreeIds + node.TreeID + ",";
        node.Exp6 = 5;
        Assert.Equal(1, CRM.BLL.Org_Dept.Update(node));
        Models.Same(node, CRM.BLL.Org_Dept.GetModel(node.TreeID));
        // The name Fill made holds a quote, so the quote is doubled for the SQL literal. The key
        // column comes back as a long and is cast down to compare.
        Assert.Equal(node.TreeID, (int)(long)CRM.BLL.Org_Dept.GetList("ParentID=" + node.ParentID + " and TreeName='" + node.TreeName.Replace("'", "''") + "'").Tables[0].Rows[0]["TreeID"]);
        Assert.Equal(1, CRM.BLL.Org_Dept.Delete(node.TreeID));
        Assert.Null(CRM.BLL.Org_Dept.GetModel(node.TreeID));
    }

    [Fact]
    public void RolesListed()
    {
        DbHelperOleDb.ExecuteSql("insert into Org_Role (RoleName) values ('Sales')");
        Assert.Contains("Sales", CRM.BLL.Org_Role.GetList("").Tables[0].Select().Select(r => r["RoleName"].ToString()));
    }

    [Fact]
    public void UserReadFoundListedUpdated()
    {
        DbHelperOleDb.ExecuteSql("insert into Org_User (LoginName, UserState, Exp6) values ('zhang', 1, 42)");
        var user = CRM.BLL.Org_User.GetModelByWhere("LoginName='zhang'");
        Assert.Equal(42, user.Exp6);
        Assert.Single(CRM.BLL.Org_User.GetList("Exp6=42").Tables[0].Select());
        int id = user.UserID;
        // Fill overwrites every property, including the key, so the key is put back before Update.
        Models.Fill(user, 3).UserID = id;
        Assert.Equal(1, CRM.BLL.Org_User.Update(user));
        Models.Same(user, CRM.BLL.Org_User.GetModel(id));
    }
}

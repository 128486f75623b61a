/*
 * Runs one CRUD round trip through each listed CRM.BLL class by reflection, paired with the
 * CRM.Model type of the same name. A filled model is added and read by key, replaced by a second
 * fill, then listed. A third row is added, the top row is taken, and rows are deleted by key and
 * in a batch. A separate test checks that a full SQL statement handed to the contract class's
 * GetLists runs as given.
 */
using System;
using System.Data;
using System.Reflection;
using Xunit;

/// <summary>Each table's CRUD job through its CRM.BLL class, as a caller uses it; the key is the BLL's GetModel parameter.</summary>
public class TableCrudTests
{
    public TableCrudTests() { Database.Ready(); }

    [Theory]
    [InlineData("AddressBook_Main")] [InlineData("Bank")] [InlineData("Cl_Contract")] [InlineData("Client")]
    [InlineData("Client_Track")] [InlineData("Client_TrackType")] [InlineData("Client_Type")] [InlineData("Client_War")]
    [InlineData("Con_Product")] [InlineData("Contact")] [InlineData("Diary")] [InlineData("DownLoad")]
    [InlineData("Finance_In")] [InlineData("Finance_Out")] [InlineData("Finnace_analysis")] [InlineData("KnowLedge")]
    [InlineData("Lead_Contract")] [InlineData("Menu")]
    public void CrudRoundTrip(string table)
    {
        Type bll = typeof(CRM.BLL.Bank).Assembly.GetType("CRM.BLL." + table);
        Type model = typeof(CRM.Model.Bank).Assembly.GetType("CRM.Model." + table);
        Func<string, object[], object> call = (name, args) => bll.GetMethod(name).Invoke(null, args);
        // The key column is whatever GetModel's first parameter is named, so the model property
        // and every SQL condition below use that name.
        string key = bll.GetMethod("GetModel").GetParameters()[0].Name;
        PropertyInfo keyProperty = model.GetProperty(key);
        Func<int, object> fill = seed => Models.Fill(Activator.CreateInstance(model), seed);
        Func<string, int> rows = where => ((DataSet)call("GetList", new object[] { where })).Tables[0].Rows.Count;

        object m = fill(1);
        Assert.Equal(1, call("Add", new[] { m }));
        // The new row's key is taken as the table's highest id, which holds only while no other
        // row is added in between.
        int id = (int)call("GetMaxId", null);
        Assert.True((bool)call("Exists", new object[] { id }));
        keyProperty.SetValue(m, id, null);
        Models.Same(m, call("GetModel", new object[] { id }));

        object changed = fill(2);
        keyProperty.SetValue(changed, id, null);
        Assert.Equal(1, call("Update", new[] { changed }));
        Models.Same(changed, call("GetModelByWhere", new object[] { key + "=" + id }));

        Assert.Equal(1, rows(key + "=" + id));
        // GetList with an empty condition must return as many rows as GetAllList.
        Assert.Equal(rows(""), ((DataSet)call("GetAllList", null)).Tables[0].Rows.Count);
        call("Add", new[] { fill(3) });
        int second = (int)call("GetMaxId", null);
        Assert.True(second > id);
        // Both id and second satisfy key >= id, but a top count of 1 must return only one row.
        Assert.Single(((DataSet)call("GetTopList", new object[] { "1", key + ">=" + id })).Tables[0].Select());

        Assert.Equal(1, call("Delete", new object[] { id }));
        Assert.Null(call("GetModel", new object[] { id }));
        // BatchDelete must report 1 although its condition names two keys, because id was already
        // deleted above.
        Assert.Equal(1, call("BatchDelete", new object[] { key + " in (" + id + "," + second + ")" }));
        Assert.False((bool)call("Exists", new object[] { second }));
    }

    [Fact]
    public void GetListsRunsTheWholeStatementItIsHanded()
    {
        var contract = Models.Fill(new CRM.Model.Cl_Contract(), 4);
        contract.User_Id = "u4";
        CRM.BLL.Cl_Contract.Add(contract);
        DataTable t = CRM.BLL.Cl_Contract.GetLists("select * from Cl_Contract where User_Id = 'u4' order by Cl_ContractId desc").Tables[0];
        Assert.Single(t.Select());
        Assert.Equal(CRM.BLL.Cl_Contract.GetMaxId(), Convert.ToInt32(t.Rows[0]["Cl_ContractId"]));
        Assert.Equal(contract.Client_Name, t.Rows[0]["Client_Name"]);
    }
}

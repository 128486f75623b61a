/*
 * Runs the same create, read, update, list, page and delete sequence over five business classes
 * through one generic helper, then checks how the Statistics pager numbers and bounds its pages.
 * Each fact passes the class's static methods as method groups. Models fills and compares the
 * model instances.
 */
using System;
using System.Data;
using System.Linq;
using GarsaNix.BLL;
using GarsaNix.Model;
using Xunit;

public class GarsaNixDalTests
{
    public GarsaNixDalTests() { Database.Ready(); }

    /// <summary>
    /// Matches the GetList signature, which reports the total row count through ref.
    /// </summary>
    delegate DataSet Pager(int pageSize, int pageIndex, string strWhere, ref int reCount);

    /// <summary>
    /// key names both the model property and the column used in where texts. T must have a
    /// parameterless constructor for the first model.
    /// </summary>
    static void RoundTrip<T>(string key, Func<T, int> insert, Func<int, T> get, Func<T, int> update, Func<string, DataSet> byWhere,
        Func<int> maxId, Func<int, bool> exists, Func<int, int> delete, Func<string, int> batchDelete, Pager page) where T : new()
    {
        T m = Models.Fill(new T(), 1);
        Assert.Equal(1, insert(m));
        // The insert does not report a key, so the newest key stands for the row just added.
        int id = maxId();
        typeof(T).GetProperty(key).SetValue(m, id, null);
        Models.Same(m, get(id));
        Models.Fill(m, 2);
        // The key is set again after the second Fill, so Update targets the row just inserted.
        typeof(T).GetProperty(key).SetValue(m, id, null);
        Assert.Equal(1, update(m));
        Models.Same(m, get(id));
        Assert.Single(byWhere(key + "=" + id).Tables[0].Rows.Cast<object>());
        int count = -1;
        // Page 1 with size 10, filtered to one key, holds one row, and count becomes 1 instead of
        // its -1 start.
        Assert.Single(page(10, 1, key + "=" + id, ref count).Tables[0].Rows.Cast<object>());
        Assert.Equal(1, count);
        Assert.True(exists(id));
        // Adds keys id+1 and id+2 if keys run on one by one. Deleting id and id+2 removes 2, maxId
        // then gives id+1, its delete removes 1, and get(id+1) finds nothing.
        insert(m);
        insert(m);
        Assert.Equal(2, batchDelete(id + "," + maxId()));
        Assert.False(exists(id));
        Assert.Equal(1, delete(maxId()));
        Assert.Null(get(id + 1));
    }

    [Fact]
    public void SendMail() { RoundTrip<Model_Send_Mail>("Send_ID", BLL_Send_Mail.Insert, BLL_Send_Mail.GetSingleRow, BLL_Send_Mail.Update, BLL_Send_Mail.GetListByWhere, BLL_Send_Mail.GetMaxID, BLL_Send_Mail.IsExist, BLL_Send_Mail.Delete, BLL_Send_Mail.BatchDelete, BLL_Send_Mail.GetList); }

    [Fact]
    public void Statistics() { RoundTrip<Model_Statistics>("Indexs", BLL_Statistics.Insert, BLL_Statistics.GetSingleRow, BLL_Statistics.Update, BLL_Statistics.GetListByWhere, BLL_Statistics.GetMaxID, BLL_Statistics.IsExist, BLL_Statistics.Delete, BLL_Statistics.BatchDelete, BLL_Statistics.GetList); }

    [Fact]
    public void StoreContractNum() { RoundTrip<Model_Store_ContractNum>("Indexs", BLL_Store_ContractNum.Insert, BLL_Store_ContractNum.GetSingleRow, BLL_Store_ContractNum.Update, BLL_Store_ContractNum.GetListByWhere, BLL_Store_ContractNum.GetMaxID, BLL_Store_ContractNum.IsExist, BLL_Store_ContractNum.Delete, BLL_Store_ContractNum.BatchDelete, BLL_Store_ContractNum.GetList); }

    [Fact]
    public void SysPar() { RoundTrip<Model_Sys_Par>("Sys_ID", BLL_Sys_Par.Insert, BLL_Sys_Par.GetSingleRow, BLL_Sys_Par.Update, BLL_Sys_Par.GetListByWhere, BLL_Sys_Par.GetMaxID, BLL_Sys_Par.IsExist, BLL_Sys_Par.Delete, BLL_Sys_Par.BatchDelete, BLL_Sys_Par.GetList); }

    [Fact]
    public void TranApply() { RoundTrip<Model_TranApply>("CheckID", BLL_TranApply.Insert, BLL_TranApply.GetSingleRow, BLL_TranApply.Update, BLL_TranApply.GetListByWhere, BLL_TranApply.GetMaxID, BLL_TranApply.IsExist, BLL_TranApply.Delete, BLL_TranApply.BatchDelete, BLL_TranApply.GetList); }

    [Fact]
    public void PagesRunInKeyOrderWithinBoundsAndCountAllRows()
    {
        // The key the first of the next inserts will get. Keys below are shown as offsets from it:
        // 0 to 6 for the seven rows.
        int first = BLL_Statistics.GetMaxID() + 1;
        for (int i = 0; i < 7; i++)
            BLL_Statistics.Insert(new Model_Statistics { UserId = 900900 });
        Func<int, string, int[]> page = (index, where) =>
        {
            int count = -1;
            int[] keys = BLL_Statistics.GetList(3, index, where, ref count).Tables[0].Select().Select(r => Convert.ToInt32(r["indexs"]) - first).ToArray();
            // Count is the number of all matching rows, whatever page is asked for.
            Assert.Equal(where == "UserId=900900" ? 7 : 0, count);
            return keys;
        };
        // Page indexes start at 1: page 2 of size 3 holds offsets 3 to 5.
        Assert.Equal(new[] { 3, 4, 5 }, page(2, "UserId=900900"));
        Assert.Equal(new[] { 6 }, page(3, "UserId=900900"));
        // Index 0 gives the first page.
        Assert.Equal(new[] { 0, 1, 2 }, page(0, "UserId=900900"));
        // Index 9 is past the end and gives the last page, which holds only offset 6.
        Assert.Equal(new[] { 6 }, page(9, "UserId=900900"));
        // No matching row gives an empty page and a count of 0.
        Assert.Empty(page(1, "UserId=-1"));
    }
}

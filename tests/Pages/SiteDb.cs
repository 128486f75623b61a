using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

/// <summary>The running site's own database file (under run/site, at the path the DAL reads), for page tests
/// that put rows in and check them afterwards. Values go in as parameters @p0, @p1, ...</summary>
public static class SiteDb
{
    static readonly string File = Path.Combine(SiteFixture.Root, "run/site",
        CRM.DAL.DbHelperOleDb.DataFile.Substring(AppDomain.CurrentDomain.BaseDirectory.Length).TrimStart(Path.DirectorySeparatorChar));

    static T Run<T>(string sql, object[] values, Func<SqliteCommand, T> run)
    {
        using (var con = new SqliteConnection("Data Source=" + File))
        using (var cmd = new SqliteCommand(sql, con))
        {
            con.Open();
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return run(cmd);
        }
    }

    /// <summary>Runs an insert and returns the new row's key.</summary>
    public static int Insert(string sql, params object[] values)
    {
        return Run(sql + "; select last_insert_rowid()", values, c => Convert.ToInt32(c.ExecuteScalar()));
    }

    public static DataTable Query(string sql, params object[] values)
    {
        return Run(sql, values, c => { var t = new DataTable(); using (var r = c.ExecuteReader()) t.Load(r); return t; });
    }
}

using System;
using System.IO;
using CRM.DAL;

/// <summary>The test database: created once from the shipped schema, as the site's start creates it.</summary>
public static class Database
{
    static Database()
    {
        if (File.Exists(DbHelperOleDb.DataFile)) File.Delete(DbHelperOleDb.DataFile);
        DbHelperOleDb.CreateDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
    }

    public static void Ready() { }
}

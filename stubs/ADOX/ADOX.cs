// Stand-in for the COM library ADOX (ADO Extensions for DDL and Security, msadox.dll) that FileOper
// creates its backup file with. The database is a SQLite file here (stubs/OleDb), so Create makes an
// empty SQLite database at the connection string's Data Source.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
	public class CatalogClass
	{
		/// <summary>Creates a new, empty database at ConnectString's Data Source.</summary>
		public void Create(string ConnectString)
		{
			using (OleDbConnection connection = new OleDbConnection(ConnectString))
			{
				connection.Open();
				using (SqliteCommand cmd = new SqliteCommand("PRAGMA user_version = 0", connection.Inner))
					cmd.ExecuteNonQuery();
			}
		}
	}
}

// Stand-in for the COM library JRO (Jet and Replication Objects, msjro.dll) that FileOper compacts the
// database with. The database is a SQLite file here (stubs/OleDb), so CompactDatabase writes a compacted
// copy of the source database into the destination file with SQLite's VACUUM INTO.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
	public interface JetEngine
	{
		void CompactDatabase(string SourceConnection, string Destconnection);
	}

	public class JetEngineClass : JetEngine
	{
		/// <summary>Compacts the database named by SourceConnection's Data Source into the (new) file named by Destconnection's.</summary>
		public void CompactDatabase(string SourceConnection, string Destconnection)
		{
			using (OleDbConnection source = new OleDbConnection(SourceConnection))
			using (OleDbConnection dest = new OleDbConnection(Destconnection))
			{
				source.Open();
				using (SqliteCommand cmd = new SqliteCommand("VACUUM INTO ?", source.Inner))
				{
					cmd.Parameters.Add(new SqliteParameter { Value = new SqliteConnectionStringBuilder(dest.Inner.ConnectionString).DataSource });
					cmd.ExecuteNonQuery();
				}
			}
		}
	}
}

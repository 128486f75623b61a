// Stand-in for the System.Data.OleDb members that the DAL and DbHelperOleDb call. The Jet engine
// behind OleDb does not run here (and Mono's own OleDb throws NotImplementedException), so these
// classes hand each call on to SQLite through Mono.Data.Sqlite, on the file named by the connection
// string's "Data Source". Parameters are positional ('?'), as in OleDb. The Access SQL that the
// project's own SQL uses is turned into SQLite's in OleDbCommand.Translate.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType { Integer = 3 }

	public sealed class OleDbParameter
	{
		public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
		public OleDbParameter(string name, OleDbType dbType, int size) { ParameterName = name; }
		public string ParameterName { get; set; }
		public object Value { get; set; }
	}

	public sealed class OleDbParameterCollection
	{
		internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();
		public OleDbParameter Add(OleDbParameter p) { Items.Add(p); return p; }
	}

	public sealed class OleDbConnection : IDisposable
	{
		internal SqliteConnection Inner;
		public OleDbConnection(string connectionString)
		{
			Match m = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
			Inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = m.Success ? m.Groups[1].Value.Trim() : "", Version = 3 }.ToString());
		}
		public void Open() { Inner.Open(); }
		public void Dispose() { Inner.Dispose(); }
	}

	public sealed class OleDbCommand : IDisposable
	{
		public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; Parameters = new OleDbParameterCollection(); }
		public string CommandText { get; set; }
		public OleDbConnection Connection { get; set; }
		public OleDbParameterCollection Parameters { get; private set; }

		internal SqliteCommand Build()
		{
			SqliteCommand cmd = new SqliteCommand(Translate(CommandText), Connection.Inner);
			foreach (OleDbParameter p in Parameters.Items)
				cmd.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
			return cmd;
		}
		public int ExecuteNonQuery() { using (SqliteCommand c = Build()) return c.ExecuteNonQuery(); }
		public object ExecuteScalar() { using (SqliteCommand c = Build()) return c.ExecuteScalar(); }
		public void Dispose() { }

		/// <summary>Access SQL to SQLite: "select top N ..." takes a LIMIT, and text joined with "+" takes "||".</summary>
		internal static string Translate(string sql)
		{
			Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
			if (top.Success)
				sql = sql.Substring(0, top.Index) + "select " + sql.Substring(top.Index + top.Length) + " limit " + top.Groups[1].Value;
			// Access joins text with "+": in a "(...) like" term SQLite takes "||"
			sql = Regex.Replace(sql, @"\(([^()']*)\)(?=\s*like\s)", m => m.Value.Replace("+", "||"), RegexOptions.IgnoreCase);
			return sql;
		}
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		private readonly OleDbCommand command;
		public OleDbDataAdapter(OleDbCommand selectCommand) { command = selectCommand; }
		public int Fill(DataSet dataSet, string srcTable)
		{
			using (SqliteCommand c = command.Build())
			using (SqliteDataAdapter a = new SqliteDataAdapter(c))
				return a.Fill(dataSet, srcTable);
		}
		public void Dispose() { }
	}
}

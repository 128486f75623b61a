/*
 * Shared OleDb helper behind the DAL_Client methods. It builds the connection string once from
 * appSettings and the mapped data file path. Each ExecuteSql, GetSingle or Query call opens a
 * fresh connection, runs one command and disposes both before returning, so no connection or
 * transaction lasts between calls. PrepareCommand opens the connection before creating the
 * command. CreateDatabase can build a missing data file from a script.
 */
namespace CRM.DAL
{
	using System;
	using System.Configuration;
	using System.Data;
	using System.Data.OleDb;
	using System.IO;
	using System.Text.RegularExpressions;

	/// <summary>
	/// 数据访问基础类(基于OleDb)
	/// </summary>
	public abstract class DbHelperOleDb
	{
		/// <summary>
		/// 数据库文件的物理路径(appSettings: OleDbDataFile, 虚拟路径)
		/// </summary>
		public static readonly string DataFile = MapPath(StringDecoder.Decode(ConfigurationManager.AppSettings["OleDbDataFile"]));

		/// <summary>
		/// 连接字符串(appSettings: OleDbConnection + 数据库文件)
		/// </summary>
		public static readonly string connectionString = ConfigurationManager.AppSettings["OleDbConnection"] + DataFile;

		/// <summary>
		/// 站点(或程序)根目录下的物理路径
		/// </summary>
		private static string MapPath(string virtualPath)
		{
			// Strips any leading '~' and '/' characters, then joins the rest to the application
			// base directory. For example, "~/data/x" becomes BaseDirectory combined with
			// "data/x".
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, virtualPath.TrimStart('~', '/'));
		}

		/// <summary>
		/// 数据库文件不存在时按建库脚本创建
		/// </summary>
		public static void CreateDatabase(string schemaFile)
		{
			// Returns early when the file exists, so the script runs only for a missing file. An
			// existing file is never checked or changed.
			if (File.Exists(DataFile))
				return;
			Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
			// Removes "--" comments up to the end of each line, then splits on ';' and runs each
			// non-blank piece without parameters. A ';' inside a literal would split that
			// statement.
			foreach (string statement in Regex.Replace(File.ReadAllText(schemaFile), "--[^\n]*", "").Split(';'))
				if (statement.Trim().Length > 0)
					ExecuteSql(statement);
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxID(string FieldName, string TableName)
		{
			object obj = GetSingle("select max(" + FieldName + ") from " + TableName);
			// Null, whether from an empty table or from DBNull, gives 0. Otherwise int.Parse reads
			// the text and throws for any non-integer maximum.
			return obj == null ? 0 : int.Parse(obj.ToString());
		}

		/// <summary>
		/// 是否存在
		/// </summary>
		public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
		{
			object obj = GetSingle(strSql, cmdParms);
			// Returns true only for a non-null scalar that parses to a nonzero int, so strSql must
			// return a number.
			return obj != null && int.Parse(obj.ToString()) != 0;
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			using (OleDbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
				return cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// 执行一条计算查询结果语句，返回查询结果(object)
		/// </summary>
		public static object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			using (OleDbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				object obj = cmd.ExecuteScalar();
				// Maps DBNull to null so callers need only one null check.
				return obj == null || obj == DBNull.Value ? null : obj;
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			using (OleDbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
			{
				DataSet ds = new DataSet();
				// Fills a single table named "ds", which callers read as Tables[0].
				da.Fill(ds, "ds");
				return ds;
			}
		}

		private static OleDbCommand PrepareCommand(OleDbConnection conn, string cmdText, OleDbParameter[] cmdParms)
		{
			// The connection is opened before the command is built. The caller's using blocks own
			// the connection and the command and dispose both.
			conn.Open();
			OleDbCommand cmd = new OleDbCommand(cmdText, conn);
			// Adds the parameters in array order, which is the order OleDb binds them. Calling
			// with no parameters gives an empty array, but an explicit null array throws here.
			foreach (OleDbParameter parm in cmdParms)
				cmd.Parameters.Add(parm);
			return cmd;
		}
	}
}

/*
 * Builds stored-procedure commands, each on its own newly opened SqlConnection. The connection
 * string is looked up by key in appSettings at construction.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace PubClass
{
	/// <summary>
	/// database 存储过程调用：连接串取自 appSettings 中 connkey 键的值。
	/// </summary>
	public class database
	{
		private string conStr="";

		public database(string connkey)
		{
			// A missing key leaves conStr null, so the failure only shows when CreateCommand opens
			// the connection.
			conStr=ConfigurationSettings.AppSettings[connkey];
		}

		/// <summary>
		/// 返回已打开连接的存储过程命令；连接随命令交给调用者，由其关闭（或以 CloseConnection 读取）。
		/// </summary>
		public SqlCommand CreateCommand(string procName,SqlParameter[] prams)
		{
			SqlConnection conn=new SqlConnection(conStr);
			conn.Open();
			SqlCommand cmd=new SqlCommand(procName,conn);
			cmd.CommandType=CommandType.StoredProcedure;
			// A null array means the procedure takes no parameters.
			if (prams!=null)
			{
				foreach(SqlParameter parameter in prams)
					cmd.Parameters.Add(parameter);
			}
			return cmd;
		}
	}
}

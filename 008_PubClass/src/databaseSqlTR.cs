/*
 * Runs one SQL text repeatedly, with different parameter sets, inside a single transaction on one
 * connection. Callers set sql, call BeginTransaction, call ExecuteNonQuery once per parameter set,
 * then Commit or Rollback, and finally Close. Calling ExecuteNonQuery before BeginTransaction
 * finds no open connection or transaction.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace PubClass
{
	/// <summary>
	/// databaseSqlTR 在一个事务中多次执行同一条 sql 语句：连接串取自 appSettings 中 conkey 键的值。
	/// </summary>
	public class databaseSqlTR
	{
		private SqlConnection conn;
		private SqlTransaction trans;
		private string _sql="";

		public databaseSqlTR(string conkey)
		{
			conn=new SqlConnection(ConfigurationSettings.AppSettings[conkey]);
		}

		//每次 ExecuteNonQuery 执行的语句
		public string sql
		{
			get{return _sql;}
			set{_sql=value;}
		}

		//打开连接并开始事务
		public void BeginTransaction()
		{
			conn.Open();
			trans=conn.BeginTransaction();
		}

		public SqlParameter MakeInParam(string ParamName,SqlDbType DbType,int Size,object Value)
		{
			SqlParameter param=new SqlParameter(ParamName,DbType,Size);
			param.Direction=ParameterDirection.Input;
			param.Value=Value;
			return param;
		}

		//在事务中以给定参数执行 sql，返回影响的行数
		public int ExecuteNonQuery(SqlParameter[] prams)
		{
			// Each call builds a new command bound to the current transaction. prams must not be
			// null, and a SqlParameter can belong to only one command's collection, so each call
			// needs new parameter objects, for example from MakeInParam.
			SqlCommand cmd=new SqlCommand(_sql,conn,trans);
			foreach(SqlParameter parameter in prams)
				cmd.Parameters.Add(parameter);
			return cmd.ExecuteNonQuery();
		}

		public void Commit()
		{
			trans.Commit();
			// Clearing trans lets a later Rollback do nothing instead of acting on a finished
			// transaction.
			trans=null;
		}

		//回滚未提交的事务；事务未能开始时（如连接失败）无事可回滚
		public void Rollback()
		{
			if (trans!=null) trans.Rollback();
			trans=null;
		}

		public void Close()
		{
			conn.Close();
		}
	}
}

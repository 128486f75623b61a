/*
 * Copies query results from a SqlDataReader into a detached DataTable, so callers can keep the
 * rows after the reader is finished.
 */
using System.Data;
using System.Data.SqlClient;

namespace PubClass
{
	/// <summary>
	/// DataConvert 数据转换。
	/// </summary>
	public class DataConvert
	{
		public DataConvert()
		{
		}

		//把 DataReader 余下的行复制到新的 DataTable，列名和类型取自 DataReader；DataReader 不关闭
		public DataTable ConvertDataReaderToDataTable(SqlDataReader dr)
		{
			DataTable dt=new DataTable();
			for(int i=0;i<dr.FieldCount;i++)
				dt.Columns.Add(dr.GetName(i),dr.GetFieldType(i));
			// One buffer serves all rows: Rows.Add copies the values into a new row, so the next
			// GetValues may overwrite it.
			object[] values=new object[dr.FieldCount];
			while(dr.Read())
			{
				dr.GetValues(values);
				dt.Rows.Add(values);
			}
			return dt;
		}
	}
}

/*
 * Lists rows of one table through a shared static TableAccess, which is built once from a decoded
 * table name and key column.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Org_Role
	{
		private static readonly TableAccess<CRM.Model.Org_Role> table = new TableAccess<CRM.Model.Org_Role>(StringDecoder.Decode("TwByAGcAXwBSAG8AbABlAA=="), StringDecoder.Decode("UgBvAGwAZQBJAEQA"));

		public Org_Role()
		{
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return table.GetList(strWhere);
		}
	}
}

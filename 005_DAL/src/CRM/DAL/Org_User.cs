/*
 * Static data access for one entity. Every method forwards to a single shared TableAccess that is
 * built once from decoded table and key names. Reads return a mapped model or a DataSet, and
 * Update writes the model back by its key.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Org_User
	{
		private static readonly TableAccess<CRM.Model.Org_User> table = new TableAccess<CRM.Model.Org_User>(StringDecoder.Decode("TwByAGcAXwBVAHMAZQByAA=="), StringDecoder.Decode("VQBzAGUAcgBJAEQA"));

		public Org_User()
		{
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Org_User GetModel(int UserID)
		{
			return table.GetModel(UserID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return table.GetList(strWhere);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Org_User GetModelByWhere(string strWhere)
		{
			// Returns null when the condition matches no row; when several rows match, only the
			// first is mapped.
			return table.GetModelByWhere(strWhere);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Org_User model)
		{
			return table.Update(model);
		}
	}
}

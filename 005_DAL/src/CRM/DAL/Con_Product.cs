/*
 * Static data access for one table. Each method forwards to one shared TableAccess, which is built
 * from a table name and a key column name decoded through StringDecoder. The int parameter
 * Contract_ID is the value handed to TableAccess as the row key, and strWhere text goes through
 * unchanged.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Con_Product
	{
		/// <summary>
		/// Static readonly, so the names are decoded once per type and every method shares this
		/// object.
		/// </summary>
		private static readonly TableAccess<CRM.Model.Con_Product> table = new TableAccess<CRM.Model.Con_Product>(StringDecoder.Decode("QwBvAG4AXwBQAHIAbwBkAHUAYwB0AA=="), StringDecoder.Decode("QwBvAG4AdAByAGEAYwB0AF8ASQBEAA=="));

		/// <summary>
		/// Empty; all access is through static methods.
		/// </summary>
		public Con_Product()
		{
		}
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
			return table.GetMaxId();
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Contract_ID)
		{
			return table.Exists(Contract_ID);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Con_Product model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Con_Product model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Contract_ID)
		{
			return table.Delete(Contract_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return table.BatchDelete(strWhere);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Con_Product GetModel(int Contract_ID)
		{
			return table.GetModel(Contract_ID);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Con_Product GetModelByWhere(string strWhere)
		{
			return table.GetModelByWhere(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return table.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum, string strWhere)
		{
			// topNum and strWhere are passed as strings, just as the caller gave them.
			return table.GetTopList(topNum, strWhere);
		}
	}
}

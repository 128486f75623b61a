/*
 * Static data access for one table through a shared TableAccess, built from a table name and a key
 * column name decoded by StringDecoder once per type. Every method forwards its key, model or
 * caller text unchanged and returns what TableAccess returns.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Client_Type
	{
		/// <summary>
		/// Static readonly, so the decode happens once and every call uses this instance.
		/// </summary>
		private static readonly TableAccess<CRM.Model.Client_Type> table = new TableAccess<CRM.Model.Client_Type>(StringDecoder.Decode("QwBsAGkAZQBuAHQAXwBUAHkAcABlAA=="), StringDecoder.Decode("QwBsAGkAZQBuAHQAXwBUAHkAcABlAEkAZAA="));

		/// <summary>
		/// Does nothing; the class is used only through its static members.
		/// </summary>
		public Client_Type()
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
		public static bool Exists(int Client_TypeId)
		{
			return table.Exists(Client_TypeId);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Client_Type model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Client_Type model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Client_TypeId)
		{
			return table.Delete(Client_TypeId);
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
		public static CRM.Model.Client_Type GetModel(int Client_TypeId)
		{
			return table.GetModel(Client_TypeId);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Client_Type GetModelByWhere(string strWhere)
		{
			// Forwards strWhere as given; the model returned is whatever TableAccess finds for it.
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
			return table.GetTopList(topNum, strWhere);
		}
	}
}

/*
 * Static data access for one table through a shared TableAccess, which is built from a table name
 * and a key column name decoded by StringDecoder. Most methods forward to that object, using the
 * int key or the caller's strWhere text. GetLists instead runs a whole query of the caller's
 * through DbHelperOleDb.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Cl_Contract
	{
		/// <summary>
		/// Decoded once, when the type's static field is initialized; every TableAccess call below
		/// uses this one instance.
		/// </summary>
		private static readonly TableAccess<CRM.Model.Cl_Contract> table = new TableAccess<CRM.Model.Cl_Contract>(StringDecoder.Decode("QwBsAF8AQwBvAG4AdAByAGEAYwB0AA=="), StringDecoder.Decode("QwBsAF8AQwBvAG4AdAByAGEAYwB0AEkAZAA="));

		public Cl_Contract()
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
		public static bool Exists(int Cl_ContractId)
		{
			return table.Exists(Cl_ContractId);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Cl_Contract model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Cl_Contract model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Cl_ContractId)
		{
			return table.Delete(Cl_ContractId);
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
		public static CRM.Model.Cl_Contract GetModel(int Cl_ContractId)
		{
			return table.GetModel(Cl_ContractId);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Cl_Contract GetModelByWhere(string strWhere)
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
			return table.GetTopList(topNum, strWhere);
		}
		/// <summary>
		/// 获得数据列表(调用方给出完整的查询语句)
		/// </summary>
		public static DataSet GetLists(string strSql)
		{
			return DbHelperOleDb.Query(strSql);
		}
	}
}

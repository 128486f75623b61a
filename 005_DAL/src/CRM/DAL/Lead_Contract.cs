/*
 * Gives static calls for one record type by forwarding each one unchanged to a single shared
 * TableAccess instance, built from two decoded strings. No method adds checks or logic of its own.
 * Results, exceptions and the handling of where-clause and topNum strings all come from that
 * instance.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Lead_Contract
	{
		/// <summary>
		/// Built once by the type initializer on first use of the class. If that construction
		/// throws, every later member call fails with TypeInitializationException.
		/// </summary>
		private static readonly TableAccess<CRM.Model.Lead_Contract> table = new TableAccess<CRM.Model.Lead_Contract>(StringDecoder.Decode("TABlAGEAZABfAEMAbwBuAHQAcgBhAGMAdAA="), StringDecoder.Decode("TABlAGEAZABfAEkAZAA="));

		/// <summary>
		/// Instances carry no state, because all members are static and share the field above.
		/// </summary>
		public Lead_Contract()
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
		public static bool Exists(int Lead_Id)
		{
			return table.Exists(Lead_Id);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Lead_Contract model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Lead_Contract model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Lead_Id)
		{
			return table.Delete(Lead_Id);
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
		public static CRM.Model.Lead_Contract GetModel(int Lead_Id)
		{
			return table.GetModel(Lead_Id);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Lead_Contract GetModelByWhere(string strWhere)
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
	}
}

/*
 * Gives static calls for one record type, each forwarded unchanged to a single shared TableAccess
 * instance built from two decoded strings. No method adds checks or logic of its own, so return
 * values, exceptions and the handling of where-clause and topNum strings come from that instance.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Finance_In
	{
		/// <summary>
		/// The type initializer creates this once, on first use of the class. Its second
		/// constructor string has the same encoded text as the one in Finance_Out and
		/// Finnace_analysis.
		/// </summary>
		private static readonly TableAccess<CRM.Model.Finance_In> table = new TableAccess<CRM.Model.Finance_In>(StringDecoder.Decode("RgBpAG4AYQBuAGMAZQBfAEkAbgA="), StringDecoder.Decode("RgBpAG4AYQBuAGMAZQBfAEkAZAA="));

		/// <summary>
		/// Instances carry no state, because all members are static and share the field above.
		/// </summary>
		public Finance_In()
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
		public static bool Exists(int Finance_Id)
		{
			return table.Exists(Finance_Id);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Finance_In model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Finance_In model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Finance_Id)
		{
			return table.Delete(Finance_Id);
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
		public static CRM.Model.Finance_In GetModel(int Finance_Id)
		{
			return table.GetModel(Finance_Id);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Finance_In GetModelByWhere(string strWhere)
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

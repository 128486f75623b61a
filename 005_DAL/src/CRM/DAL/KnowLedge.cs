/*
 * Gives static calls for one record type by handing each one unchanged to a single shared
 * TableAccess instance, built from two decoded strings. No method adds logic of its own. Return
 * values, exceptions and the handling of the where-clause and topNum strings come from that
 * instance.
 */
namespace CRM.DAL
{
	using System.Data;

	public class KnowLedge
	{
		/// <summary>
		/// Created once by the type initializer when the class is first used. If StringDecoder or
		/// the constructor throws, every later call to any member fails with
		/// TypeInitializationException.
		/// </summary>
		private static readonly TableAccess<CRM.Model.KnowLedge> table = new TableAccess<CRM.Model.KnowLedge>(StringDecoder.Decode("SwBuAG8AdwBMAGUAZABnAGUA"), StringDecoder.Decode("SwBuAG8AdwBMAGUAZABnAGUAXwBJAEQA"));

		/// <summary>
		/// An instance holds nothing, because all members go through the static field.
		/// </summary>
		public KnowLedge()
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
		public static bool Exists(int KnowLedge_ID)
		{
			return table.Exists(KnowLedge_ID);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.KnowLedge model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.KnowLedge model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int KnowLedge_ID)
		{
			return table.Delete(KnowLedge_ID);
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
		public static CRM.Model.KnowLedge GetModel(int KnowLedge_ID)
		{
			return table.GetModel(KnowLedge_ID);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.KnowLedge GetModelByWhere(string strWhere)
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

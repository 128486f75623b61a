/*
 * Static data access for one table. Each method forwards to one shared TableAccess, built from a
 * table name and a key column name decoded through StringDecoder when the type initializes. Int
 * arguments are key values; strWhere and topNum are passed on as the caller wrote them. Return
 * values come straight from TableAccess.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Client_TrackType
	{
		/// <summary>
		/// Static readonly field: the names are decoded once, and all methods share this object.
		/// </summary>
		private static readonly TableAccess<CRM.Model.Client_TrackType> table = new TableAccess<CRM.Model.Client_TrackType>(StringDecoder.Decode("QwBsAGkAZQBuAHQAXwBUAHIAYQBjAGsAVAB5AHAAZQA="), StringDecoder.Decode("QwBsAGkAZQBuAHQAXwBUAHIAYQBjAGsAVAB5AHAAZQBJAEQA"));

		/// <summary>
		/// Empty; all members are static.
		/// </summary>
		public Client_TrackType()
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
		public static bool Exists(int Client_TrackTypeID)
		{
			return table.Exists(Client_TrackTypeID);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Client_TrackType model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Client_TrackType model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Client_TrackTypeID)
		{
			return table.Delete(Client_TrackTypeID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			// The caller's strWhere text is forwarded unchanged.
			return table.BatchDelete(strWhere);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Client_TrackType GetModel(int Client_TrackTypeID)
		{
			return table.GetModel(Client_TrackTypeID);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Client_TrackType GetModelByWhere(string strWhere)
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

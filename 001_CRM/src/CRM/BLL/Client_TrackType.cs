/*
 * Business-layer pass-through for client track type records: every static method calls the
 * same-named method of CRM.DAL.Client_TrackType with the arguments it received and returns that
 * value directly. With no state and no logic of its own, the class relies on the data layer for
 * validation, errors and the meaning of each return value.
 */
using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Client_TrackType
	/// </summary>
	public class Client_TrackType
	{
		/// <summary>
		/// Empty constructor; callers use the static methods without creating an instance.
		/// </summary>
		public Client_TrackType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Client_TrackType.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Client_TrackTypeID)
		{
			return CRM.DAL.Client_TrackType.Exists(Client_TrackTypeID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Client_TrackType model)
		{
			return CRM.DAL.Client_TrackType.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Client_TrackType model)
		{
			return CRM.DAL.Client_TrackType.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Client_TrackTypeID)
		{
			
			return CRM.DAL.Client_TrackType.Delete(Client_TrackTypeID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			// strWhere is handed over unchanged, so whatever condition text the caller builds is
			// what the data layer receives.
			return CRM.DAL.Client_TrackType.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Client_TrackType GetModel(int Client_TrackTypeID)
		{
			
			return CRM.DAL.Client_TrackType.GetModel(Client_TrackTypeID);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Client_TrackType GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Client_TrackType.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Client_TrackType.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			// Same data-layer GetList call as GetList, only with an empty string fixed as the
			// condition.
			return CRM.DAL.Client_TrackType.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			// topNum is a string and is passed along without conversion or range checks.
			return CRM.DAL.Client_TrackType.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

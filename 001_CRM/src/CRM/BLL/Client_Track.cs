using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Client_Track
	/// </summary>
	public class Client_Track
	{
		public Client_Track()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Client_Track.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Client_TrackID)
		{
			return CRM.DAL.Client_Track.Exists(Client_TrackID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Client_Track model)
		{
			return CRM.DAL.Client_Track.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Client_Track model)
		{
			return CRM.DAL.Client_Track.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Client_TrackID)
		{
			
			return CRM.DAL.Client_Track.Delete(Client_TrackID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Client_Track.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Client_Track GetModel(int Client_TrackID)
		{
			
			return CRM.DAL.Client_Track.GetModel(Client_TrackID);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Client_Track GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Client_Track.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Client_Track.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Client_Track.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Client_Track.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

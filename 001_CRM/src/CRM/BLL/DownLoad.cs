using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// DownLoad
	/// </summary>
	public class DownLoad
	{
		public DownLoad()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.DownLoad.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int DownID)
		{
			return CRM.DAL.DownLoad.Exists(DownID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.DownLoad model)
		{
			return CRM.DAL.DownLoad.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.DownLoad model)
		{
			return CRM.DAL.DownLoad.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int DownID)
		{
			
			return CRM.DAL.DownLoad.Delete(DownID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.DownLoad.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.DownLoad GetModel(int DownID)
		{
			
			return CRM.DAL.DownLoad.GetModel(DownID);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.DownLoad GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.DownLoad.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.DownLoad.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.DownLoad.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.DownLoad.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

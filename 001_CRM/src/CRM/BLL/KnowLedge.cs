using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// KnowLedge
	/// </summary>
	public class KnowLedge
	{
		public KnowLedge()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.KnowLedge.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int KnowLedge_ID)
		{
			return CRM.DAL.KnowLedge.Exists(KnowLedge_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.KnowLedge model)
		{
			return CRM.DAL.KnowLedge.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.KnowLedge model)
		{
			return CRM.DAL.KnowLedge.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int KnowLedge_ID)
		{
			
			return CRM.DAL.KnowLedge.Delete(KnowLedge_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.KnowLedge.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.KnowLedge GetModel(int KnowLedge_ID)
		{
			
			return CRM.DAL.KnowLedge.GetModel(KnowLedge_ID);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.KnowLedge GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.KnowLedge.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.KnowLedge.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.KnowLedge.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.KnowLedge.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Client_War
	/// </summary>
	public class Client_War
	{
		public Client_War()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Client_War.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int War_Id)
		{
			return CRM.DAL.Client_War.Exists(War_Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Client_War model)
		{
			return CRM.DAL.Client_War.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Client_War model)
		{
			return CRM.DAL.Client_War.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int War_Id)
		{
			
			return CRM.DAL.Client_War.Delete(War_Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Client_War.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Client_War GetModel(int War_Id)
		{
			
			return CRM.DAL.Client_War.GetModel(War_Id);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Client_War GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Client_War.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Client_War.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Client_War.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Client_War.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Client_Type
	/// </summary>
	public class Client_Type
	{
		public Client_Type()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Client_Type.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Client_TypeId)
		{
			return CRM.DAL.Client_Type.Exists(Client_TypeId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Client_Type model)
		{
			return CRM.DAL.Client_Type.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Client_Type model)
		{
			return CRM.DAL.Client_Type.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Client_TypeId)
		{
			
			return CRM.DAL.Client_Type.Delete(Client_TypeId);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Client_Type.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Client_Type GetModel(int Client_TypeId)
		{
			
			return CRM.DAL.Client_Type.GetModel(Client_TypeId);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Client_Type GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Client_Type.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Client_Type.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Client_Type.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Client_Type.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Con_Product
	/// </summary>
	public class Con_Product
	{
		public Con_Product()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Con_Product.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Contract_ID)
		{
			return CRM.DAL.Con_Product.Exists(Contract_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Con_Product model)
		{
			return CRM.DAL.Con_Product.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Con_Product model)
		{
			return CRM.DAL.Con_Product.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Contract_ID)
		{
			
			return CRM.DAL.Con_Product.Delete(Contract_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Con_Product.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Con_Product GetModel(int Contract_ID)
		{
			
			return CRM.DAL.Con_Product.GetModel(Contract_ID);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Con_Product GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Con_Product.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Con_Product.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Con_Product.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Con_Product.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

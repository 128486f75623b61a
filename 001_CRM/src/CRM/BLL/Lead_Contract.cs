using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Lead_Contract
	/// </summary>
	public class Lead_Contract
	{
		public Lead_Contract()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Lead_Contract.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Lead_Id)
		{
			return CRM.DAL.Lead_Contract.Exists(Lead_Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Lead_Contract model)
		{
			return CRM.DAL.Lead_Contract.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Lead_Contract model)
		{
			return CRM.DAL.Lead_Contract.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Lead_Id)
		{
			
			return CRM.DAL.Lead_Contract.Delete(Lead_Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Lead_Contract.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Lead_Contract GetModel(int Lead_Id)
		{
			
			return CRM.DAL.Lead_Contract.GetModel(Lead_Id);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Lead_Contract GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Lead_Contract.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Lead_Contract.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Lead_Contract.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Lead_Contract.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

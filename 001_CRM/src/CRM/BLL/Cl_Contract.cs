using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Cl_Contract
	/// </summary>
	public class Cl_Contract
	{
		public Cl_Contract()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Cl_Contract.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Cl_ContractId)
		{
			return CRM.DAL.Cl_Contract.Exists(Cl_ContractId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Cl_Contract model)
		{
			return CRM.DAL.Cl_Contract.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Cl_Contract model)
		{
			return CRM.DAL.Cl_Contract.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Cl_ContractId)
		{
			
			return CRM.DAL.Cl_Contract.Delete(Cl_ContractId);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Cl_Contract.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Cl_Contract GetModel(int Cl_ContractId)
		{
			
			return CRM.DAL.Cl_Contract.GetModel(Cl_ContractId);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Cl_Contract GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Cl_Contract.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Cl_Contract.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetLists(string strWhere)
		{
			return CRM.DAL.Cl_Contract.GetLists(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Cl_Contract.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Cl_Contract.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

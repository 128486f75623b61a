using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Bank
	/// </summary>
	public class Bank
	{
		public Bank()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Bank.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Bank_Id)
		{
			return CRM.DAL.Bank.Exists(Bank_Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Bank model)
		{
			return CRM.DAL.Bank.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Bank model)
		{
			return CRM.DAL.Bank.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Bank_Id)
		{
			
			return CRM.DAL.Bank.Delete(Bank_Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Bank.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Bank GetModel(int Bank_Id)
		{
			
			return CRM.DAL.Bank.GetModel(Bank_Id);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Bank GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Bank.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Bank.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Bank.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Bank.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

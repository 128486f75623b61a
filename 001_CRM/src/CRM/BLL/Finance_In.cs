using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Finance_In
	/// </summary>
	public class Finance_In
	{
		public Finance_In()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Finance_In.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Finance_Id)
		{
			return CRM.DAL.Finance_In.Exists(Finance_Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Finance_In model)
		{
			return CRM.DAL.Finance_In.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Finance_In model)
		{
			return CRM.DAL.Finance_In.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Finance_Id)
		{
			
			return CRM.DAL.Finance_In.Delete(Finance_Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Finance_In.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Finance_In GetModel(int Finance_Id)
		{
			
			return CRM.DAL.Finance_In.GetModel(Finance_Id);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Finance_In GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Finance_In.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Finance_In.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Finance_In.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Finance_In.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

/*
 * Business-layer pass-through for Finnace_analysis records: each static method forwards its
 * arguments unchanged to the same-named method of CRM.DAL.Finnace_analysis and returns the result
 * directly. The id parameter of Exists, Delete and GetModel is named Finance_Id and passed as is.
 * Validation, errors and return meanings all come from the data layer.
 */
using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Finnace_analysis
	/// </summary>
	public class Finnace_analysis
	{
		/// <summary>
		/// Empty constructor; the class holds no state and all its methods are static.
		/// </summary>
		public Finnace_analysis()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Finnace_analysis.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Finance_Id)
		{
			return CRM.DAL.Finnace_analysis.Exists(Finance_Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Finnace_analysis model)
		{
			return CRM.DAL.Finnace_analysis.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Finnace_analysis model)
		{
			return CRM.DAL.Finnace_analysis.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Finance_Id)
		{
			
			return CRM.DAL.Finnace_analysis.Delete(Finance_Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			// The condition text passes straight through with no inspection here.
			return CRM.DAL.Finnace_analysis.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Finnace_analysis GetModel(int Finance_Id)
		{
			
			return CRM.DAL.Finnace_analysis.GetModel(Finance_Id);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Finnace_analysis GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Finnace_analysis.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Finnace_analysis.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			// Delegates to the data layer's GetList with an empty string fixed as the condition.
			return CRM.DAL.Finnace_analysis.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			// Neither argument is parsed or checked before forwarding.
			return CRM.DAL.Finnace_analysis.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

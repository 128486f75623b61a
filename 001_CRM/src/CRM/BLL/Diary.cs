using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Diary
	/// </summary>
	public class Diary
	{
		public Diary()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Diary.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int DiaryID)
		{
			return CRM.DAL.Diary.Exists(DiaryID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Diary model)
		{
			return CRM.DAL.Diary.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Diary model)
		{
			return CRM.DAL.Diary.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int DiaryID)
		{
			
			return CRM.DAL.Diary.Delete(DiaryID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Diary.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Diary GetModel(int DiaryID)
		{
			
			return CRM.DAL.Diary.GetModel(DiaryID);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Diary GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Diary.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Diary.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Diary.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Diary.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Menu
	/// </summary>
	public class Menu
	{
		public Menu()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Menu.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int MenuId)
		{
			return CRM.DAL.Menu.Exists(MenuId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Menu model)
		{
			return CRM.DAL.Menu.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Menu model)
		{
			return CRM.DAL.Menu.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int MenuId)
		{
			
			return CRM.DAL.Menu.Delete(MenuId);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Menu.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Menu GetModel(int MenuId)
		{
			
			return CRM.DAL.Menu.GetModel(MenuId);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Menu GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Menu.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Menu.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Menu.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Menu.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

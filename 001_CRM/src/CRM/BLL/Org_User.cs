/*
 * Passes user lookups, listing and updates straight to the data layer; each method forwards its
 * argument unchanged and returns that layer's result.
 */
using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Org_User
	/// </summary>
	public class Org_User
	{
		public Org_User()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Org_User GetModel(int UserID)
		{
			return CRM.DAL.Org_User.GetModel(UserID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Org_User.GetList(strWhere);
		}

		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Org_User GetModelByWhere(string strWhere)
		{
			// Selects by filter text instead of by UserID; this layer adds no checks to it.
			return CRM.DAL.Org_User.GetModelByWhere(strWhere);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Org_User model)
		{
			return CRM.DAL.Org_User.Update(model);
		}

		#endregion  BasicMethod
	}
}

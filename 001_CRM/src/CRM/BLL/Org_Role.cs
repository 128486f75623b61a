/*
 * Lists roles by passing the caller's filter text, unchanged, to the data layer and returning its
 * DataSet.
 */
using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Org_Role
	/// </summary>
	public class Org_Role
	{
		public Org_Role()
		{}
		#region  BasicMethod

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Org_Role.GetList(strWhere);
		}

		#endregion  BasicMethod
	}
}

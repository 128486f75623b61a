using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Org_Dept
	/// </summary>
	public class Org_Dept
	{
		public Org_Dept()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Org_Dept GetModel(int TreeID)
		{
			return CRM.DAL.Org_Dept.GetModel(TreeID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Org_Dept.GetList(strWhere);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Org_Dept model)
		{
			return CRM.DAL.Org_Dept.Add(model);
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
			return CRM.DAL.Org_Dept.GetMaxId();
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Org_Dept model)
		{
			return CRM.DAL.Org_Dept.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int TreeID)
		{
			return CRM.DAL.Org_Dept.Delete(TreeID);
		}

		#endregion  BasicMethod
	}
}

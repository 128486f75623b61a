/*
 * Business-layer pass-through for address book group records: each static method hands its
 * arguments unchanged to the same-named method of CRM.DAL.AddressBook_Group and returns that
 * result as is. Any checking, error handling or meaning of the returned counts and ids therefore
 * comes from the data layer.
 */
using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// AddressBook_Group
	/// </summary>
	public class AddressBook_Group
	{
		/// <summary>
		/// Empty constructor; all members are static, so callers never need an instance.
		/// </summary>
		public AddressBook_Group()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.AddressBook_Group.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int GroupID)
		{
			return CRM.DAL.AddressBook_Group.Exists(GroupID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.AddressBook_Group model)
		{
			return CRM.DAL.AddressBook_Group.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.AddressBook_Group model)
		{
			return CRM.DAL.AddressBook_Group.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int GroupID)
		{
			
			return CRM.DAL.AddressBook_Group.Delete(GroupID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			// The condition string reaches the data layer exactly as given, with no checking or
			// escaping at this level.
			return CRM.DAL.AddressBook_Group.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.AddressBook_Group GetModel(int GroupID)
		{
			
			return CRM.DAL.AddressBook_Group.GetModel(GroupID);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.AddressBook_Group GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.AddressBook_Group.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.AddressBook_Group.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			// Reuses the data layer's GetList with an empty string as the condition, so it follows
			// the same query path as GetList.
			return CRM.DAL.AddressBook_Group.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			// topNum stays a string and is forwarded without parsing.
			return CRM.DAL.AddressBook_Group.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

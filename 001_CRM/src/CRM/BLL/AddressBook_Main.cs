/*
 * Business-layer pass-through for address book entries: each static method forwards its arguments
 * unchanged to the same-named member of CRM.DAL.AddressBook_Main and returns that result
 * untouched. Nothing is validated or cached here, so the data layer decides what a returned int or
 * a missing record means.
 */
using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// AddressBook_Main
	/// </summary>
	public class AddressBook_Main
	{
		/// <summary>
		/// Does nothing; every method is static and the class keeps no state.
		/// </summary>
		public AddressBook_Main()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.AddressBook_Main.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int AddressBookID)
		{
			return CRM.DAL.AddressBook_Main.Exists(AddressBookID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.AddressBook_Main model)
		{
			return CRM.DAL.AddressBook_Main.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.AddressBook_Main model)
		{
			return CRM.DAL.AddressBook_Main.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int AddressBookID)
		{
			
			return CRM.DAL.AddressBook_Main.Delete(AddressBookID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			// The where-clause text is forwarded verbatim; this layer adds no checks of its own.
			return CRM.DAL.AddressBook_Main.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.AddressBook_Main GetModel(int AddressBookID)
		{
			
			return CRM.DAL.AddressBook_Main.GetModel(AddressBookID);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.AddressBook_Main GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.AddressBook_Main.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.AddressBook_Main.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			// Calls the data layer's GetList with an empty string instead of a caller-supplied
			// condition, sharing GetList's code path.
			return CRM.DAL.AddressBook_Main.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			// Both arguments go through as strings; topNum is not converted to a number here.
			return CRM.DAL.AddressBook_Main.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

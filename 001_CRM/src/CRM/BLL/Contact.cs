using System.Data;
using CRM.Model;

namespace CRM.BLL
{
	/// <summary>
	/// Contact
	/// </summary>
	public class Contact
	{
		public Contact()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
		return CRM.DAL.Contact.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int Contact_Id)
		{
			return CRM.DAL.Contact.Exists(Contact_Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Contact model)
		{
			return CRM.DAL.Contact.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Contact model)
		{
			return CRM.DAL.Contact.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Contact_Id)
		{
			
			return CRM.DAL.Contact.Delete(Contact_Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return CRM.DAL.Contact.BatchDelete(strWhere);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Contact GetModel(int Contact_Id)
		{
			
			return CRM.DAL.Contact.GetModel(Contact_Id);
		}


		/// <summary>
		/// 得到一个对象实体,根据条件
		/// </summary>
		public static CRM.Model.Contact GetModelByWhere(string strWhere)
		{		
			return CRM.DAL.Contact.GetModelByWhere(strWhere);
		}	

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return CRM.DAL.Contact.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetAllList()
		{
			return CRM.DAL.Contact.GetList("");
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum,string strWhere)
		{
			return CRM.DAL.Contact.GetTopList(topNum,strWhere);
		}
	

		#endregion  BasicMethod
	}
}

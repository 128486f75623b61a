/*
 * Static data access for one table. Each method forwards to a single shared TableAccess, which is
 * built from a table name and a key column name decoded by StringDecoder. Methods taking an int
 * address a row by that key; the others pass the caller's text to TableAccess unchanged.
 */
namespace CRM.DAL
{
	using System.Data;

	public class AddressBook_Main
	{
		/// <summary>
		/// Static readonly, so both names are decoded once per type and one TableAccess serves
		/// every call.
		/// </summary>
		private static readonly TableAccess<CRM.Model.AddressBook_Main> table = new TableAccess<CRM.Model.AddressBook_Main>(StringDecoder.Decode("QQBkAGQAcgBlAHMAcwBCAG8AbwBrAF8ATQBhAGkAbgA="), StringDecoder.Decode("QQBkAGQAcgBlAHMAcwBCAG8AbwBrAEkARAA="));

		/// <summary>
		/// Does nothing; every member is static, so no instance is needed.
		/// </summary>
		public AddressBook_Main()
		{
		}
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
			return table.GetMaxId();
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int AddressBookID)
		{
			return table.Exists(AddressBookID);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.AddressBook_Main model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.AddressBook_Main model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int AddressBookID)
		{
			return table.Delete(AddressBookID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			return table.BatchDelete(strWhere);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.AddressBook_Main GetModel(int AddressBookID)
		{
			return table.GetModel(AddressBookID);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.AddressBook_Main GetModelByWhere(string strWhere)
		{
			return table.GetModelByWhere(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return table.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum, string strWhere)
		{
			// topNum stays a string and reaches TableAccess unchanged, together with strWhere.
			return table.GetTopList(topNum, strWhere);
		}
	}
}

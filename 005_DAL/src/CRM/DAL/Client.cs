/*
 * Thin static wrapper over one TableAccess for a single table. The table and key column names are
 * decoded by StringDecoder when the type is first used. Each method passes its int key, model or
 * caller text straight through and returns the TableAccess result unchanged.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Client
	{
		/// <summary>
		/// Static readonly: the decode runs once, and every call shares this object.
		/// </summary>
		private static readonly TableAccess<CRM.Model.Client> table = new TableAccess<CRM.Model.Client>(StringDecoder.Decode("QwBsAGkAZQBuAHQA"), StringDecoder.Decode("QwBsAGkAZQBuAHQAXwBJAGQA"));

		/// <summary>
		/// Empty; the class is used only through its static methods.
		/// </summary>
		public Client()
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
		public static bool Exists(int Client_Id)
		{
			return table.Exists(Client_Id);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Client model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Client model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int Client_Id)
		{
			return table.Delete(Client_Id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			// strWhere goes to TableAccess as given by the caller.
			return table.BatchDelete(strWhere);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Client GetModel(int Client_Id)
		{
			return table.GetModel(Client_Id);
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.Client GetModelByWhere(string strWhere)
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
			return table.GetTopList(topNum, strWhere);
		}
	}
}

/*
 * Gives a smaller set of static calls than the other record classes: lookup, list, add, max id,
 * update and delete. Each is forwarded unchanged to one shared TableAccess instance built from two
 * decoded strings, so behaviour and failures come from that instance.
 */
namespace CRM.DAL
{
	using System.Data;

	public class Org_Dept
	{
		/// <summary>
		/// Created once by the type initializer on first use. If it throws, every later member call
		/// fails with TypeInitializationException.
		/// </summary>
		private static readonly TableAccess<CRM.Model.Org_Dept> table = new TableAccess<CRM.Model.Org_Dept>(StringDecoder.Decode("TwByAGcAXwBEAGUAcAB0AA=="), StringDecoder.Decode("VAByAGUAZQBJAEQA"));

		public Org_Dept()
		{
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.Org_Dept GetModel(int TreeID)
		{
			return table.GetModel(TreeID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			return table.GetList(strWhere);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.Org_Dept model)
		{
			return table.Add(model);
		}
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{
			return table.GetMaxId();
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.Org_Dept model)
		{
			return table.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int TreeID)
		{
			return table.Delete(TreeID);
		}
	}
}

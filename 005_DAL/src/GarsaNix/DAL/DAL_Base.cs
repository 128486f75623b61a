/*
 * Gives each derived data access class static table operations. The table name comes from the
 * entity type's name, the key is its first declared property, and everything delegates to one
 * TableAccess per closed generic type. Static fields initialize in textual order, so Table and Key
 * exist before the TableAccess that uses them is built. GetList pages by fetching a top-N result
 * and dropping the earlier pages' rows in memory.
 */
namespace GarsaNix.DAL
{
	using System;
	using System.Data;
	using System.Reflection;
	using CRM.DAL;

	/// <summary>
	/// GarsaNix 数据访问类的公共部分: 表名为实体类名去掉前缀 Model_, 主键为实体的第一个属性
	/// </summary>
	public abstract class DAL_Base<T> where T : class, new()
	{
		/// <summary>
		/// Cuts as many leading characters as the decoded prefix has, by length alone, without
		/// comparing the text.
		/// </summary>
		private static readonly string Table = typeof(T).Name.Substring(StringDecoder.Decode("TQBvAGQAZQBsAF8A").Length);
		private static readonly string Key = FirstProperty();
		private static readonly TableAccess<T> table = new TableAccess<T>(Table, Key);

		private static string FirstProperty()
		{
			PropertyInfo[] properties = typeof(T).GetProperties();
			// GetProperties promises no order, so sorting by metadata token restores declaration
			// order, and the first declared property becomes the key.
			Array.Sort(properties, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
			return properties[0].Name;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Insert(T model)
		{
			return table.Add(model);
		}

		/// <summary>
		/// 按主键删除一条数据
		/// </summary>
		public static int Delete(int id)
		{
			return table.Delete(id);
		}

		/// <summary>
		/// 更新记录
		/// </summary>
		public static int Update(T model)
		{
			return table.Update(model);
		}

		/// <summary>
		/// 得到实体类
		/// </summary>
		public static T GetSingleRow(int id)
		{
			return table.GetModel(id);
		}

		/// <summary>
		/// 按条件得到数据集
		/// </summary>
		public static DataSet GetListByWhere(string where)
		{
			return table.GetList(where);
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxID()
		{
			return table.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool IsExist(int id)
		{
			return table.Exists(id);
		}

		/// <summary>
		/// 批量删除一批数据(allID: 主键, 以,分割)
		/// </summary>
		public static int BatchDelete(string allID)
		{
			// allID is neither parsed nor parameterized. The text is joined around the bracketed
			// key with the decoded fragments and sent to BatchDelete as its condition.
			return table.BatchDelete(StringDecoder.Decode("WwA=") + Key + StringDecoder.Decode("XQAgAGkAbgAgACgA") + allID + StringDecoder.Decode("KQA="));
		}

		/// <summary>
		/// 获得分页数据列表: PageIndex 从1开始, 超出范围时取第一页或最后一页; ReCount 为符合条件的总记录数
		/// </summary>
		public static DataSet GetList(int PageSize, int PageIndex, string strWhere, out int ReCount)
		{
			string where = strWhere.Trim() == "" ? "" : StringDecoder.Decode("IAB3AGgAZQByAGUAIAA=") + strWhere;
			// ReCount counts every row matching the condition, not just one page's rows.
			ReCount = Convert.ToInt32(DbHelperOleDb.GetSingle(StringDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAxACkAIABmAHIAbwBtACAAWwA=") + Table + StringDecoder.Decode("XQA=") + where));
			// Ceiling division: 25 rows at size 10 give 3 pages. PageSize 0 would divide by zero.
			int pageCount = (ReCount + PageSize - 1) / PageSize;
			// Clamps the page number to the range 1 to pageCount. With no rows, pageCount is 0,
			// Min gives 0 and Max lifts it back to 1. PageIndex 5 with 3 pages becomes 3.
			PageIndex = Math.Max(1, Math.Min(PageIndex, pageCount));
			// Fetches the first PageIndex*PageSize rows in key order, for example 30 rows for page
			// 3 at size 10.
			DataSet ds = DbHelperOleDb.Query(StringDecoder.Decode("cwBlAGwAZQBjAHQAIAB0AG8AcAAgAA==") + PageIndex * PageSize + StringDecoder.Decode("IAAqACAAZgByAG8AbQAgAFsA") + Table + StringDecoder.Decode("XQA=") + where + StringDecoder.Decode("IABvAHIAZABlAHIAIABiAHkAIABbAA==") + Key + StringDecoder.Decode("XQA="));
			// Removes the earlier pages' rows from the front, leaving at most PageSize rows; for
			// page 3 at size 10, the first 20 go.
			for (int skip = (PageIndex - 1) * PageSize; skip > 0; skip--)
				ds.Tables[0].Rows.RemoveAt(0);
			return ds;
		}
	}
}

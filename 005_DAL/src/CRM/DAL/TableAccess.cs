/*
 * Builds parameterized statements for one table from an entity type by reflection, and runs them
 * through DbHelperOleDb. The constructor fixes the column, placeholder and assignment lists once,
 * from T's public read-write properties other than the key. Parameters later emits values in that
 * same property order, which the positional placeholders rely on. Reads come back as a DataSet or,
 * through ToModel, as one populated entity. Methods that take a condition append the caller's text
 * after the Where fragment.
 */
namespace CRM.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.OleDb;
	using System.Globalization;
	using System.Reflection;

	/// <summary>
	/// 单表数据访问: 表名与主键由各数据访问类给出, 字段即实体的属性(字段名=属性名), 值都以参数传入
	/// </summary>
	internal sealed class TableAccess<T> where T : class, new()
	{
		private static readonly string Select = StringDecoder.Decode("cwBlAGwAZQBjAHQAIAAqACAAZgByAG8AbQAgAFsAewAwAH0AXQA=");
		private static readonly string SelectTop = StringDecoder.Decode("cwBlAGwAZQBjAHQAIAB0AG8AcAAgAHsAMgB9ACAAKgAgAGYAcgBvAG0AIABbAHsAMAB9AF0A");
		private static readonly string Count = StringDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAxACkAIABmAHIAbwBtACAAWwB7ADAAfQBdAA==");
		private static readonly string Insert = StringDecoder.Decode("aQBuAHMAZQByAHQAIABpAG4AdABvACAAWwB7ADAAfQBdACAAKAB7ADEAfQApACAAdgBhAGwAdQBlAHMAIAAoAHsAMgB9ACkA");
		private static readonly string UpdateSet = StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAHsAMAB9AF0AIABzAGUAdAAgAHsAMgB9AA==");
		private static readonly string DeleteFrom = StringDecoder.Decode("ZABlAGwAZQB0AGUAIABmAHIAbwBtACAAWwB7ADAAfQBdAA==");
		private static readonly string ByKey = StringDecoder.Decode("IAB3AGgAZQByAGUAIABbAHsAMQB9AF0APQA/AA==");
		private static readonly string Where = StringDecoder.Decode("IAB3AGgAZQByAGUAIAA=");

		private readonly string table;
		private readonly string key;
		/// <summary>
		/// Same order as the joined lists below. Parameters binds values by position, so this order
		/// must not change independently of them.
		/// </summary>
		private readonly PropertyInfo[] fields;
		private readonly string columns, marks, sets;

		public TableAccess(string table, string key)
		{
			this.table = table;
			this.key = key;
			List<PropertyInfo> list = new List<PropertyInfo>();
			List<string> cols = new List<string>(), vals = new List<string>(), assigns = new List<string>();
			// The key is left out, so Add never writes it and Update can append it last as the
			// condition value.
			foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!p.CanRead || !p.CanWrite || p.Name == key)
					continue;
				list.Add(p);
				cols.Add(string.Format(StringDecoder.Decode("WwB7ADAAfQBdAA=="), p.Name));
				vals.Add(StringDecoder.Decode("PwA="));
				assigns.Add(string.Format(StringDecoder.Decode("WwB7ADAAfQBdAD0APwA="), p.Name));
			}
			// Built in one loop with cols, vals and assigns, so entry i of each refers to the same
			// property.
			fields = list.ToArray();
			string sep = StringDecoder.Decode("LAA=");
			columns = string.Join(sep, cols.ToArray());
			marks = string.Join(sep, vals.ToArray());
			sets = string.Join(sep, assigns.ToArray());
		}

		private string Sql(string format, string extra = null)
		{
			// Format argument 0 is the table, 1 the key and 2 the extra text. A template uses
			// whichever it needs, and extra is null when not given.
			return string.Format(format, table, key, extra);
		}

		private OleDbParameter Parameter(string name, object value)
		{
			return new OleDbParameter(string.Format(StringDecoder.Decode("QAB7ADAAfQA="), name), value);
		}

		/// <summary>
		/// Values follow the fields order; with withKey, the key value comes after all of them,
		/// matching an assignment list followed by the ByKey condition.
		/// </summary>
		private OleDbParameter[] Parameters(T model, bool withKey)
		{
			List<OleDbParameter> parameters = new List<OleDbParameter>();
			foreach (PropertyInfo p in fields)
				parameters.Add(Parameter(p.Name, p.GetValue(model, null)));
			if (withKey)
				parameters.Add(Parameter(key, typeof(T).GetProperty(key).GetValue(model, null)));
			return parameters.ToArray();
		}

		private static T ToModel(DataSet ds)
		{
			// No row gives null, not an empty entity; with several rows only the first is mapped.
			if (ds.Tables[0].Rows.Count == 0)
				return null;
			DataRow row = ds.Tables[0].Rows[0];
			T model = new T();
			// Unlike the constructor, this loop includes the key and any writable property. Each
			// one must have a same-named column in the row, because row[p.Name] is read for every
			// one of them.
			foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!p.CanWrite)
					continue;
				object value = row[p.Name];
				// Strings get value.ToString(), so a DBNull becomes an empty string. Other types
				// keep their default on DBNull and are otherwise converted with the invariant
				// culture; for example, a stored 3 of type long becomes int 3 for an int property.
				if (p.PropertyType == typeof(string))
					p.SetValue(model, value.ToString(), null);
				else if (value != DBNull.Value)
					p.SetValue(model, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture), null);
			}
			return model;
		}

		public int GetMaxId()
		{
			return DbHelperOleDb.GetMaxID(key, table);
		}

		public bool Exists(int id)
		{
			// Only the id is a parameter; the key column name is formatted into the text.
			return DbHelperOleDb.Exists(Sql(Count + ByKey), Parameter(key, id));
		}

		public int Add(T model)
		{
			// Formats Insert directly with columns and marks rather than through Sql, so argument
			// 1 here is the column list, not the key.
			return DbHelperOleDb.ExecuteSql(string.Format(Insert, table, columns, marks), Parameters(model, false));
		}

		public int Update(T model)
		{
			// sets goes in as argument 2, and Parameters(model, true) supplies its values followed
			// by the key value for the ByKey placeholder.
			return DbHelperOleDb.ExecuteSql(Sql(UpdateSet + ByKey, sets), Parameters(model, true));
		}

		public int Delete(int id)
		{
			return DbHelperOleDb.ExecuteSql(Sql(DeleteFrom + ByKey), Parameter(key, id));
		}

		public int BatchDelete(string strWhere)
		{
			return DbHelperOleDb.ExecuteSql(Sql(DeleteFrom) + Where + strWhere);
		}

		public T GetModel(int id)
		{
			return ToModel(DbHelperOleDb.Query(Sql(Select + ByKey), Parameter(key, id)));
		}

		public T GetModelByWhere(string strWhere)
		{
			return ToModel(DbHelperOleDb.Query(Sql(Select) + Where + strWhere));
		}

		public DataSet GetList(string strWhere)
		{
			// An empty top count selects every matching row.
			return GetTopList("", strWhere);
		}

		public DataSet GetTopList(string topNum, string strWhere)
		{
			int topCount;
			// topNum is used only if it parses as plain digits, since NumberStyles.None rejects
			// signs and spaces. "10" picks SelectTop with 10 as argument 2, while "", "-5" or "
			// 10" fall back to Select.
			string txtSql = topNum == "" || !int.TryParse(topNum, NumberStyles.None, CultureInfo.InvariantCulture, out topCount) ? Sql(Select) : Sql(SelectTop, topCount.ToString(CultureInfo.InvariantCulture));
			// A blank condition adds nothing; strWhere must not be null, because Trim is called on
			// it.
			if (strWhere.Trim() != "")
				txtSql += Where + strWhere;
			return DbHelperOleDb.Query(txtSql);
		}
	}
}

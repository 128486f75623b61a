/*
 * Static methods move records of one group type between the CRM.Model.AddressBook_Group class and
 * the database through DbHelperOleDb. Every table name, column name and SQL fragment is kept as
 * Base64 text, which StringDecoder.Decode turns into a string on each call. Add, Update, Delete
 * and BatchDelete return the int from ExecuteSql. GetModel and GetModelByWhere return a filled
 * model or null, and GetList and GetTopList return a DataSet. The methods share no state, so they
 * can be called in any order, and the empty constructor is the only instance member.
 */
namespace CRM.DAL
{
	using CRM.Model;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;
	using System.Globalization;

	public class AddressBook_Group
	{
		public AddressBook_Group()
		{
		}
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public static int GetMaxId()
		{

			// Both arguments are decoded on every call and passed straight to the helper, which
			// computes the maximum itself.
			return DbHelperOleDb.GetMaxID(StringDecoder.Decode("RwByAG8AdQBwAEkARAA="), StringDecoder.Decode("QQBkAGQAcgBlAHMAcwBCAG8AbwBrAF8ARwByAG8AdQBwAA=="));
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public static bool Exists(int GroupID)
		{
			// 生成TSQL属性
			StringBuilder txtSql = new StringBuilder();
			// The query is built from two decoded pieces, and the single parameter below supplies
			// the value it is matched against.
			txtSql.Append(StringDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAxACkAIABmAHIAbwBtACAAQQBkAGQAcgBlAHMAcwBCAG8AbwBrAF8ARwByAG8AdQBwACAA"));
			txtSql.Append(StringDecoder.Decode("IAB3AGgAZQByAGUAIABHAHIAbwB1AHAASQBEAD0AIAA/AA=="));

			// OleDb commands bind parameters by position, so the order in this array decides where
			// each value goes, not the decoded names.
			OleDbParameter[] parameters = {
					new OleDbParameter(StringDecoder.Decode("QABHAHIAbwB1AHAASQBEAA=="), OleDbType.Integer,4)			};
			parameters[0].Value = GroupID;
			// The boolean comes directly from DbHelperOleDb.Exists, and this method adds no logic
			// of its own.
			return DbHelperOleDb.Exists(txtSql.ToString(), parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public static int Add(CRM.Model.AddressBook_Group model)
		{
			// 生成TSQL属性
			string txtSql = StringDecoder.Decode("SQBOAFMARQBSAFQAIABJAE4AVABPACAAWwBBAGQAZAByAGUAcwBzAEIAbwBvAGsAXwBHAHIAbwB1AHAAXQAgACgAWwBFAHgAcAAxAF0ALABbAEUAeABwADIAXQAsAFsARQB4AHAAMwBdACwAWwBFAHgAcAA0AF0ALABbAEUAeABwADUAXQAsAFsARQB4AHAANgBdACwAWwBFAHgAcAA3AF0ALABbAEUAeABwADgAXQAsAFsARwByAG8AdQBwAE4AYQBtAGUAXQAsAFsAVQBzAGUAcgBJAEQAXQApACAAdgBhAGwAdQBlAHMAKAAgAD8ALAAgAD8ALAAgAD8ALAAgAD8ALAAgAD8ALAAgAD8ALAAgAD8ALAAgAD8ALAA/ACwAIAA/ACkA");

			// These are ten positional parameters, filled by index below. Adding or reordering a
			// column means changing the decoded command text, this array and the assignments
			// together.
			OleDbParameter[] parameters = {
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAAxAA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAAyAA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAAzAA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA0AA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA1AA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA2AA=="), DbType.Int32),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA3AA=="), DbType.Int32),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA4AA=="), DbType.Int32),
					new OleDbParameter(StringDecoder.Decode("QABHAHIAbwB1AHAATgBhAG0AZQA="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABVAHMAZQByAEkARAA="), DbType.Int32)};

			// Index n here must fill entry n of the array above. For example, index 8 takes
			// GroupName and index 9 takes UserID.
			parameters[0].Value = model.Exp1;
			parameters[1].Value = model.Exp2;
			parameters[2].Value = model.Exp3;
			parameters[3].Value = model.Exp4;
			parameters[4].Value = model.Exp5;
			parameters[5].Value = model.Exp6;
			parameters[6].Value = model.Exp7;
			parameters[7].Value = model.Exp8;
			parameters[8].Value = model.GroupName;
			parameters[9].Value = model.UserID;

			// GroupID is not among the values sent. The int returned is passed through from
			// ExecuteSql unchanged.
			return DbHelperOleDb.ExecuteSql(txtSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public static int Update(CRM.Model.AddressBook_Group model)
		{
			// 生成TSQL属性
			string txtSql = StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAEEAZABkAHIAZQBzAHMAQgBvAG8AawBfAEcAcgBvAHUAcABdACAAcwBlAHQAIABbAEUAeABwADEAXQA9AD8ALABbAEUAeABwADIAXQA9AD8ALABbAEUAeABwADMAXQA9AD8ALABbAEUAeABwADQAXQA9AD8ALABbAEUAeABwADUAXQA9AD8ALABbAEUAeABwADYAXQA9AD8ALABbAEUAeABwADcAXQA9AD8ALABbAEUAeABwADgAXQA9AD8ALABbAEcAcgBvAHUAcABOAGEAbQBlAF0APQA/ACwAWwBVAHMAZQByAEkARABdAD0APwAgAHcAaABlAHIAZQAgAEcAcgBvAHUAcABJAEQAPQA/AA==");

			// The same ten values as Add come first, followed by GroupID as an eleventh entry. Its
			// position must match where the decoded command expects the key.
			OleDbParameter[] parameters = {
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAAxAA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAAyAA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAAzAA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA0AA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA1AA=="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA2AA=="), DbType.Int32),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA3AA=="), DbType.Int32),
					new OleDbParameter(StringDecoder.Decode("QABFAHgAcAA4AA=="), DbType.Int32),
					new OleDbParameter(StringDecoder.Decode("QABHAHIAbwB1AHAATgBhAG0AZQA="), DbType.String),
					new OleDbParameter(StringDecoder.Decode("QABVAHMAZQByAEkARAA="), DbType.Int32),
					new OleDbParameter(StringDecoder.Decode("QABHAHIAbwB1AHAASQBEAA=="), DbType.Int32)};

			parameters[0].Value = model.Exp1;
			parameters[1].Value = model.Exp2;
			parameters[2].Value = model.Exp3;
			parameters[3].Value = model.Exp4;
			parameters[4].Value = model.Exp5;
			parameters[5].Value = model.Exp6;
			parameters[6].Value = model.Exp7;
			parameters[7].Value = model.Exp8;
			parameters[8].Value = model.GroupName;
			parameters[9].Value = model.UserID;
			// The model's own GroupID selects the row to update.
			parameters[10].Value = model.GroupID;

			return DbHelperOleDb.ExecuteSql(txtSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public static int Delete(int GroupID)
		{
			// 生成TSQL属性
			string txtSql = StringDecoder.Decode("ZABlAGwAZQB0AGUAIABmAHIAbwBtACAAQQBkAGQAcgBlAHMAcwBCAG8AbwBrAF8ARwByAG8AdQBwACAAdwBoAGUAcgBlACAARwByAG8AdQBwAEkARAA9AD8A");

			// This is the same single positional parameter used by Exists.
			OleDbParameter[] parameters = {
					new OleDbParameter(StringDecoder.Decode("QABHAHIAbwB1AHAASQBEAA=="), OleDbType.Integer,4)			};
			parameters[0].Value = GroupID;

			// The result of ExecuteSql is returned unchanged, and the command runs even when no
			// row has this GroupID.
			return DbHelperOleDb.ExecuteSql(txtSql, parameters);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public static int BatchDelete(string strWhere)
		{
			// 生成TSQL属性
			string txtSql = StringDecoder.Decode("ZABlAGwAZQB0AGUAIABmAHIAbwBtACAAQQBkAGQAcgBlAHMAcwBCAG8AbwBrAF8ARwByAG8AdQBwACAAdwBoAGUAcgBlACAA") + strWhere;

			// strWhere is appended verbatim after the decoded prefix and no parameters are used,
			// so the caller must supply the complete condition text.
			return DbHelperOleDb.ExecuteSql(txtSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public static CRM.Model.AddressBook_Group GetModel(int GroupID)
		{
			// 生成TSQL属性
			string txtSql = StringDecoder.Decode("cwBlAGwAZQBjAHQAIAAqACAAZgByAG8AbQAgAEEAZABkAHIAZQBzAHMAQgBvAG8AawBfAEcAcgBvAHUAcAAgAHcAaABlAHIAZQAgAEcAcgBvAHUAcABJAEQAPQA/AA==");

			OleDbParameter[] parameters = {
					new OleDbParameter(StringDecoder.Decode("QABHAHIAbwB1AHAASQBEAA=="), OleDbType.Integer,4)			};
			parameters[0].Value = GroupID;

			// The model is created before the query runs but is only returned when a row comes
			// back.
			CRM.Model.AddressBook_Group model = new CRM.Model.AddressBook_Group();
			DataSet ds = DbHelperOleDb.Query(txtSql.ToString(), parameters);

			// GroupID is first set from the argument, and the column value read below overwrites
			// it when a row is found.
			model.GroupID = GroupID;
			// Only the first row is mapped. With no rows the method returns null rather than an
			// empty model.
			if (ds.Tables[0].Rows.Count > 0)
			{
				// String columns go through ToString, so a DBNull value becomes an empty string,
				// not null.
				model.Exp1 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAMQA=")].ToString();
				model.Exp2 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAMgA=")].ToString();
				model.Exp3 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAMwA=")].ToString();
				model.Exp4 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANAA=")].ToString();
				model.Exp5 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANQA=")].ToString();
				// Integer columns are checked for DBNull first. A NULL value yields 0, while a
				// stored 12 yields 12 through Convert.ToInt32.
				model.Exp6 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANgA=")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANgA=")]);
				model.Exp7 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANwA=")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANwA=")]);
				model.Exp8 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAOAA=")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAOAA=")]);
				// A NULL value in this column yields 0 and replaces the GroupID argument assigned
				// above.
				model.GroupID = ds.Tables[0].Rows[0][StringDecoder.Decode("RwByAG8AdQBwAEkARAA=")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("RwByAG8AdQBwAEkARAA=")]);
				model.GroupName = ds.Tables[0].Rows[0][StringDecoder.Decode("RwByAG8AdQBwAE4AYQBtAGUA")].ToString();
				model.UserID = ds.Tables[0].Rows[0][StringDecoder.Decode("VQBzAGUAcgBJAEQA")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("VQBzAGUAcgBJAEQA")]);
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 根据条件得到一个对象实体
		/// </summary>
		public static CRM.Model.AddressBook_Group GetModelByWhere(string strWhere)
		{
			// 生成TSQL属性
			string txtSql = StringDecoder.Decode("cwBlAGwAZQBjAHQAIAAqACAAZgByAG8AbQAgAEEAZABkAHIAZQBzAHMAQgBvAG8AawBfAEcAcgBvAHUAcAAgAHcAaABlAHIAZQAgAA==") + strWhere;
			// The whole condition comes from the caller with no parameters, and the model stays
			// unreturned unless a row comes back.
			CRM.Model.AddressBook_Group model = new CRM.Model.AddressBook_Group();
			DataSet ds = DbHelperOleDb.Query(txtSql.ToString());
			// When several rows match, only the first in the order the database returns is mapped.
			// No rows yields null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				model.Exp1 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAMQA=")].ToString();
				model.Exp2 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAMgA=")].ToString();
				model.Exp3 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAMwA=")].ToString();
				model.Exp4 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANAA=")].ToString();
				model.Exp5 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANQA=")].ToString();
				model.Exp6 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANgA=")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANgA=")]);
				model.Exp7 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANwA=")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAANwA=")]);
				model.Exp8 = ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAOAA=")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("RQB4AHAAOAA=")]);
				model.GroupID = ds.Tables[0].Rows[0][StringDecoder.Decode("RwByAG8AdQBwAEkARAA=")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("RwByAG8AdQBwAEkARAA=")]);
				model.GroupName = ds.Tables[0].Rows[0][StringDecoder.Decode("RwByAG8AdQBwAE4AYQBtAGUA")].ToString();
				model.UserID = ds.Tables[0].Rows[0][StringDecoder.Decode("VQBzAGUAcgBJAEQA")] == System.DBNull.Value ? 0 : System.Convert.ToInt32(ds.Tables[0].Rows[0][StringDecoder.Decode("VQBzAGUAcgBJAEQA")]);
				return model;
			}
			else
			{
				return null;
			}

		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public static DataSet GetList(string strWhere)
		{
			StringBuilder txtSql = new StringBuilder();
			txtSql.Append(StringDecoder.Decode("cwBlAGwAZQBjAHQAIAAqACAA"));
			txtSql.Append(StringDecoder.Decode("IABGAFIATwBNACAAQQBkAGQAcgBlAHMAcwBCAG8AbwBrAF8ARwByAG8AdQBwACAA"));
			// strWhere.Trim() throws NullReferenceException on null, so callers pass "" for no
			// filter. A blank or whitespace-only string skips the decoded clause and the filter
			// entirely.
			if (strWhere.Trim() != "")
			{
				txtSql.Append(StringDecoder.Decode("IAB3AGgAZQByAGUAIAA=") + strWhere);
			}

			// Every row the decoded query selects is returned unmapped in the DataSet's first
			// table.
			return DbHelperOleDb.Query(txtSql.ToString());
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public static DataSet GetTopList(string topNum, string strWhere)
		{
			StringBuilder txtSql = new StringBuilder();
			int topCount;
			// topNum is accepted only if it parses with NumberStyles.None, which allows digits
			// only: no sign, spaces or separators. For example, "10" gives topCount 10, while "",
			// null, "-5", " 10", "1,000" or "99999999999" (overflow) all fall back to the
			// unlimited form.
			if (topNum == "" || !int.TryParse(topNum, NumberStyles.None, CultureInfo.InvariantCulture, out topCount))
			{
				txtSql.Append(StringDecoder.Decode("cwBlAGwAZQBjAHQAIAAqACAA"));
			}
			else
			{
				// topCount is a parsed non-negative int, so concatenating it adds only digits. For
				// example, 10 becomes "10" between the two decoded pieces.
				txtSql.Append(StringDecoder.Decode("cwBlAGwAZQBjAHQAIAB0AG8AcAAgAA==") + topCount + StringDecoder.Decode("IAAqACAA"));
			}
			txtSql.Append(StringDecoder.Decode("IABGAFIATwBNACAAQQBkAGQAcgBlAHMAcwBCAG8AbwBrAF8ARwByAG8AdQBwACAA"));
			// The filter rule is the same as in GetList, and a null strWhere throws here too.
			if (strWhere.Trim() != "")
			{
				txtSql.Append(StringDecoder.Decode("IAB3AGgAZQByAGUAIAA=") + strWhere);
			}

			return DbHelperOleDb.Query(txtSql.ToString());
		}
	}
}

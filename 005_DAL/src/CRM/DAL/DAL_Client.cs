/*
 * Runs statements that span clients, users, departments, roles and notices, all through
 * DbHelperOleDb. Statement texts and parameter names are stored encoded and decoded on each call.
 * Every ExecuteSql or Query call opens its own connection. A method that runs several statements
 * therefore does not run them as one unit: if a later statement throws, the earlier ones stay
 * applied. Some methods splice caller strings (id lists, a field name) straight into the statement
 * text and bind the other values as parameters. UpdateUser and UpdateUserByDelDept share
 * UpdateScopes, and GetMIds builds on GetDeptUserIds.
 */
namespace CRM.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.OleDb;

	/// <summary>
	/// 客户、用户、部门角色与公告之间的跨表操作
	/// Org_User: Flag 权限串, Exp1/Exp2 可查看部门的id/名称(以,分割), Exp4/Exp7 所在部门名称/id, Exp5/Exp6 角色节点名称/id
	/// </summary>
	public class DAL_Client
	{
		/// <summary>
		/// Builds a parameter whose type is taken from value. OleDb matches parameters by position
		/// rather than by name, so the order of Parameter arguments in each call is what binds them
		/// to the statement.
		/// </summary>
		private static OleDbParameter Parameter(string name, object value)
		{
			return new OleDbParameter(name, value);
		}

		/// <summary>
		/// 是否存在相似客户: 同国家、省、城市、类别, 名称相近或传真、网址相同
		/// </summary>
		public static DataSet GetClientIsExist(string country, string province, string city, string name, string fax, string url, string type)
		{
			// The parameters are bound in the order country, province, city, type, name, fax, url,
			// which differs from the argument order. That order must stay aligned with this
			// statement text.
			string txtSql = StringDecoder.Decode("cwBlAGwAZQBjAHQAIAAqACAAZgByAG8AbQAgAFsAQwBsAGkAZQBuAHQAXQAgAHcAaABlAHIAZQAgAFsAQwBsAGkAZQBuAHQAXwBDAG8AdQBuAHQAcgB5AF0APQA/ACAAYQBuAGQAIABbAEMAbABpAGUAbgB0AF8AUAByAG8AdgBpAG4AYwBlAF0APQA/ACAAYQBuAGQAIABbAEMAbABpAGUAbgB0AF8AQwBpAHQAeQBdAD0APwAgAGEAbgBkACAAWwBDAGwAaQBlAG4AdABfAFQAeQBwAGUASQBkAF0APQA/ACAAYQBuAGQAIAAoAFsAQwBsAGkAZQBuAHQAXwBOAGEAbQBlAF0AIABsAGkAawBlACAAPwAgAG8AcgAgACgAWwBDAGwAaQBlAG4AdABfAEYAYQB4AF0APAA+ACcAJwAgAGEAbgBkACAAWwBDAGwAaQBlAG4AdABfAEYAYQB4AF0APQA/ACkAIABvAHIAIAAoAFsAQwBsAGkAZQBuAHQAXwBXAGUAYgBdADwAPgAnACcAIABhAG4AZAAgAFsAQwBsAGkAZQBuAHQAXwBXAGUAYgBdAD0APwApACkA");
			// name is wrapped on both sides in the same decoded string before binding. The other
			// six values are bound exactly as passed.
			return DbHelperOleDb.Query(txtSql, Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAEMAbwB1AG4AdAByAHkA"), country), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAFAAcgBvAHYAaQBuAGMAZQA="), province), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAEMAaQB0AHkA"), city),
				Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAFQAeQBwAGUASQBkAA=="), type), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAE4AYQBtAGUA"), StringDecoder.Decode("JQA=") + name + StringDecoder.Decode("JQA=")), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAEYAYQB4AA=="), fax), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAFcAZQBiAA=="), url));
		}

		/// <summary>
		/// 修改状态(ids: 客户id, 以,分割)
		/// </summary>
		public static int UpdateState(string ids, string newValue)
		{
			// ids is concatenated between two decoded fragments rather than bound, so it must
			// already be in the list form the statement expects. Only newValue is a parameter, and
			// the result is the count of affected rows.
			return DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAEMAbABpAGUAbgB0AF0AIABzAGUAdAAgAFsAQwBsAGkAZQBuAHQAXwBTAHQAYQB0AGUAVAB5AHAAZQBdAD0APwAgAHcAaABlAHIAZQAgAFsAQwBsAGkAZQBuAHQAXwBJAGQAXQAgAGkAbgAgACgA") + ids + StringDecoder.Decode("KQA="), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAFMAdABhAHQAZQBUAHkAcABlAA=="), newValue));
		}

		/// <summary>
		/// 超期未更新客户处理, 月底定时器任务: 保护期已过的客户取消保护
		/// </summary>
		public static int AutoUpdate()
		{
			// Binds two decoded constants and the current local time from DateTime.Now, in that
			// order. The result is the number of rows changed. Whether a given row qualifies
			// depends on the time at which this call runs.
			return DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAEMAbABpAGUAbgB0AF0AIABzAGUAdAAgAFsAQwBsAGkAZQBuAHQAXwBJAHMAUAByAG8AXQA9AD8AIAB3AGgAZQByAGUAIABbAEMAbABpAGUAbgB0AF8ASQBzAFAAcgBvAF0APQA/ACAAYQBuAGQAIABbAEMAbABpAGUAbgB0AF8AUAByAG8ARQBuAGQARABhAHQAZQBdADwAPwA="),
				Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAEkAcwBQAHIAbwA="), StringDecoder.Decode("MAA=")), Parameter(StringDecoder.Decode("QABJAHMAUAByAG8A"), StringDecoder.Decode("MQA=")), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAFAAcgBvAEUAbgBkAEQAYQB0AGUA"), DateTime.Now));
		}

		/// <summary>
		/// 部门改名后, 更新用户表中的部门名称
		/// </summary>
		public static int UpdateUser(string deptId, string deptName)
		{
			// Runs the scope rewrite first and discards its count, so the method returns only the
			// row count of the next statement. If UpdateScopes throws, the next statement never
			// runs.
			UpdateScopes(deptId, deptName, false);
			return DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAE8AcgBnAF8AVQBzAGUAcgBdACAAcwBlAHQAIABbAEUAeABwADQAXQA9AD8AIAB3AGgAZQByAGUAIABbAEUAeABwADcAXQA9AD8A"), Parameter(StringDecoder.Decode("QABFAHgAcAA0AA=="), deptName), Parameter(StringDecoder.Decode("QABFAHgAcAA3AA=="), deptId));
		}

		/// <summary>
		/// 删除部门后, 从用户可查看的部门中去掉该部门
		/// </summary>
		public static int UpdateUserByDelDept(string deptId, string deptName)
		{
			// Passing remove=true drops the department from each matching row instead of renaming
			// it. The return value is the number of rows UpdateScopes rewrote.
			return UpdateScopes(deptId, deptName, true);
		}

		/// <summary>
		/// 改名(remove=false)或去掉(remove=true)用户可查看部门(Exp1 id, Exp2 名称)中的一个部门
		/// </summary>
		private static int UpdateScopes(string deptId, string deptName, bool remove)
		{
			// Adds up the affected counts of one update per row that actually contained deptId. A
			// result of 0 means no row was rewritten.
			int count = 0;
			// The query only narrows the rows. The exact entry check below decides which rows
			// change, so rows returned here may still be skipped.
			DataSet ds = DbHelperOleDb.Query(StringDecoder.Decode("cwBlAGwAZQBjAHQAIABbAFUAcwBlAHIASQBEAF0ALABbAEUAeABwADEAXQAsAFsARQB4AHAAMgBdACAAZgByAG8AbQAgAFsATwByAGcAXwBVAHMAZQByAF0AIAB3AGgAZQByAGUAIABbAEUAeABwADEAXQAgAGwAaQBrAGUAIAA/AA=="), Parameter(StringDecoder.Decode("QABFAHgAcAAxAA=="), StringDecoder.Decode("JQA=") + deptId + StringDecoder.Decode("JQA=")));
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				// Both stored lists are split on ',' with empty entries kept. They are treated as
				// parallel: the name at position i belongs to the id at position i.
				List<string> ids = new List<string>(row[StringDecoder.Decode("RQB4AHAAMQA=")].ToString().Split(','));
				List<string> names = new List<string>(row[StringDecoder.Decode("RQB4AHAAMgA=")].ToString().Split(','));
				// IndexOf needs an exact element match, so deptId 12 does not match an entry 120.
				// Rows without the id are left untouched and add nothing to count.
				int i = ids.IndexOf(deptId);
				if (i < 0)
					continue;
				// Example: ids [3,7,9], names [A,B,C] and deptId 7 give i=1. Removing leaves [3,9]
				// and [A,C], while renaming sets names[1]. The i < names.Count checks cover a
				// names list shorter than ids; in that case only ids changes.
				if (remove)
				{
					ids.RemoveAt(i);
					if (i < names.Count)
						names.RemoveAt(i);
				}
				else if (i < names.Count)
					names[i] = deptName;
				// Rejoins both lists with a decoded separator and writes them back, keyed by the
				// row's own id value. Each row is a separate statement, so a failure partway
				// leaves earlier rows already rewritten.
				count += DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAE8AcgBnAF8AVQBzAGUAcgBdACAAcwBlAHQAIABbAEUAeABwADEAXQA9AD8ALABbAEUAeABwADIAXQA9AD8AIAB3AGgAZQByAGUAIABbAFUAcwBlAHIASQBEAF0APQA/AA=="),
					Parameter(StringDecoder.Decode("QABFAHgAcAAxAA=="), string.Join(StringDecoder.Decode("LAA="), ids.ToArray())), Parameter(StringDecoder.Decode("QABFAHgAcAAyAA=="), string.Join(StringDecoder.Decode("LAA="), names.ToArray())), Parameter(StringDecoder.Decode("QABVAHMAZQByAEkARAA="), row[StringDecoder.Decode("VQBzAGUAcgBJAEQA")]));
			}
			return count;
		}

		/// <summary>
		/// 更新角色权限时自动更新该角色下用户的权限
		/// </summary>
		public static int UpdateRights(string dRoleId, string Ids)
		{
			// Ids is bound as a single parameter value, so the whole stored string is replaced in
			// every matching row. Returns the affected row count.
			return DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAE8AcgBnAF8AVQBzAGUAcgBdACAAcwBlAHQAIABbAEYAbABhAGcAXQA9AD8AIAB3AGgAZQByAGUAIABbAEUAeABwADYAXQA9AD8A"), Parameter(StringDecoder.Decode("QABGAGwAYQBnAA=="), Ids), Parameter(StringDecoder.Decode("QABFAHgAcAA2AA=="), dRoleId));
		}

		/// <summary>
		/// 用户可查看其记录的用户id(以,分割): 本人及其可查看部门中的用户
		/// </summary>
		public static string GetMIds(string userId)
		{
			// GetSingle turns DBNull and an empty result into null, so a missing user and an empty
			// stored value take the same path below.
			object scope = DbHelperOleDb.GetSingle(StringDecoder.Decode("cwBlAGwAZQBjAHQAIABbAEUAeABwADEAXQAgAGYAcgBvAG0AIABbAE8AcgBnAF8AVQBzAGUAcgBdACAAdwBoAGUAcgBlACAAWwBVAHMAZQByAEkARABdAD0APwA="), Parameter(StringDecoder.Decode("QABVAHMAZQByAEkARAA="), userId));
			// Trim(',') strips leading and trailing commas, so a value made only of commas counts
			// as empty. In that case the user gets just their own id.
			if (scope == null || scope.ToString().Trim(',') == "")
				return userId;
			// Example: a stored value ",4,5," becomes "4,5". If those departments hold users 8 and
			// 9, the result is userId followed by 8 and 9. If they hold nobody, userId comes back
			// alone. userId is not removed from ids, so it can appear twice when the user belongs
			// to one of those departments.
			string ids = GetDeptUserIds(scope.ToString().Trim(','));
			return ids == "" ? userId : userId + StringDecoder.Decode("LAA=") + ids;
		}

		/// <summary>
		/// 根据部门(dIds: 部门id, 以,分割)获取用户id拼接字符串
		/// </summary>
		public static string GetDeptUserIds(string dIds)
		{
			// dIds is spliced into the statement text rather than bound, so it must already be a
			// list in the form the statement expects.
			DataSet ds = DbHelperOleDb.Query(StringDecoder.Decode("cwBlAGwAZQBjAHQAIABbAFUAcwBlAHIASQBEAF0AIABmAHIAbwBtACAAWwBPAHIAZwBfAFUAcwBlAHIAXQAgAHcAaABlAHIAZQAgAFsARQB4AHAANwBdACAAaQBuACAAKAA=") + dIds + StringDecoder.Decode("KQA="));
			List<string> ids = new List<string>();
			// Takes the first column of each row. With no rows the join yields "", which GetMIds
			// checks for.
			foreach (DataRow row in ds.Tables[0].Rows)
				ids.Add(row[0].ToString());
			return string.Join(StringDecoder.Decode("LAA="), ids.ToArray());
		}

		/// <summary>
		/// 用户idOld的客户全部转给用户idNew
		/// </summary>
		public static int TranClient(string idNew, string nameNew, string idOld)
		{
			// Three positional parameters: the new id and name are bound first and the old id
			// last. Returns the number of client rows changed.
			return DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAEMAbABpAGUAbgB0AF0AIABzAGUAdAAgAFsAVQBzAGUAcgBfAEkAZABdAD0APwAsAFsAVQBzAGUAcgBfAE4AYQBtAGUAXQA9AD8AIAB3AGgAZQByAGUAIABbAFUAcwBlAHIAXwBJAGQAXQA9AD8A"),
				Parameter(StringDecoder.Decode("QABVAHMAZQByAF8ASQBkAA=="), idNew), Parameter(StringDecoder.Decode("QABVAHMAZQByAF8ATgBhAG0AZQA="), nameNew), Parameter(StringDecoder.Decode("QABPAGwAZABVAHMAZQByAF8ASQBkAA=="), idOld));
		}

		/// <summary>
		/// 批量把客户(ids: 客户id, 以,分割)转给用户idNew
		/// </summary>
		public static int STranClient(string idNew, string nameNew, string ids)
		{
			// Unlike TranClient, the rows are picked by the spliced ids list rather than by a
			// bound value. Only the new id and name are parameters.
			return DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAEMAbABpAGUAbgB0AF0AIABzAGUAdAAgAFsAVQBzAGUAcgBfAEkAZABdAD0APwAsAFsAVQBzAGUAcgBfAE4AYQBtAGUAXQA9AD8AIAB3AGgAZQByAGUAIABbAEMAbABpAGUAbgB0AF8ASQBkAF0AIABpAG4AIAAoAA==") + ids + StringDecoder.Decode("KQA="),
				Parameter(StringDecoder.Decode("QABVAHMAZQByAF8ASQBkAA=="), idNew), Parameter(StringDecoder.Decode("QABVAHMAZQByAF8ATgBhAG0AZQA="), nameNew));
		}

		/// <summary>
		/// 批量修改客户的一个字段
		/// </summary>
		public static int BathUpdateMsg(string Ids, string field, string value)
		{
			// Both field and Ids are concatenated into the text, so field must be a column
			// reference the statement accepts. Only value is bound, and as a string.
			return DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAEMAbABpAGUAbgB0AF0AIABzAGUAdAAgAA==") + field + StringDecoder.Decode("PQA/ACAAdwBoAGUAcgBlACAAWwBDAGwAaQBlAG4AdABfAEkAZABdACAAaQBuACAAKAA=") + Ids + StringDecoder.Decode("KQA="), Parameter(StringDecoder.Decode("QABWAGEAbAB1AGUA"), value));
		}

		/// <summary>
		/// 角色名称改变时, 更改该角色的部门角色节点与用户表中的角色名称
		/// </summary>
		public static int UpdateRoleName(string rId, string rName)
		{
			// Runs two statements with the same two bound values, and only the first statement's
			// count is returned. The second runs on a separate connection, so if it throws, the
			// first stays applied.
			int count = DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAE8AcgBnAF8AVQBzAGUAcgBdACAAcwBlAHQAIABbAEUAeABwADUAXQA9AD8AIAB3AGgAZQByAGUAIABbAEUAeABwADYAXQAgAGkAbgAgACgAcwBlAGwAZQBjAHQAIABbAFQAcgBlAGUASQBEAF0AIABmAHIAbwBtACAAWwBPAHIAZwBfAEQAZQBwAHQAXQAgAHcAaABlAHIAZQAgAFsARQB4AHAANgBdAD0APwApAA=="), Parameter(StringDecoder.Decode("QABFAHgAcAA1AA=="), rName), Parameter(StringDecoder.Decode("QABSAG8AbABlAEkARAA="), rId));
			DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAE8AcgBnAF8ARABlAHAAdABdACAAcwBlAHQAIABbAFQAcgBlAGUATgBhAG0AZQBdAD0APwAgAHcAaABlAHIAZQAgAFsARQB4AHAANgBdAD0APwA="), Parameter(StringDecoder.Decode("QABUAHIAZQBlAE4AYQBtAGUA"), rName), Parameter(StringDecoder.Decode("QABSAG8AbABlAEkARAA="), rId));
			return count;
		}

		/// <summary>
		/// 把一条公告顶置(其余公告取消顶置)
		/// </summary>
		public static int UpdateNoticeTop(string Id)
		{
			// This statement has no parameters and runs before the second one. Its affected count
			// is discarded, so the method's result reflects only the second statement.
			DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAG4AbwB0AGkAYwBlAF0AIABzAGUAdAAgAFsASQBzAFQAbwBwAF0APQAwACAAdwBoAGUAcgBlACAAWwBJAHMAVABvAHAAXQA8AD4AMAA="));
			return DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAG4AbwB0AGkAYwBlAF0AIABzAGUAdAAgAFsASQBzAFQAbwBwAF0APQAxACAAdwBoAGUAcgBlACAAWwBOAG8AdABpAGMAZQBJAEQAXQA9AD8A"), Parameter(StringDecoder.Decode("QABOAG8AdABpAGMAZQBJAEQA"), Id));
		}

		/// <summary>
		/// 权限串(以,分割)中是否有该菜单编码
		/// </summary>
		public static bool GetIsRight(string userFlag, string menuCode)
		{
			// Both strings are wrapped in the same decoded string before the ordinal,
			// case-sensitive IndexOf, so the first and last entries match the same way as middle
			// ones. A null userFlag or menuCode concatenates as empty and does not throw.
			return (StringDecoder.Decode("LAA=") + userFlag + StringDecoder.Decode("LAA=")).IndexOf(StringDecoder.Decode("LAA=") + menuCode + StringDecoder.Decode("LAA="), StringComparison.Ordinal) >= 0;
		}

		/// <summary>
		/// 主客户已成交时, 其下属客户(Client_DownIds)全部变成已成交客户
		/// </summary>
		public static int UpdateClentDown()
		{
			// The same decoded value both filters the query below and is written to every listed
			// id.
			string dealt = StringDecoder.Decode("8l0QYqROols3Yg==");
			int count = 0;
			// The query runs once before any update, so rows changed by the loop are not read
			// again. Only ids listed directly are reached in one call.
			DataSet ds = DbHelperOleDb.Query(StringDecoder.Decode("cwBlAGwAZQBjAHQAIABbAEMAbABpAGUAbgB0AF8ARABvAHcAbgBJAGQAcwBdACAAZgByAG8AbQAgAFsAQwBsAGkAZQBuAHQAXQAgAHcAaABlAHIAZQAgAFsAQwBsAGkAZQBuAHQAXwBTAHQAYQB0AGUAVAB5AHAAZQBdAD0APwAgAGEAbgBkACAAWwBDAGwAaQBlAG4AdABfAEQAbwB3AG4ASQBkAHMAXQA8AD4AJwAnAA=="), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAFMAdABhAHQAZQBUAHkAcABlAA=="), dealt));
			// Each row's first column is split on ',' with empty entries dropped, so leading,
			// trailing or doubled commas add no updates. There is one statement per id and the
			// counts are summed, so an id listed under two rows is updated and counted twice.
			foreach (DataRow row in ds.Tables[0].Rows)
				foreach (string id in row[0].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
					count += DbHelperOleDb.ExecuteSql(StringDecoder.Decode("dQBwAGQAYQB0AGUAIABbAEMAbABpAGUAbgB0AF0AIABzAGUAdAAgAFsAQwBsAGkAZQBuAHQAXwBTAHQAYQB0AGUAVAB5AHAAZQBdAD0APwAgAHcAaABlAHIAZQAgAFsAQwBsAGkAZQBuAHQAXwBJAGQAXQA9AD8A"), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAFMAdABhAHQAZQBUAHkAcABlAA=="), dealt), Parameter(StringDecoder.Decode("QABDAGwAaQBlAG4AdABfAEkAZAA="), id));
			return count;
		}
	}
}

/*
 * Pages an arbitrary SQL query and returns the current page as a SqlDataReader over the inherited
 * conn. SqlSl must hold a count query, and Sql a query text containing the placeholders (@@mysl)
 * and (@@zsl). GetDataReader first runs the count query through GetZys and clamps the requested
 * page. It then fills the page and row labels, substitutes the row numbers into Sql and runs it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Configuration;
namespace CustomControls
{
	/// <summary>
	/// 按sql语句分页并返回DataReader的控件。
	/// </summary>
	public class pageControlUN:pageControlsql
	{
		/// <summary>
		/// Count query; the first column of its first row is read with GetInt32 as the total row
		/// count.
		/// </summary>
		private string sqlSl;
        public pageControlUN():base()
        {
        }

		#region 公共方法
		#region 计算总页数
        //获取总行数和总页数
        private int GetZys(string sql, int pageSize, SqlConnection Conn, out int pagets)
        {
            int intRecordCount = 0;

            // Opens and closes the conn field here so GetDataReader can open it again afterwards.
            conn.Open();
            SqlCommand cmd = new SqlCommand(sql, conn);
            string Commandtime = ConfigurationSettings.AppSettings["CommandTimeoutSL"];
            if (Commandtime != null)
                cmd.CommandTimeout = int.Parse(Commandtime);
            SqlDataReader rst = cmd.ExecuteReader();
            if (rst.Read())
                intRecordCount = rst.GetInt32(0);
            conn.Close();

            int intPageCount = 0;
            pagets = pageSize;
            // Examples: 25 rows at 10 per page gives 3 pages and pagets 5; 20 rows gives 2 pages
            // and pagets 10; 0 rows gives 0 pages with pagets equal to pageSize. A pageSize of 0
            // throws DivideByZeroException.
            if (intRecordCount % pageSize != 0)
            {
                intPageCount = intRecordCount / pageSize + 1;
                pagets = intRecordCount % pageSize;
            }
            else
                intPageCount = intRecordCount / pageSize;
            return intPageCount;
        }
		#endregion

        #region 通过sql返回类型DataReader
        /// <summary>
        /// 通过sql返回当前页的DataReader
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDataReader()
        {

            SqlDataReader rstdr = null;
            int GoPage = System.Convert.ToInt32(boxGoPage.Text);
            int es;//页条数
            int ts;
            int PageCount = GetZys(sqlSl, System.Convert.ToInt32(boxSl.Text), conn, out ts);//总页数
            if (GoPage > PageCount)
                GoPage = PageCount;
            es = System.Convert.ToInt32(boxSl.Text);
            // es is the number of rows on this page: the full page size, except on the last page,
            // where it becomes the remainder ts.
            if (GoPage >= PageCount)
                es = ts;
            if (PageCount == 0) GoPage = 0; else if (PageCount > 0 && GoPage == 0) GoPage = 1;

            this.labelyc.Text = GoPage.ToString();
            this.boxGoPage.Text = GoPage.ToString();
            this.labelys.Text = PageCount.ToString();
            // Computed from the box after clamping, so page 3 at 10 per page gives 30, the count
            // of rows up to the end of this page.
            int NowRowSl = Convert.ToInt32(this.boxSl.Text) * Convert.ToInt32(this.boxGoPage.Text);
            // Example with 25 rows at 10 per page on page 3: first row (3-1)*10+1 = 21, total
            // (3-1)*10+5 = 25. Page 0 would give negative numbers, which the block below replaces
            // with 0.
            this.LbNowRowSl.Text = Convert.ToString((GoPage - 1) * Convert.ToInt32(this.boxSl.Text) + 1);
            this.RowTotalLabel.Text = Convert.ToString((PageCount - 1) * Convert.ToInt32(this.boxSl.Text) + ts);
            if (GoPage == 0)
            {
                this.LbNowRowSl.Text = "0";
                this.RowTotalLabel.Text = "0";
            }


            string RunSql = "";
            RunSql = sql;
            // (@@mysl) becomes es and (@@zsl) becomes NowRowSl, so the example above gives 5 and
            // 30. Both are inserted into the SQL as plain text.
            RunSql = RunSql.Replace("(@@mysl)", es.ToString());
            RunSql = RunSql.Replace("(@@zsl)", (NowRowSl).ToString());

            conn.Open();
            SqlCommand myCommand = new SqlCommand(RunSql, conn);
            string Commandtime = ConfigurationSettings.AppSettings["CommandTimeoutSL"];
            if (Commandtime != null)
                myCommand.CommandTimeout = int.Parse(Commandtime);
            // CloseConnection ties the connection to the reader, so the caller must close the
            // reader to release conn.
            rstdr = myCommand.ExecuteReader((CommandBehavior.CloseConnection));
            return rstdr;
        }
        #endregion
        #endregion
        public string SqlSl
        {
            get
            {
                return sqlSl;
            }

            set
            {

                sqlSl = value;
            }
        }



	}
}

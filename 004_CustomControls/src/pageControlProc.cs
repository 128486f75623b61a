/*
 * Pages stored procedure results for the paging bar it inherits, using a connection string read
 * from appSettings under the Connkey key. getDataTable runs a procedure with copies of the
 * caller's parameters and returns all its rows as a DataTable; it clamps the page box only against
 * a fixed total of 10 pages. getDataReader adds the paging parameters @zys, @gopage and @sl, runs
 * the procedure once to read the page count, updates the page labels, then runs it again to return
 * a reader. Connkey must be set before either call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web;

namespace CustomControls
{
    /// <summary>
    /// 存储过程分页用控件
    /// </summary>
    public class pageControlProc : pageControlsql
    {

        /// <summary>
        /// Key name looked up in appSettings; getDataTable uses its value as the connection string,
        /// and getDataReader passes the key itself to PubClass.database.
        /// </summary>
        private string connkey ;
        /// <summary>
        /// 数据库连接Connkey键值
        /// </summary>
        public string Connkey
        {
            get 
            { return connkey ; }
            set
            { connkey = value; }

        }
        public pageControlProc()
		{
			
		}
        public DataTable getDataTable(string procName, SqlParameterCollection sqlParams)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationSettings.AppSettings[connkey]);
            SqlCommand myCommand = new SqlCommand(procName, myConnection);
            // Optional timeout in seconds. When the setting is absent the command keeps its
            // default, and a non-integer value makes int.Parse throw.
            string Commandtime = ConfigurationSettings.AppSettings["CommandTimeoutSL"];
            if (Commandtime != null)
                myCommand.CommandTimeout = int.Parse(Commandtime);
            myCommand.CommandType = CommandType.StoredProcedure;
            // Each parameter is cloned because a SqlParameter that is already in one collection
            // cannot be added to another command. This leaves the caller's collection reusable.
            if (sqlParams != null)
                foreach (SqlParameter p in sqlParams)
                    myCommand.Parameters.Add(((ICloneable)p).Clone());
             myConnection.Open();
            SqlDataReader myReader = myCommand.ExecuteReader(); 
            //获取页次
            int GoPage = Convert.ToInt32(this.boxGoPage.Text);
            // The total is fixed at 10 here, so a request for page 25 shows as 10 and page 0 shows
            // as 1. These values only change the labels and never reach the procedure.
            int PageCount = 10;//总页数
            if (GoPage > PageCount) GoPage = PageCount;
            if (PageCount == 0) GoPage = 0; else if (PageCount > 0 && GoPage == 0) GoPage = 1;

            labelyc.Text = GoPage.ToString();
            boxGoPage.Text = GoPage.ToString();
            labelys.Text = PageCount.ToString();
           
            PubClass.DataConvert pubclass=new PubClass.DataConvert();
            DataTable dt = pubclass.ConvertDataReaderToDataTable(myReader);
            // The reader is closed before the connection because the DataTable already holds the
            // rows.
            myReader.Close();
            myConnection.Close();
            return dt;

        }
        /// <summary>
        /// 返回procName存储过程的分页结果
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <param name="prams">存储过程参数</param>
        /// <returns></returns>
        public SqlDataReader getDataReader(string procName,SqlParameter [] prams)
        {
            PubClass.database mydb =new PubClass.database (connkey);
            SqlCommand myCommand = mydb.CreateCommand(procName,prams);
            //传递参数
            myCommand.Parameters.Add(new SqlParameter("@zys", System.Data.SqlDbType.Int));
            myCommand.Parameters["@zys"].Direction = ParameterDirection.Output;
            myCommand.Parameters.Add(new SqlParameter("@gopage", System.Data.SqlDbType.Int));
            myCommand.Parameters["@gopage"].Value = this.boxGoPage.Text;
            myCommand.Parameters.Add(new SqlParameter("@sl", System.Data.SqlDbType.Int));
            myCommand.Parameters["@sl"].Value = this.boxSl.Text;
            // This first run is only for reading @zys, and its result rows are discarded.
            myCommand.ExecuteNonQuery();
            int GoPage = Convert.ToInt32(this.boxGoPage.Text);
            int PageCount = Convert.ToInt32(myCommand.Parameters["@zys"].Value.ToString());//总页数
            // Clamping examples: box 7 with @zys 4 gives page 4; @zys 0 gives page 0; box 0 with
            // @zys 4 gives page 1. @gopage keeps the text it was given before clamping, so the
            // second run receives that value.
            if (GoPage > PageCount) GoPage = PageCount;
            if (PageCount == 0) GoPage = 0; else if (PageCount > 0 && GoPage == 0) GoPage = 1;

            labelyc.Text = GoPage.ToString();
            boxGoPage.Text = GoPage.ToString();
            labelys.Text = PageCount.ToString();
           // This second run returns the rows. CloseConnection closes the connection when the
           // caller closes the reader.
           SqlDataReader rst=myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return rst;

        }

    }
}

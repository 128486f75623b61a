/*
 * Turns a SQL Server select statement into a row-count query and a paged query, and runs them on
 * the given SqlConnection. getPageCount runs the sqlToSl count through Recordsl, and getDataTable
 * runs the nested TOP query from sqlToFengyuesql. Keyword searches are case-sensitive, so the
 * statement needs lowercase "select", "from" and "order by", in that order.
 */
using System;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace CustomControls
{
	public class Fengyue
	{
		public Fengyue()
		{

		}
		/// <summary>
		/// Slides a window of strincude's length from the left and returns the first matching
		/// start, or -1; "abcd" with "cd" tries "ab", "bc", "cd" and returns 2.
		/// </summary>
		public int incudeNu(string str,string strincude)
		{
			int strlength=str.Length;
			int strincudelength=strincude.Length;
			int pl=-1;
			if(strlength<strincudelength) return -1;
			string incudestr="";
			do
			{
				pl++;
				incudestr=str.Substring(pl,strincudelength);
			}while(incudestr!=strincude && pl<strlength-strincudelength) ;
			if(incudestr==strincude) return pl;
			return -1;
		}
		/// <summary>
		/// "select a from t where x=1 order by a" becomes "select count(*) as sl from  t where x=1
		/// ", which keeps the text between from and order by.
		/// </summary>
		public string sqlToSl(string sql)
		{
			string sql1="";
			int str_select_start=incudeNu(sql,"select");
			int str_from_start=incudeNu(sql,"from");
			sql1=sql.Substring(str_select_start,6);
			int str_order_start=incudeNu(sql,"order by");
			sql1=sql1 + " count(*) as sl from ";
			sql1=sql1 + sql.Substring(str_from_start + 4,str_order_start-str_from_start-4);
			return sql1;
		}
	        
		/// <summary>
		/// " t.a, u.b desc" after "order by" yields "order by a,b desc"; each handled comma is set
		/// to # so the next pass finds the following one.
		/// </summary>
		public string delTableName(string instr)
		{
			string s=instr;
			int order_start=s.IndexOf("order by");
			s=s.Remove(0,order_start+8);
			int order_start_dh=s.IndexOf(",");
			int order_start_point=s.IndexOf(".");
			if(order_start_point!=-1 && (order_start_dh==-1 || order_start_point<order_start_dh)) s=s.Remove(0,order_start_point+1);
			do
			{
				order_start_dh=s.IndexOf(",");
				if(order_start_dh==-1) break;
				order_start_point=s.IndexOf(".",order_start_dh);
				if(order_start_point==-1) break;
				if(s.IndexOf(",",order_start_dh+1)!=-1 && order_start_point>s.IndexOf(",",order_start_dh+1)) order_start_point=order_start_dh;
				s=s.Remove(order_start_dh+1,order_start_point-order_start_dh);
				s=s.Remove(order_start_dh,1);
				s=s.Insert(order_start_dh,"#");
			}while (order_start_dh!=-1) ;
			s=s.Replace("#",",");
			s="order by " + s;
			return s;
		}
		public string sqlToFengyuesql(string sql,int pageSize,int lastpageSize,int pages)
		{
			string sql1="";
			string sql2="";
			int Str_Len=sql.Length;
			int str_select_start=incudeNu(sql,"select");
			int str_orderby_start=incudeNu(sql,"order by");
	   
			string asc_desc_sql=sql.Substring(str_orderby_start,Str_Len-str_orderby_start);
			asc_desc_sql=delTableName(asc_desc_sql);
			// Each item of the order list is turned: "desc" becomes "asc", and "asc" or no
			// direction (ascending) becomes "desc"; names are left whole.
			string[] order_items=asc_desc_sql.Substring(8).Split(',');
			for(int i=0;i<order_items.Length;i++)
			{
				string item=order_items[i].Trim();
				if(item.EndsWith(" desc")) order_items[i]=item.Substring(0,item.Length-5) + " asc";
				else if(item.EndsWith(" asc")) order_items[i]=item.Substring(0,item.Length-4) + " desc";
				else order_items[i]=item + " desc";
			}
			string asc_desc_sqlcr="order by " + string.Join(",",order_items);
			// Inner query keeps the first pageSize*pages rows, and the middle one reverses the
			// order to take the last lastpageSize of them. The outer query restores the order by
			// unprefixed names from derived table b: pageSize 10, pages 3 and lastpageSize 10 give
			// rows 21 to 30.
			sql2= sql.Substring(str_select_start,6) + " top " + (pageSize * pages).ToString() + "  ";
			sql2=sql2 + sql.Substring(str_select_start+6,Str_Len - (str_select_start+6));
			sql1="select * from";
			sql1=sql1 + "(select top " + lastpageSize.ToString() + " * from(" + 
				sql2 + ")a " + asc_desc_sqlcr + ")b " + asc_desc_sql;
			return sql1;
		}

		public int Recordsl(string sqlcr,SqlConnection conn)
		{
			int reInt=0;
			// The connection must be closed on entry; CommandTimeoutSL, if set, is in seconds, and
			// an empty result gives 0.
			conn.Open();
			SqlCommand com=new SqlCommand(sqlToSl(sqlcr),conn);
			string ct=ConfigurationSettings.AppSettings["CommandTimeoutSL"];
			if(ct!=null) com.CommandTimeout=int.Parse(ct);
			SqlDataReader dr=com.ExecuteReader();
			if(dr.Read()) reInt=dr.GetInt32(0);
			conn.Close();
			return reInt;
		}

		public int getPageCount(string sqlcr,int pageSize,SqlConnection conn,out int pagets)
		{
			int len=Recordsl(sqlcr,conn);
			int pagecount=0;
			pagets=pageSize;
			// 25 rows with pageSize 10 give 3 pages and pagets 5; 20 rows give 2 and 10. pageSize
			// must not be 0.
			if(len % pageSize!=0)
			{
				pagecount=len / pageSize+1;
				pagets=len % pageSize;
			}
			else pagecount=len / pageSize;
			return pagecount;
		}
		public DataTable getDataTable(string sql,int pageSize,int lastpageSize,int pages,SqlConnection conn)
		{
			DataSet ds=new DataSet();

			// For the final page pass pagets: with 25 rows and page 3, lastpageSize 10 would
			// return rows 16 to 25, while 5 returns 21 to 25.
			SqlDataAdapter 	da=new SqlDataAdapter(sqlToFengyuesql(sql,pageSize,lastpageSize,pages),conn);
			conn.Open();
			da.Fill(ds,"a");
			conn.Close();
			
			return ds.Tables["a"];
		}
	}
}

/*
 * Loads a parent-child table with a configured query and walks it to list a node's ancestors or
 * descendants as comma-separated ids. The sql, connKey and the node and parent field names must be
 * set through the properties before either walk. getUpNodeid and getUnderNodeid reset a shared
 * string field and then recurse through private helpers that append to it, so the result is built
 * up across the recursion. Each recursive step calls getTreeDataSet and runs the query again.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;

namespace PubClass
{
	public class TreeOperate
    {
        private string _sql;	// 树表的查询语句
        private string _nodeFileName;	// 树节点段的字段名
        private string _pidnodeFileName;// 树父节点段字段名
        private string _nodeNameFileName;	// 树节点段显示名称段字段名
        private string _explainFileName;// 表达式

        private string _connKey;//连接字符串：在appSettings 的key值

        /// <summary>
        /// These accumulators are shared by the recursive helpers; the public methods clear them
        /// before each walk, and the helpers read and extend them at every level.
        /// </summary>
        private string UpNodeidstr="";	// 根据节点，返回上级节点串
        private string UnderNodeidstr="";// 根据节点，返回下级节点串

		public TreeOperate()
		{
		}
		
		public string sql 
		{ 
			get{return _sql;}
			set{_sql=value;}
		}

		public string nodeFileName
		{
			get {return _nodeFileName;}
			set{_nodeFileName=value;}
		}
		public	string pidnodeFileName
		{
			get {return _pidnodeFileName;}
			set {_pidnodeFileName=value;}
		
		}

		public string nodeNameFileName
		{
			get {return _nodeNameFileName;}
			set{_nodeNameFileName=value;}
		}

		public string explainFileName
		{
			get{return _explainFileName;}
			set{_explainFileName=value;}
		}

		public string connKey
		{
			get{return _connKey;}
			set{_connKey=value;}
		}

		public string getUpNodeid(int nodeid)
        {
            UpNodeidstr = "";
            // Returns the node followed by its ancestors. With rows 5→3 and 3→0, getUpNodeid(5)
            // gives "5,3", stopping when the parent id has no row; a node with no row gives just
            // its own id.
            return getUpNodeid_nb(nodeid);
        }

        public string getUnderNodeid(int nodeid)
        {
            UnderNodeidstr = "";
            // Descendants are listed depth first and the node itself is appended last, so children
            // 5 and 6 of node 3, with 7 under 5, give "5,7,6,3".
            UnderNodeidstr=this.getUnderNodeid_nb(nodeid);
            if( UnderNodeidstr!="" )
            {
                UnderNodeidstr=UnderNodeidstr+","+nodeid.ToString();
            }
            else
            {
                UnderNodeidstr=nodeid.ToString();
            }
            return UnderNodeidstr;
        }

        /// <summary>
        /// 抽取得到treeDataSet
        /// </summary>
        /// <returns></returns>
        public DataSet getTreeDataSet()
        {
			DataSet ds=new DataSet();
			
			// The connection string comes from appSettings under connKey, and the whole result of
			// sql is loaded into memory.
			SqlConnection conn = new SqlConnection( ConfigurationSettings.AppSettings[_connKey]);
			conn.Open();

			SqlDataAdapter sda = new SqlDataAdapter(_sql,conn);
			sda.Fill(ds);
			conn.Close();
			
            return ds;
        }

        private string getUpNodeid_nb(int nodeid)
        {
            DataSet ds ;
            DataView dv=new DataView();
            ds=this.getTreeDataSet();
            dv.Table =ds.Tables[0];
            // Selects the row for nodeid; its parent field drives the next level up.
            dv.RowFilter = this._nodeFileName+"='"+nodeid.ToString()+"'";
            foreach(DataRowView dr in dv)
            {
                int pid=Convert.ToInt32(dr[this._pidnodeFileName]);
                if( this.UpNodeidstr!="" )
                {
                    this.UpNodeidstr=this.UpNodeidstr+","+nodeid.ToString();
                }
                else
                {
                    this.UpNodeidstr=nodeid.ToString();
                }
                // Recursion continues with the parent id and stops when no row has that id.
                this.getUpNodeid_nb(pid);
            }
            if(this.UpNodeidstr=="")
            {
                UpNodeidstr=nodeid.ToString();
            }
            return UpNodeidstr;
        }

        /// <summary>
        /// 得到下级节点要用的regID数组（因为不连续）
        /// </summary>
        /// <param name="nodeid">当前版块的ID</param>
        private string getUnderNodeid_nb(int nodeid)
        {
            DataSet ds ;
            DataView dv=new DataView();
            ds=this.getTreeDataSet();
            dv.Table =ds.Tables[0];
            // Selects the children of nodeid; each child is appended and then expanded before the
            // next sibling, which gives depth-first order.
            dv.RowFilter = this._pidnodeFileName+"='"+nodeid.ToString()+"'";
            foreach(DataRowView dr in dv)
            {
                int curID=Convert.ToInt32(dr[this._nodeFileName]);
                if( this.UnderNodeidstr!="" )
                {
                    this.UnderNodeidstr=this.UnderNodeidstr+","+curID.ToString();
                }
                else
                {
                    this.UnderNodeidstr=curID.ToString();
                }
                this.getUnderNodeid_nb(curID);
            }
            return this.UnderNodeidstr;
        }
    }
}

/*
 * Lists the child nodes of a tree node whose id comes from the query string, plus a grid of all
 * roles. From there a user can delete a child node or attach a role as a new child node under the
 * current one. Page_Load parses the id as an integer and keeps it in ViewState. Each later handler
 * reads it back from there to filter the node grid, load the parent model and build the reload
 * script passed to ShowMsg. Adding a node takes two writes: Org_Dept.Add inserts the row, then
 * GetMaxId supplies its key so that TreeIds, Exp1 and Exp6 can be filled in and saved by Update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CRM.BLL;

public partial class general_SystemManage_DeptRole_Manage : Global.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            if (Request[Public.EncodeRole("aQBkAA==")] != null)
            {
                // The round trip through int.Parse stores a normalized integer text, and a
                // non-numeric id throws here on first load instead of reaching the filter strings
                // built later.
                ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")] = int.Parse(Request[Public.EncodeRole("aQBkAA==")].ToString()).ToString();
                // Both grids are bound only on the first request that carries the id; postbacks
                // rely on view state to keep them filled.
                BindDept(); 
                BindRole(); //绑定角色
            }
        }
    }
    /// <summary>
    /// 绑定部门
    /// </summary>
    private void BindDept()
    {
        // The filter is the Public.EncodeRole prefix followed directly by the stored id, so only
        // rows under the current node that match the prefix's condition are listed.
        DataSet ds = Org_Dept.GetList(Public.EncodeRole("VAByAGUAZQBUAHkAcABlAD0AJwDSiXKCJwAgAGEAbgBkACAAUABhAHIAZQBuAHQASQBEAD0A") + ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString());
        this.C1WebGrid1.DataSource = ds.Tables[0];
        this.C1WebGrid1.DataBind();
    }
    /// <summary>
    /// 绑定角色
    /// </summary>

    private void BindRole()
    { 
       // An empty filter string adds no condition, so the whole role table is bound.
       DataSet ds = Org_Role.GetList("");
       this.C1WebGrid2.DataSource = ds.Tables[0];
       this.C1WebGrid2.DataBind();
    }
    protected void C1WebGrid1_ItemCommand(object sender, C1.Web.C1WebGrid.C1CommandEventArgs e)
    {

        if (e.CommandName == Public.EncodeRole("A3l+Yg=="))
        {
            // Cells 0 and 1 of the clicked row are taken as key and name, so the grid's column
            // order must keep that layout.
            string id = this.C1WebGrid1.Items[e.Item.ItemIndex].Cells[0].Text;
            string deptname = this.C1WebGrid1.Items[e.Item.ItemIndex].Cells[1].Text;
            // Users matching this key are counted first; the node is deleted only when none match,
            // otherwise the grid is just rebound and a message is shown.
            DataSet ds = Org_User.GetList(Public.EncodeRole("RQB4AHAANgA9AA==") + id);
            if (ds.Tables[0].Rows.Count == 0)
            {
                // Delete returns an affected-row count, and zero or less is treated as failure.
                int result = Org_Dept.Delete(int.Parse(id));
                if (result > 0)
                {
                    BindDept();
                    // Each outcome message is paired with a script that reloads this page with the
                    // same id, so the browser returns to the current node.
                    ShowMsg(Public.EncodeRole("0olygvt5ZJYQYp9SIQA="), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABSAG8AbABlAF8ATQBhAG4AYQBnAGUALgBhAHMAcAB4AD8AaQBkAD0A") + this.ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString() + Public.EncodeRole("JwApAA=="));
                }
                else
                {
                    ShowMsg(Public.EncodeRole("0olygvt5ZJYxWSWNIQA="), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABSAG8AbABlAF8ATQBhAG4AYQBnAGUALgBhAHMAcAB4AD8AaQBkAD0A") + this.ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString() + Public.EncodeRole("JwApAA=="));
                }
            }
            else
            {
                BindDept();
                ShowMsg(Public.EncodeRole("94tIUQZc5YstTn9PKHXli9KJcoItTkBiCWcodTdiKAAFU+xiu3lMgIR2KQA5ZdhTdlHSiXKCFmIDjGOQMFJ2UdZO6JDolSEA"), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABSAG8AbABlAF8ATQBhAG4AYQBnAGUALgBhAHMAcAB4AD8AaQBkAD0A") + this.ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString() + Public.EncodeRole("JwApAA=="));
            }
        }
    }

    //组合TreePath
    private string GetTreePath(CRM.Model.Org_Dept model)
    {
        // Depth drives the result: 1 gives a fixed text, 2 gives the marker plus the name, and
        // deeper gives prefix, padding, marker and name. For depth 4, for example, the padding is
        // prepended three times before that assembly. The caller passes the parent model, so the
        // stored text comes from the parent's depth and name.
        int int_TreePath = model.TreePath;
        string str_AllPath = "";
        string PathModelName = model.TreeName;
        //生成缩进
        for (int i = 0; i < int_TreePath - 1; i++)
        {
            // The accumulated padding reaches the result only for depths of 3 or more, because
            // depths 1 and 2 replace it below.
            str_AllPath = Public.EncodeRole("ADA=") + str_AllPath;
        }
        if (int_TreePath == 1)
        {
            str_AllPath = Public.EncodeRole("4GU=");
        }
        else if (int_TreePath == 2)
        {
            str_AllPath = Public.EncodeRole("fAAAJQ==") + PathModelName;
        }
        else
        {
            str_AllPath = Public.EncodeRole("fAA=") + str_AllPath + Public.EncodeRole("fAAAJQ==") + PathModelName;
        }
        return str_AllPath;
    }

    protected void C1WebGrid2_ItemCommand(object sender, C1.Web.C1WebGrid.C1CommandEventArgs e)
    {   //角色关联部门
        if (e.CommandName ==  Public.EncodeRole("QQBkAGQA"))
        {
            // As in the other grid, cell 0 must hold the role key and cell 1 its name.
            string roleid = this.C1WebGrid2.Items[e.Item.ItemIndex].Cells[0].Text;
            string rolename = this.C1WebGrid2.Items[e.Item.ItemIndex].Cells[1].Text;
            // Single quotes in the role name are doubled so the name stays inside its quoted
            // literal; any row returned means a node with this name already exists under the
            // current node.
            DataSet ds = Org_Dept.GetList(Public.EncodeRole("VAByAGUAZQBUAHkAcABlAD0AJwDSiXKCJwAgAGEAbgBkACAAUABhAHIAZQBuAHQASQBEAD0A") + this.ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString() + Public.EncodeRole("IABhAG4AZAAgAFQAcgBlAGUATgBhAG0AZQA9ACcA") + rolename.Replace("'", "''") + Public.EncodeRole("JwA="));//部门名称不能重复.   
            if (ds.Tables[0].Rows.Count == 0)
            {
                //新增部门(选中角色下级部门)
                CRM.Model.Org_Dept model = CRM.BLL.Org_Dept.GetModel(Int32.Parse(this.ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString()));
                //部门是否存在
                if (model != null)
                {
                    //部门
                    CRM.Model.Org_Dept ModelName = new CRM.Model.Org_Dept();
                    ModelName.TreeName = rolename;
                    // The new node sits one level below the current node, and ParentID points at
                    // the current node's key.
                    ModelName.TreePath = model.TreePath + 1;
                    ModelName.TreeType = Public.EncodeRole("0olygg==");
                    ModelName.ParentID = model.TreeID;
                    int result = CRM.BLL.Org_Dept.Add(ModelName);
                    if (result > 0)
                    {
                        // Add's return value is used only as a success count, so the new row's key
                        // is taken as the current maximum id.
                        int newsubkey = CRM.BLL.Org_Dept.GetMaxId();
                        ModelName.TreeID = newsubkey;
                        // For example, a new key of 17 gives the parent's TreeIds followed by 17
                        // and the separator text, extending the ancestor list used by prefix
                        // matches elsewhere.
                        ModelName.TreeIds = model.TreeIds + newsubkey + Public.EncodeRole("LAA=");
                        ModelName.Exp1 = GetTreePath(model);//部门层次
                        ModelName.Exp6 = int.Parse(roleid);  //角色Id
                        result = CRM.BLL.Org_Dept.Update(ModelName);
                        // When this Update reports no rows, no message is shown and the grid is
                        // not rebound; the inserted row keeps only the fields set before Add.
                        if (result > 0)
                        {
                            BindDept();
                            ShowMsg(Public.EncodeRole("0olygvttoFIQYp9SIQA="), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABSAG8AbABlAF8ATQBhAG4AYQBnAGUALgBhAHMAcAB4AD8AaQBkAD0A") + this.ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString() + Public.EncodeRole("JwApAA=="));
                        }
                    }
                    else
                    { 
                        // Reached only when Add itself reports no inserted rows.
                        ShowMsg(Public.EncodeRole("0olygvttoFIxWSWNIQA="), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABSAG8AbABlAF8ATQBhAG4AYQBnAGUALgBhAHMAcAB4AD8AaQBkAD0A") + this.ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString() + Public.EncodeRole("JwApAA=="));
                    }

                 
                }
     
            }
            else
            {
                // Duplicate-name branch: nothing is written, and the page reloads with a message.
                BindDept(); //绑定部门
                ShowMsg(Public.EncodeRole("5YvokOiVLU7yXQlnZGvSiXKCIQA="), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABSAG8AbABlAF8ATQBhAG4AYQBnAGUALgBhAHMAcAB4AD8AaQBkAD0A") + this.ViewState[Public.EncodeRole("dre0HbMcJf8kSTcAp1xu9w==")].ToString() + Public.EncodeRole("JwApAA=="));
            }
        }
    }
}

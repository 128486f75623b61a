/*
 * Lists users for a tree node given by the query id, and lets an admin reset a user's password.
 * Page_Load stores the id and the node's TreeIds in ViewState, hides BtnNew for certain nodes, and
 * calls BindData. BindData rebuilds the grid query from the stored TreeIds on every bind; checkbox
 * toggling and paging both trigger it. ItemCreated rewrites the pager row, bracketing each link
 * and appending labels with the current page, a count and the page size.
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

public partial class general_SystemManage_DeptUser_List : Global.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            if (Request[Public.EncodeRole("aQBkAA==")] != null)
            {
                ViewState[Public.EncodeRole("dre0")] = Request[Public.EncodeRole("aQBkAA==")].ToString();
                // The id is copied into the hidden field so the page markup can read it.
                this.Hid.Value = this.ViewState[Public.EncodeRole("dre0")].ToString();
                CRM.Model.Org_Dept model = CRM.BLL.Org_Dept.GetModel(Int32.Parse(this.ViewState[Public.EncodeRole("dre0")].ToString()));
                if (model != null)
                {
                    this.LblDeptName.Text = model.TreeName;
                    // TreeIds is saved for BindData, which places it inside the user query on each
                    // rebind.
                    ViewState[Public.EncodeRole("aQBkAHMA")] = model.TreeIds; //部门路径
                    // A ParentID of 0 hides BtnNew.
                    if (model.ParentID == 0)
                    {
                        this.BtnNew.Visible = false;
                    }
                }
                // Any child row matching this filter also hides BtnNew.
                DataSet ds_1 = CRM.BLL.Org_Dept.GetList(Public.EncodeRole("VAByAGUAZQBUAHkAcABlAD0AJwDokOiVJwBhAG4AZAAgAFAAYQByAGUAbgB0AEkARAA9AA==") + this.ViewState[Public.EncodeRole("dre0")].ToString());//查是否有下级部门
                if (ds_1.Tables[0].Rows.Count > 0)
                {
                    this.BtnNew.Visible = false;//有下级部门
                } 
                BindData();
            }
        }

    }
    protected void C1WebGrid1_ItemCommand(object sender, C1.Web.C1WebGrid.C1CommandEventArgs e)
    {
        //重置密码
        if (e.CommandName == Public.EncodeRole("A3l+Yg=="))
        {
            // Cell 0 of the clicked row must hold the user key.
            string id = this.C1WebGrid1.Items[e.Item.ItemIndex].Cells[0].Text;
            string username = this.C1WebGrid1.Items[e.Item.ItemIndex].Cells[1].Text;
            CRM.Model.Org_User model = CRM.BLL.Org_User.GetModel(int.Parse(id));
            if (model != null)
            {
                // The new stored password comes from CRM.Function.AES.Encode, applied to a fixed
                // literal and the user's login name.
                string pwd = CRM.Function.AES.Encode(Public.EncodeRole("MQAyADMANAA1ADYA"), model.LoginName);
                model.LoginPwd = pwd;
                int result = CRM.BLL.Org_User.Update(model);
                if (result > 0)
                {
                    BindData();
                    // Success passes an empty second argument, while the failure branch passes
                    // script text.
                    ShowMsg(Public.EncodeRole("xlsBePJdzZFufyEA"), "");
                }
                else
                {
                    ShowMsg(Public.EncodeRole("xlsBeM2Rbn8xWSWNIQA="), Public.EncodeRole("0olybDtNrl+UT1HycloAKQAAQSxPwGAKZ15yUss9egA="));
                }
            }
        }
       
    }
    //绑定人员
    private void BindData()
    {
        string strWhere1 = "";
        // Unchecked adds the extra state condition; checked leaves it out, so the list is wider.
        if (!this.ChkState.Checked)
        {
            strWhere1 = Public.EncodeRole("IABhAG4AZAAgAFUAcwBlAHIAUwB0AGEAdABlAD0AMAA=");        
        }
        // The stored TreeIds is placed between two fixed fragments, then the optional condition
        // and the ordering text are appended.
        DataSet ds_1 = CRM.BLL.Org_User.GetList(
        Public.EncodeRole("IAAgACAARQB4AHAANgAgAGkAbgAgACgAcwBlAGwAZQBjAHQAIABUAHIAZQBlAEkARAAgAGYAcgBvAG0AIABPAHIAZwBfAEQAZQBwAHQAIAB3AGgAZQByAGUAIABUAHIAZQBlAEkAZABzACAAbABpAGsAZQAgACcA")
        + this.ViewState[Public.EncodeRole("aQBkAHMA")].ToString() + Public.EncodeRole("JQAnACAAYQBuAGQAIABUAHIAZQBlAFQAeQBwAGUAPQAnANKJcoInACkAIAA=")
        + strWhere1 + 
        Public.EncodeRole("IABvAHIAZABlAHIAIABiAHkAIABVAHMAZQByAFMAdABhAHQAZQAgAGQAZQBzAGMAIAA="));
        this.C1WebGrid1.DataSource = ds_1.Tables[0];
        this.C1WebGrid1.DataBind();
    }
    protected void C1WebGrid1_ItemCreated(object sender, C1.Web.C1WebGrid.C1ItemEventArgs e)
    {
        C1.Web.C1WebGrid.C1ListItemType lit = e.Item.ItemType;
        string col = "";
        int num = 0;
        if (lit == C1.Web.C1WebGrid.C1ListItemType.Pager)
        {
            TableCell tc = (TableCell)e.Item.Controls[0];
            // Only controls at even indexes are visited. Five controls, for example, give i = 0, 2
            // and 4, so num ends at 3.
            for (int i = 0; i < tc.Controls.Count; i += 2)
            {
                object o = tc.Controls[i];
                if (o is LinkButton)
                {
                    LinkButton L = (LinkButton)o;
                    L.Text = Public.EncodeRole("WwAgAA==") + L.Text + Public.EncodeRole("IABdAA==");
                }
                else if (o is HyperLink)
                {
                    HyperLink H = (HyperLink)o;
                    col = H.Text;
                    H.Text = Public.EncodeRole("WwAgAA==") + H.Text + Public.EncodeRole("IABdAA==");
                }
                else
                {
                    // Any control that is neither link type is cast to Label, and another type
                    // would throw here.
                    Label L = (Label)o;
                    col = L.Text;
                    L.Text = "" + L.Text;
                }
                // col ends as the text of the last link or label visited, which the summary label
                // shows.
                num++;
            }
            // Spacer labels go first (200 wide) and last before the summary (50 wide).
            Label L1 = new Label();
            L1.Width = 200;
            tc.Controls.AddAt(0, L1);

            Label L2 = new Label();
            L2.Width = 50;
            tc.Controls.Add(L2);

            Label L3 = new Label();
            L3.Text = Public.EncodeRole("dZghazoAPABmAG8AbgB0ACAAYwBvAGwAbwByAD0AcgBlAGQAPgA=") + col + Public.EncodeRole("PAAvAGYAbwBuAHQAPgAvAA==") + num + Public.EncodeRole("IADPa3WYOgA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQByAGUAZAA+AA==") + this.C1WebGrid1.PageSize + Public.EncodeRole("PAAvAGYAbwBuAHQAPgBhZw==");
            L3.Width = 150;

            tc.Controls.Add(L3);//将页码导航条作为组件添加到单元格对象中 


        }
    }
    protected void ChkState_CheckedChanged(object sender, EventArgs e)
    {
        BindData();
    }
    protected void C1WebGrid1_PageIndexChanging(object sender, C1.Web.C1WebGrid.C1PageChangingEventArgs e)
    {
        // The new page index must be set before BindData, because the grid is rebound from a fresh
        // query each time.
        this.C1WebGrid1.CurrentPageIndex = e.NewPageIndex;
        BindData();
    }
}

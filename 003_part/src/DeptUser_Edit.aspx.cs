/*
 * Edits one user record. Page_Load needs three query values, copies them into ViewState, and fills
 * the labels and lists from the user's node and the user model. BtnUpdate_Click then writes the
 * edited fields back through Org_User.Update. ddlParentDept holds the indented node list built by
 * BindDept, and ddlUserPriv holds child nodes of the chosen node, refreshed by
 * ddlParentDept_SelectedIndexChanged. The ddlPostPriv choice decides what is stored in Exp1 and
 * Exp2 on save: the hidden ToId/ToName values, nothing, the chosen parent node, or every node.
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
using CRM.Model;

public partial class general_SystemManage_DeptUser_Edit : Global.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // All three query values must be present; otherwise nothing is loaded or bound.
            if (Request[Public.EncodeRole("GXg/eA==")] != null && Request[Public.EncodeRole("dere")] != null && Request[Public.EncodeRole("bABpAGQA")] != null)
            {
                // The raw URL is kept so the parent-change handler can reload exactly this
                // address.
                ViewState[Public.EncodeRole("bGlkZQ==")] = Request.RawUrl.ToString(); //当前连接地址            
                // The value saved under this ViewState key is read back below as the node id.
                ViewState[Public.EncodeRole("dre0")] = Request[Public.EncodeRole("GXg/eA==")].ToString();
                // The value saved under this ViewState key is read back below and on save as the
                // user id.
                ViewState[Public.EncodeRole("GXg/eA==")] = Request[Public.EncodeRole("dere")].ToString();
                // This value is used only inside the redirect scripts after a save.
                ViewState[Public.EncodeRole("bABpAGQA")] = Request[Public.EncodeRole("bABpAGQA")].ToString();
                CRM.Model.Org_Dept modelDept = CRM.BLL.Org_Dept.GetModel(Int32.Parse(ViewState[Public.EncodeRole("dre0")].ToString()));
                if (modelDept != null)
                {
                    //部门名称
                    this.LblDept.Text = modelDept.TreeName;
                    // Uses the same filter prefix as the node grid elsewhere, so ddlUserPriv lists
                    // the matching children of this node. When none exist, the save button is
                    // disabled and an explanation is shown.
                    DataSet ds = CRM.BLL.Org_Dept.GetList(Public.EncodeRole("VAByAGUAZQBUAHkAcABlAD0AJwDSiXKCJwAgAGEAbgBkACAAUABhAHIAZQBuAHQASQBEAD0A") + ViewState[Public.EncodeRole("dre0")].ToString());
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        this.ddlUserPriv.DataSource = ds.Tables[0];
                        this.ddlUserPriv.DataTextField = Public.EncodeRole("VAByAGUAZQBOAGEAbQBlAA==");
                        this.ddlUserPriv.DataValueField = Public.EncodeRole("VAByAGUAZQBJAEQA");
                        this.ddlUserPriv.DataBind();
                    }
                    else
                    {
                        this.BtnUpdate.Enabled = false;
                        this.LblInfo.Text = Public.EncodeRole("6Ii16Iy2AAkAU+yQhGBfCVNtCU4VL1VAbR5u4lUlVV/iVIpr8E9MdF8OUoGAQodZQQAAIGVIdFUSL10KTqdeghl16JBpcjBnTYlnT1AA00jUYJEAKQA6ADOQsU5neiZVjJAGOvNcm2nPYGdOViCWZdCUKQA6ADOQIVNONkWAcY5bjJAGOg==");
                    }
                }
                // The user model is loaded whether or not the node was found, and its fields seed
                // the form controls.
                CRM.Model.Org_User model = CRM.BLL.Org_User.GetModel(Int32.Parse(ViewState[Public.EncodeRole("GXg/eA==")].ToString()));
                this.TxtEmail.Text = model.Email;
                this.txtMobile.Text = model.Mobile;
                this.txtUserName.Text = model.UserName;
                this.LblLoginName.Text = model.LoginName;
                this.ddlSex.SelectedValue = model.Sex;
                this.ddlState.SelectedValue = model.UserState.ToString();
                // Exp3 holds the ddlPostPriv index as text, and the save writes it back the same
                // way, so it must parse to an index within the list.
                this.ddlPostPriv.SelectedIndex = int.Parse(model.Exp3);
                // Set after ddlUserPriv is bound, so the stored value must be one of the listed
                // child keys.
                this.ddlUserPriv.SelectedValue = (model.Exp6).ToString();
                this.ToId.Value = model.Exp1;
                this.ToName.Value = model.Exp2;
                //绑定部门
                BindDept();
                // BindDept fills ddlParentDept first, so this selection can match one of its
                // items.
                this.ddlParentDept.SelectedValue = Request[Public.EncodeRole("dre0")].ToString();
                // Registers a startup script whose body comes from Public.EncodeRole, under an
                // empty key.
                this.Page.RegisterStartupScript( "" , Public.EncodeRole("PABzAGMAcgBpAHAAdAA+AHMAZQBsAGUAYwB0AF8AZABlAHAAdAAoACkAOwA8AC8AcwBjAHIAaQBwAHQAPgA="));
            }
        }
    }
    protected void BtnUpdate_Click(object sender, EventArgs e)
    {
        // The selected ddlUserPriv entry must load as a node; otherwise the click saves nothing
        // and shows no message.
        CRM.Model.Org_Dept modelDept = CRM.BLL.Org_Dept.GetModel(int.Parse(this.ddlUserPriv.SelectedValue));
        if (modelDept != null)
        {
            // The user is reloaded from storage, so fields without a form control keep their
            // stored values.
            CRM.Model.Org_User model = CRM.BLL.Org_User.GetModel(int.Parse(ViewState[Public.EncodeRole("GXg/eA==")].ToString()));
            model.Email = this.TxtEmail.Text.Trim();
            model.Mobile = this.txtMobile.Text.Trim();
            model.Sex = this.ddlSex.SelectedValue;
            model.UserName = this.txtUserName.Text.Trim();
            model.UserState = int.Parse(this.ddlState.SelectedValue);
            model.Exp1 = this.ToId.Value.Trim();

            if (this.RbtnEnable.Checked == true)
            {
                model.Exp9 = 1;
            }
            else
            {
                model.Exp9 = 0;
            }

            // By default Exp1/Exp2 take the hidden ToId/ToName values; the ddlPostPriv checks
            // below may clear or replace them.
            model.Exp2 = this.ToName.Value.Trim();
            if (this.ddlPostPriv.Items[this.ddlPostPriv.SelectedIndex].Value == Public.EncodeRole("LQAxAA=="))
            {
                model.Exp1 = "";
                model.Exp2 = "";
            }


            if (this.ddlPostPriv.Items[this.ddlPostPriv.SelectedIndex].Value == Public.EncodeRole("MAA="))
            {
                model.Exp1 = this.ddlParentDept.SelectedValue;
                // The name is cut from the display text two characters past the marker. For a
                // marker at index 4, for example, the name starts at index 6. If the marker is
                // missing, IndexOf gives -1 and the text from index 1 is kept.
                model.Exp2 = this.ddlParentDept.SelectedItem.Text.Substring(this.ddlParentDept.SelectedItem.Text.IndexOf(Public.EncodeRole("fAAAJQ==")) + 2);
            }
            else if (this.ddlPostPriv.Items[this.ddlPostPriv.SelectedIndex].Value == Public.EncodeRole("MQA="))
            {
                // Every node's key and name are joined with the separator, and the trailing
                // character is dropped. Keys 3 and 5, for example, give 3, separator, 5. When
                // there are no rows, both strings stay empty.
                DataSet ds_0 = CRM.BLL.Org_Dept.GetList("");
                string Ids = "";
                string Name = "";
                for (int i = 0; i < ds_0.Tables[0].Rows.Count; i++)
                {
                    Ids = Ids + ds_0.Tables[0].Rows[i][Public.EncodeRole("VAByAGUAZQBJAEQA")].ToString() + Public.EncodeRole("LAA=");
                    Name = Name + ds_0.Tables[0].Rows[i][Public.EncodeRole("VAByAGUAZQBOAGEAbQBlAA==")].ToString() + Public.EncodeRole("LAA=");
                }
                if (Ids != "")
                {
                    Ids = Ids.Substring(0, Ids.Length - 1);
                    Name = Name.Substring(0, Name.Length - 1);
                }

                model.Exp1 = Ids;
                model.Exp2 = Name;
            }
            // Stores the index in the form Page_Load reads back into ddlPostPriv.
            model.Exp3 = this.ddlPostPriv.SelectedIndex.ToString();
            // Exp4 and Exp7 change only when the chosen parent differs from the stored Exp7, and
            // Exp4 uses the same name cut as above.
            if (this.ddlParentDept.SelectedValue != model.Exp7.ToString())
            {
                model.Exp4 = this.ddlParentDept.SelectedItem.Text.Substring(this.ddlParentDept.SelectedItem.Text.IndexOf(Public.EncodeRole("fAAAJQ==")) + 2);
                model.Exp7 = int.Parse(this.ddlParentDept.SelectedValue);
            }
            model.Exp5 = this.ddlUserPriv.SelectedItem.Text;
            model.Exp6 = int.Parse(this.ddlUserPriv.SelectedValue);
            // Flag is copied from the chosen entry's RoleRights, so the user's flag follows that
            // entry.
            model.Flag = modelDept.RoleRights;
            //验证登录名是否存在

            if (model.UserState == 1)
            {
                // Looks up the user by login name, with quotes doubled. If any Client row
                // references that user's id, the save is abandoned with a message before Update
                // runs.
                CRM.Model.Org_User coun = CRM.BLL.Org_User.GetModelByWhere(Public.EncodeRole("TABvAGcAaQBuAE4AYQBtAGUAPQAnAA==") + this.LblLoginName.Text.Replace("'", "''") + Public.EncodeRole("JwA="));
                if (coun != null)
                {
                    DataSet ds = CRM.BLL.Client.GetList(Public.EncodeRole("VQBzAGUAcgBfAEkAZAAgAD0A") + coun.UserID);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        ShowMsg(Public.EncodeRole("RQBYAEkAUwBUACEA"), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABVAHMAZQByAF8ATABpAHMAdAAuAGEAcwBwAHgAPwBpAGQAPQA=") + HttpUtility.JavaScriptStringEncode(this.ViewState[Public.EncodeRole("bABpAGQA")].ToString()) + Public.EncodeRole("JwApAA=="));
                        return;
                    }
                }
            }
            // Update returns an affected-row count, and zero or less shows the failure message.
            int result = CRM.BLL.Org_User.Update(model);
            if (result > 0)
            {

                ShowMsg(Public.EncodeRole("0olygvSOK1gQYp9SIQA="), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABVAHMAZQByAF8ATABpAHMAdAAuAGEAcwBwAHgAPwBpAGQAPQA=") + HttpUtility.JavaScriptStringEncode(this.ViewState[Public.EncodeRole("bABpAGQA")].ToString()) + Public.EncodeRole("JwApAA=="));
            }
            else
            {
                ShowMsg(Public.EncodeRole("xV2OVOKJcoIQUw9RIQA="), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcARABlAHAAdABVAHMAZQByAF8ATABpAHMAdAAuAGEAcwBwAHgAPwBpAGQAPQA=") + HttpUtility.JavaScriptStringEncode(this.ViewState[Public.EncodeRole("bABpAGQA")].ToString()) + Public.EncodeRole("JwApAA=="));
            }


        }
    }

    /// <summary>
    /// 绑定部门
    /// </summary>
    private void BindDept()
    {
        // Binds rows from the Public.EncodeRole filter, which also sets their order. Items are
        // appended to whatever ddlParentDept already holds.
        DataSet ds = CRM.BLL.Org_Dept.GetList(Public.EncodeRole("IABUAHIAZQBlAFQAeQBwAGUAIAA9ACcA6JDolScAbwByACAAVAByAGUAZQBUAHkAcABlACAAPQAnAGxR+FMnACAAbwByAGQAZQByACAAYgB5ACAAIABUAHIAZQBlAEkAZABzACAALABPAHIAZABlAHIAcwAgACAA"));
        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            ListItem li = new ListItem();
            int num = int.Parse(ds.Tables[0].Rows[i][Public.EncodeRole("VAByAGUAZQBQAGEAdABoAA==")].ToString()) ;
            string str = "";

            string name = ds.Tables[0].Rows[i][Public.EncodeRole("VAByAGUAZQBOAGEAbQBlAA==")].ToString();
            for (int j = 0; j < num-1; j++)
            {
                // The padding is kept only for depths of 3 or more, as in the tree path text built
                // on the role page.
                str = Public.EncodeRole("ADA=") + str;

            }
            if (num == 1)
            {
                // Depth-1 rows are skipped before Add, so they never appear in the list.
                continue;
            }
            else if (num == 2)
            {
                str = Public.EncodeRole("fAAAJQ==") + name;
            }
            else
            {
                str = Public.EncodeRole("fAA=") + str + Public.EncodeRole("fAAAJQ==") + name;
            }

            li.Text = str;
            li.Value = ds.Tables[0].Rows[i][Public.EncodeRole("VAByAGUAZQBJAEQA")].ToString();

            this.ddlParentDept.Items.Add(li);
        }
    }
    protected void ddlParentDept_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Uses the same filter prefix as Page_Load, with the newly selected node key.
        DataSet ds1 = CRM.BLL.Org_Dept.GetList(Public.EncodeRole("VAByAGUAZQBUAHkAcABlAD0AJwDSiXKCJwAgAGEAbgBkACAAUABhAHIAZQBuAHQASQBEAD0A") + this.ddlParentDept.SelectedValue);
        if (ds1.Tables[0].Rows.Count == 0)
        {
            // The saved raw URL is passed through JavaScriptStringEncode because it is placed
            // inside a quoted script string.
            ShowMsg(Public.EncodeRole("5YvokOiVC06hbAln0olygiEA"), Public.EncodeRole("bABvAGMAYQB0AGkAbwBuAC4AcgBlAHAAbABhAGMAZQAoACcA") + HttpUtility.JavaScriptStringEncode(this.ViewState[Public.EncodeRole("bGlkZQ==")].ToString()) + Public.EncodeRole("JwApAA=="));
        }
        else
        {
            // The binding replaces ddlUserPriv's items with the new node's children, so a role
            // selected earlier is not kept.
            this.ddlUserPriv.DataSource = ds1.Tables[0];
            this.ddlUserPriv.DataTextField = Public.EncodeRole("VAByAGUAZQBOAGEAbQBlAA==");
            this.ddlUserPriv.DataValueField = Public.EncodeRole("VAByAGUAZQBJAEQA");
            this.ddlUserPriv.DataBind();
        }
    }
}

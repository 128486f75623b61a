public partial class general_SystemManage_DeptUser_Edit
{
	protected global::System.Web.UI.WebControls.Label LblDept;
	protected global::System.Web.UI.WebControls.Label LblInfo;
	protected global::System.Web.UI.WebControls.Label LblLoginName;
	protected global::System.Web.UI.WebControls.TextBox TxtEmail;
	protected global::System.Web.UI.WebControls.TextBox txtMobile;
	protected global::System.Web.UI.WebControls.TextBox txtUserName;
	protected global::System.Web.UI.WebControls.DropDownList ddlUserPriv;
	protected global::System.Web.UI.WebControls.DropDownList ddlSex;
	protected global::System.Web.UI.WebControls.DropDownList ddlState;
	protected global::System.Web.UI.WebControls.DropDownList ddlPostPriv;
	protected global::System.Web.UI.WebControls.DropDownList ddlParentDept;
	protected global::System.Web.UI.WebControls.Button BtnUpdate;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden ToId;
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden ToName;
	protected global::System.Web.UI.WebControls.RadioButton RbtnEnable;
}

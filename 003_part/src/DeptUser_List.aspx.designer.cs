public partial class general_SystemManage_DeptUser_List
{
	protected global::System.Web.UI.HtmlControls.HtmlInputHidden Hid;
	protected global::System.Web.UI.WebControls.Label LblDeptName;
	protected global::System.Web.UI.HtmlControls.HtmlInputButton BtnNew;
	protected global::System.Web.UI.WebControls.CheckBox ChkState;
	protected global::C1.Web.C1WebGrid.C1WebGrid C1WebGrid1;
}

public partial class general_SystemManage_DeptRole_Manage
{
	protected global::C1.Web.C1WebGrid.C1WebGrid C1WebGrid1;
	protected global::C1.Web.C1WebGrid.C1WebGrid C1WebGrid2;
}

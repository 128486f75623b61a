namespace GarsaNix.DAL
{
	/// <summary>
	/// 数据访问类 Sys_Par(系统参数)
	/// </summary>
	public class DAL_Sys_Par : DAL_Base<GarsaNix.Model.Model_Sys_Par>
	{
	}
}

namespace GarsaNix.DAL
{
	/// <summary>
	/// 数据访问类 TranApply(客户转移申请)
	/// </summary>
	public class DAL_TranApply : DAL_Base<GarsaNix.Model.Model_TranApply>
	{
	}
}

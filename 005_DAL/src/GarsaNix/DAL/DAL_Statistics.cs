namespace GarsaNix.DAL
{
	/// <summary>
	/// 数据访问类 Statistics(统计)
	/// </summary>
	public class DAL_Statistics : DAL_Base<GarsaNix.Model.Model_Statistics>
	{
	}
}

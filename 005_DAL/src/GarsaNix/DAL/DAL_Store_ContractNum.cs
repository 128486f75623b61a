namespace GarsaNix.DAL
{
	/// <summary>
	/// 数据访问类 Store_ContractNum(合同号库存)
	/// </summary>
	public class DAL_Store_ContractNum : DAL_Base<GarsaNix.Model.Model_Store_ContractNum>
	{
	}
}

namespace GarsaNix.DAL
{
	/// <summary>
	/// 数据访问类 Send_Mail(邮件发送)
	/// </summary>
	public class DAL_Send_Mail : DAL_Base<GarsaNix.Model.Model_Send_Mail>
	{
	}
}

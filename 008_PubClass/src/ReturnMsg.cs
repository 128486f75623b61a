/*
 * Holds the result of an operation: a Succeed flag, an IfError flag and a message text. They start
 * as success with a success message until a caller sets them.
 */
namespace PubClass
{
	/// <summary>
	/// ReturnMsg 的摘要说明。
	/// </summary>
	public class ReturnMsg
	{
		private bool succeed=true;
		private bool _IfError=false;
		private string msg="执行成功！";

		public ReturnMsg()
		{
		}

		public bool Succeed
		{
			set
			{
				succeed=value;
			}
			get
			{
				return succeed;
			}
		}

		public bool IfError
		{
			set
			{
				_IfError=value;
			}
			get
			{
				return _IfError;
			}
		}

		public string Msg
		{
			set
			{
				msg=value;
			}
			get
			{
				return msg;
			}
		}
	}
}

namespace PubClass
{
	/// <summary>
	/// Class1 的摘要说明。
	/// </summary>
	public class Class1
	{
		/// <summary>
		/// Has no members or state beyond this empty constructor.
		/// </summary>
		public Class1()
		{
		}
	}
}

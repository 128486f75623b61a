/// <summary>
/// 页面公用方法
/// </summary>
public static class Public
{
	/// <summary>
	/// 页面字符串的解码
	/// </summary>
	public static string EncodeRole(string value)
	{
		return StringDecoder.Decode(value);
	}
}

using System;
using System.Text;

/// <summary>
/// 字符串解码类
/// </summary>
internal class StringHelper
{
	/// <summary>
	/// 将Base64文本按Unicode解码为字符串
	/// </summary>
	/// <param name="text"></param>
	/// <returns></returns>
	internal static string DecodeBase64(string text)
	{
		byte[] bytes = Convert.FromBase64String(text);
		return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
	}
}

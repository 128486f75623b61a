/*
 * Static entry points for pages: d decodes strings and initializes StringDecoder, and g
 * initializes RuntimeHelper. Each forwards to its helper.
 */
namespace Global
{
	/// <summary>
	/// 页面字符串的解码(d.t)与初始化(d.q)
	/// </summary>
	public static class d
	{
		public static string t(string value)
		{
			return StringDecoder.Decode(value);
		}

		public static void q()
		{
			StringDecoder.Initialize(true);
		}
	}

	/// <summary>
	/// 页面运行环境的初始化
	/// </summary>
	public static class g
	{
		public static void CSV0V0001()
		{
			RuntimeHelper.Initialize(true);
		}
	}
}

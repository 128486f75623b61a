/*
 * Holds session variable names as static strings, decoded once when the class is first used. Every
 * reader and writer of the session therefore shares the same keys through these fields instead of
 * repeating literal text.
 */
namespace CRM.Function
{
	/// <summary>
	/// 会话变量名
	/// </summary>
	internal static class SessionKey
	{
		internal static readonly string User_RealName = StringHelper.DecodeBase64("VQBzAGUAcgBfAFIAZQBhAGwATgBhAG0AZQA=");
		internal static readonly string User_LastLogin = StringHelper.DecodeBase64("VQBzAGUAcgBfAEwAYQBzAHQATABvAGcAaQBuAA==");
		internal static readonly string Flag = StringHelper.DecodeBase64("RgBsAGEAZwA=");
		internal static readonly string uiilerycyhgood = StringHelper.DecodeBase64("dQBpAGkAbABlAHIAeQBjAHkAaABnAG8AbwBkAA==");
		internal static readonly string Coiiiii328324yc = StringHelper.DecodeBase64("QwBvAGkAaQBpAGkAaQAzADIAOAAzADIANAB5AGMA");
		internal static readonly string Ciujnu7383olsue = StringHelper.DecodeBase64("QwBpAHUAagBuAHUANwAzADgAMwBvAGwAcwB1AGUA");
		internal static readonly string Version = StringHelper.DecodeBase64("VgBlAHIAcwBpAG8AbgA=");
	}
}

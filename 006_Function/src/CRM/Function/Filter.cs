/*
 * Rewrites text by chains of String.Replace whose search and replacement strings are decoded by
 * StringHelper.DecodeBase64. Each step works on the result of the one before it, so a later
 * pattern can match text that an earlier step produced, and changing the order changes the output.
 * Several methods are mirrors: ModelCode's two replacements are EditReCode's with the arguments
 * swapped, and ReCode's first four undo HtmlCode's first four. HtmlCode and SafeCode both finish
 * with the shared ReplaceOhter pass, and HtmlCode adds a regex pass through the private Replace
 * helper.
 */
using System;
using System.Text.RegularExpressions;

namespace CRM.Function
{
	/// <summary>
	/// 过虑特殊字符
	/// </summary>
	public sealed class Filter
	{
		/// <summary>
		/// 过虑特殊字符
		/// </summary>
		public Filter()
		{
		}
		/// <summary>
		/// 过虑特殊字符
		/// </summary>
		/// <param name="Str"></param>
		/// <returns></returns>
		public static string EditReCode(string Str)
		{
			// Concatenating with string.Empty turns a null argument into an empty string, so no
			// method here throws on null.
			string sString = string.Empty + Str;
			if(sString != string.Empty)
			{
				// Reverses the two comma and quote replacements that ModelCode makes.
				sString = sString.Replace(StringHelper.DecodeBase64("DP8="),StringHelper.DecodeBase64("LAA="));	//转义回掉,
				sString = sString.Replace(StringHelper.DecodeBase64("B/8="),StringHelper.DecodeBase64("JwA="));	//转义回掉'
				sString = sString.Replace(StringHelper.DecodeBase64("IgA="),StringHelper.DecodeBase64(""));		
			}
			return sString;
		}

		/// <summary>
		/// 替换html标记
		/// </summary>
		public static string HtmlCode(string Str)
		{
			string sString = string.Empty + Str;
			if(sString == string.Empty)	return sString;
			// ReCode runs these first four replacements in the opposite direction.
			sString = sString.Replace(StringHelper.DecodeBase64("JgBsAHQAOwA="),StringHelper.DecodeBase64("HP8="));	//转义小于号
			sString = sString.Replace(StringHelper.DecodeBase64("JgBnAHQAOwA="),StringHelper.DecodeBase64("Hv8="));	//转义大于号
			sString = sString.Replace(StringHelper.DecodeBase64("LAA="),StringHelper.DecodeBase64("DP8="));	//转义回掉,
			sString = sString.Replace(StringHelper.DecodeBase64("JwA="),StringHelper.DecodeBase64("B/8="));	//转义回掉'
			string sExcludeTags = StringHelper.DecodeBase64("");				//在此放非排除Tags
	
			//默认过滤所有HTML标记
			string RegexString,SRCString;
			// Split on '|' gives one pattern per tag name; each pattern is wrapped between two
			// decoded constants and run through the case-insensitive Replace helper.
			string[] sArr = sExcludeTags.Split('|');
			
			foreach(string RegexString_loopVar in sArr)
			{
				RegexString = RegexString_loopVar;
				Replace(ref sString,StringHelper.DecodeBase64("PAA=") + RegexString + StringHelper.DecodeBase64("PgA="),StringHelper.DecodeBase64("JAAxAA=="));
			}

			//排除指定的html标记
			SRCString = "<font>";
			sArr = SRCString.Split('|');
			foreach(string SRCString_loopVar in sArr)
			{
				Replace(ref sString,SRCString_loopVar,StringHelper.DecodeBase64("PABzAHAAYQBuAD4A") + SRCString_loopVar.Substring(0,1) + StringHelper.DecodeBase64("PAAvAHMAcABhAG4APgA=") + SRCString_loopVar.Substring(1));
			}
			// The full-width and symbol substitutions in ReplaceOhter run last, after the tag
			// passes.
			return ReplaceOhter(sString);
		}

		/// <summary>
		/// A fixed list of single-character replacements that HtmlCode and SafeCode share. Each
		/// call replaces every occurrence of one decoded constant with another, in this order.
		/// </summary>
		private static string ReplaceOhter(string sString)
		{
			//替换全角空格
			sString = sString.Replace(StringHelper.DecodeBase64("rDA="),StringHelper.DecodeBase64("JgAjADEAMgA0ADYAMAA7AA=="));
			sString = sString.Replace(StringHelper.DecodeBase64("rjA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("ojA="),StringHelper.DecodeBase64("JgAjADEAMgA0ADUAMAA7AA=="));
			sString = sString.Replace(StringHelper.DecodeBase64("sjA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("tDA="),StringHelper.DecodeBase64("JgAjADEAMgA0ADYAOAA7AA=="));
			sString = sString.Replace(StringHelper.DecodeBase64("tjA="),StringHelper.DecodeBase64(""));

			sString = sString.Replace(StringHelper.DecodeBase64("uDA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("ujA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("vDA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("vjA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("wDA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("wjA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("xTA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("xzA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("yTA="),StringHelper.DecodeBase64(""));

			sString = sString.Replace(StringHelper.DecodeBase64("0DA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("0TA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("0zA="),StringHelper.DecodeBase64(""));
			
			sString = sString.Replace(StringHelper.DecodeBase64("1DA="),StringHelper.DecodeBase64("JgAjADEAMgA1ADAAMAA7AA=="));
			sString = sString.Replace(StringHelper.DecodeBase64("1jA="),StringHelper.DecodeBase64(""));

			sString = sString.Replace(StringHelper.DecodeBase64("1jA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("1zA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("2TA="),StringHelper.DecodeBase64("JgAjADEAMgA1ADAANQA7AA=="));
			sString = sString.Replace(StringHelper.DecodeBase64("2jA="),StringHelper.DecodeBase64(""));
			sString = sString.Replace(StringHelper.DecodeBase64("3DA="),StringHelper.DecodeBase64("JgAjADEAMgA1ADAAOAA7AA=="));
			sString = sString.Replace(StringHelper.DecodeBase64("3TA="),StringHelper.DecodeBase64("JgAjADEAMgA1ADAAOQA7AA=="));
			sString = sString.Replace(StringHelper.DecodeBase64("9DA="),StringHelper.DecodeBase64(""));
			
			return sString;
		}		
		
		/// <summary>
		/// 过虑特殊字符
		/// </summary>
		/// <param name="Str"></param>
		/// <returns></returns>
		public static string ModelCode(string Str)
		{
			string sString = string.Empty + Str;
			if(sString != string.Empty)
			{
				//转义回掉,和 '
				sString = sString.Replace(StringHelper.DecodeBase64("LAA="),StringHelper.DecodeBase64("DP8="));
				sString = sString.Replace(StringHelper.DecodeBase64("JwA="),StringHelper.DecodeBase64("B/8="));
			}
			return sString;
		}


		/// <summary>
		/// 过虑特殊字符
		/// </summary>
		/// <param name="Str"></param>
		/// <returns></returns>
		public static string ReCode(string Str)
		{
			// Works back from the forms that HtmlCode and ModelCode produce, and also turns
			// several entity-like sequences back into plain characters.
			string sString = string.Empty + Str;
			if(sString != string.Empty)
			{
				sString = sString.Replace(StringHelper.DecodeBase64("HP8="),StringHelper.DecodeBase64("JgBsAHQAOwA="));	//转义小于号
				sString = sString.Replace(StringHelper.DecodeBase64("Hv8="),StringHelper.DecodeBase64("JgBnAHQAOwA="));	//转义大于号
				sString = sString.Replace(StringHelper.DecodeBase64("DP8="),StringHelper.DecodeBase64("LAA="));	//转义回掉,
				sString = sString.Replace(StringHelper.DecodeBase64("B/8="),StringHelper.DecodeBase64("JwA="));	//转义回掉'
				sString = sString.Replace(StringHelper.DecodeBase64("G/8="),StringHelper.DecodeBase64("OwA="));	//转义分号
				sString = sString.Replace(StringHelper.DecodeBase64("JgAjADQANAA7AA=="),StringHelper.DecodeBase64("LAA="));	//转义回掉,
				sString = sString.Replace(StringHelper.DecodeBase64("JgBkAG8AdAA="),StringHelper.DecodeBase64("JwA="));	//转义百分号
				sString = sString.Replace(StringHelper.DecodeBase64("JgBkAGUAYwA="),StringHelper.DecodeBase64("OwA="));	//转义分号
			}
			return sString;
		}

		/// <summary>
		/// RegexString is read as a regular expression, not as literal text, and SRCString follows
		/// Regex.Replace substitution rules, so characters such as $ and ( in either one have
		/// special meaning. A new Regex is built on every call.
		/// </summary>
		private static void Replace(ref string sString,string RegexString,string SRCString)
		{
			Regex r = new Regex(RegexString,RegexOptions.IgnoreCase);
			sString = r.Replace(sString,SRCString);
		}

		/// <summary>
		///  过虑特殊字符
		/// </summary>
		/// <param name="Str"></param>
		/// <returns></returns>
		public static string SafeCode(string Str)
		{
			string sString = string.Empty + Str;
			if(sString != string.Empty)
			{
				// Unlike HtmlCode, this pass replaces the angle brackets themselves, and it then
				// finishes with ReplaceOhter.
				sString = sString.Replace(StringHelper.DecodeBase64("PAA="),StringHelper.DecodeBase64("JgBsAHQA"));	//转义小于号
				sString = sString.Replace(StringHelper.DecodeBase64("PgA="),StringHelper.DecodeBase64("JgBnAHQA"));	//转义大于号
				sString = sString.Replace(StringHelper.DecodeBase64("LAA="),StringHelper.DecodeBase64("DP8="));	//转义回掉,
				sString = sString.Replace(StringHelper.DecodeBase64("JwA="),StringHelper.DecodeBase64("B/8="));	//转义回掉'
				sString = sString.Replace(StringHelper.DecodeBase64("IgA="),StringHelper.DecodeBase64(""));		//回车符换回去
				sString = ReplaceOhter(sString);

			}
			return sString;
		}
	}
}

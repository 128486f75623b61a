/*
 * Gives typed, static access to per-user values in the current ASP.NET session. Each property
 * writes its value under a fixed key, which is either decoded by StringHelper.DecodeBase64 or
 * taken from SessionKey, and reads it back as a string. Other classes share these values through
 * the session: GetCode.GenerateCheckCode sets PassCode, and Commander.CheckIsAdmin reads
 * User_Name. Every access needs HttpContext.Current with session state turned on.
 */
using System;
using System.Web;

namespace CRM.Function
{
	/// <summary>
	/// 会话变量类
	/// </summary>
	public class Session
	{
		public Session()
		{
		}
		/// <summary>
		/// 用户ID
		/// </summary>
		public static string User_ID 
		{
			// The setter stores the value as given, so storing null is later read back as an empty
			// string.
			set {HttpContext.Current.Session[StringHelper.DecodeBase64("VQBzAGUAcgBfAEkARAA=")] = value;}
			get 
			{
				// A missing entry gives an empty string rather than null, so callers can use
				// string methods on the result at once.
				string _Value = string.Empty;
				if(HttpContext.Current.Session[StringHelper.DecodeBase64("VQBzAGUAcgBfAEkARAA=")]!=null)
				{
					// ToString is called on whatever object is stored, so a value placed in the
					// session under this key by other code is turned into text as well.
					_Value = HttpContext.Current.Session[StringHelper.DecodeBase64("VQBzAGUAcgBfAEkARAA=")].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// 用户名
		/// </summary>
		public static string User_Name 
		{
			set {HttpContext.Current.Session[StringHelper.DecodeBase64("VQBzAGUAcgBfAE4AYQBtAGUA")] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[StringHelper.DecodeBase64("VQBzAGUAcgBfAE4AYQBtAGUA")]!=null)
				{
					_Value = HttpContext.Current.Session[StringHelper.DecodeBase64("VQBzAGUAcgBfAE4AYQBtAGUA")].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// 真实姓名
		/// </summary>
		public static string User_RealName 
		{
			// The key comes from SessionKey, so renaming a key there changes which session entry
			// this property reads and writes.
			set {HttpContext.Current.Session[SessionKey.User_RealName] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[SessionKey.User_RealName]!=null)
				{
					_Value = HttpContext.Current.Session[SessionKey.User_RealName].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// 上次登录时间
		/// </summary>
		public static string User_LastLogin
		{
			set {HttpContext.Current.Session[SessionKey.User_LastLogin] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[SessionKey.User_LastLogin]!=null)
				{
					_Value = HttpContext.Current.Session[SessionKey.User_LastLogin].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// Flag
		/// </summary>
		public static string Flag
		{
			set {HttpContext.Current.Session[SessionKey.Flag] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[SessionKey.Flag]!=null)
				{
					_Value = HttpContext.Current.Session[SessionKey.Flag].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// 验证码
		/// </summary>
		public static string PassCode
		{
			// GetCode.GenerateCheckCode writes here; the getter returns an empty string when no
			// code has been made in this session.
			set {HttpContext.Current.Session[StringHelper.DecodeBase64("UABhAHMAcwBDAG8AZABlAA==")] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[StringHelper.DecodeBase64("UABhAHMAcwBDAG8AZABlAA==")]!=null)
				{
					_Value = HttpContext.Current.Session[StringHelper.DecodeBase64("UABhAHMAcwBDAG8AZABlAA==")].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// SessionNoteOne
		/// </summary>
		public static string SessionNoteOne
		{
			// Uses SessionKey.uiilerycyhgood as its key.
			set {HttpContext.Current.Session[SessionKey.uiilerycyhgood] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[SessionKey.uiilerycyhgood]!=null)
				{
					_Value = HttpContext.Current.Session[SessionKey.uiilerycyhgood].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// SessionNoteTwo
		/// </summary>
		public static string SessionNoteTwo
		{
			// Uses SessionKey.Coiiiii328324yc as its key.
			set {HttpContext.Current.Session[SessionKey.Coiiiii328324yc] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[SessionKey.Coiiiii328324yc]!=null)
				{
					_Value = HttpContext.Current.Session[SessionKey.Coiiiii328324yc].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// SessionNoteThree
		/// </summary>
		public static string SessionNoteThree
		{
			// Uses SessionKey.Ciujnu7383olsue as its key.
			set {HttpContext.Current.Session[SessionKey.Ciujnu7383olsue] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[SessionKey.Ciujnu7383olsue]!=null)
				{
					_Value = HttpContext.Current.Session[SessionKey.Ciujnu7383olsue].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// SessionNoteFour
		/// </summary>
		public static string SessionNoteFour
		{
			// Unlike the three properties above, this key is decoded from a constant instead of
			// taken from SessionKey.
			set {HttpContext.Current.Session[StringHelper.DecodeBase64("OQBpAG8AOQAwAGMAbgAxADkAOAAyAHkAYwA=")] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[StringHelper.DecodeBase64("OQBpAG8AOQAwAGMAbgAxADkAOAAyAHkAYwA=")]!=null)
				{
					_Value = HttpContext.Current.Session[StringHelper.DecodeBase64("OQBpAG8AOQAwAGMAbgAxADkAOAAyAHkAYwA=")].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// 文件头当前版本号
		/// </summary>
		public static string Version
		{
			set {HttpContext.Current.Session[SessionKey.Version] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[SessionKey.Version]!=null)
				{
					_Value = HttpContext.Current.Session[SessionKey.Version].ToString();
				}
				return _Value;
			} 
		}

		/// <summary>
		/// 网址
		/// </summary>
		public static string SiteURL
		{
			// Stored per session, so each user's session holds its own copy of this value.
			set {HttpContext.Current.Session[StringHelper.DecodeBase64("UwBpAHQAZQBVAFIATAA=")] = value;}
			get 
			{
				string _Value = string.Empty;
				if(HttpContext.Current.Session[StringHelper.DecodeBase64("UwBpAHQAZQBVAFIATAA=")]!=null)
				{
					_Value = HttpContext.Current.Session[StringHelper.DecodeBase64("UwBpAHQAZQBVAFIATAA=")].ToString();
				}
				return _Value;
			} 
		}
	}
}

/*
 * Base page that gives pages script helpers: an alert followed by a caller's script, and a snippet
 * that turns off the context menu.
 */
using System.Web;

namespace Global
{
	/// <summary>
	/// 页面基类
	/// </summary>
	public class BasePage : System.Web.UI.Page
	{
		/// <summary>
		/// 弹出提示信息, 然后执行脚本(如转向)
		/// </summary>
		public void ShowMsg(string msg, string script)
		{
			// Only msg is JavaScript-encoded, and script is emitted as given. The fixed key
			// "ShowMsg" makes a second call on the same page register nothing.
			ClientScript.RegisterStartupScript(GetType(), "ShowMsg", "<script type=\"text/javascript\">alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script><script type=\"text/javascript\">" + script + "</script>");
		}

		/// <summary>
		/// 屏蔽鼠标右键的脚本(页面放入ShowJs)
		/// </summary>
		public string rightBtn()
		{
			return "<script type=\"text/javascript\">document.oncontextmenu=function(){return false;};</script>";
		}
	}
}

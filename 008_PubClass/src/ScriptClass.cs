/*
 * Builds small inline JavaScript blocks that show alert boxes, close windows, reload or redirect
 * the current window, its opener or a named frame, and click a button in the opener, then writes
 * each block straight to HttpContext.Current.Response. The methods do not use the inherited
 * Response, so they need a current HTTP request but do not need this instance to run as the page.
 * Text arguments pass through JsEncode before being placed inside a JavaScript string literal.
 * Frame names and the Open argument are inserted as written, so they become part of the script
 * itself. No method keeps state between calls.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;

namespace PubClass
{
	/// <summary>
	/// ScriptClass 脚本管理
    /// 1.脚本管理
    /// 2.弹出窗口
	/// </summary>
    public class ScriptClass : Page
    {
        /// <summary>
        /// ScriptClass构造函数
        /// </summary>
        public ScriptClass()
        {
        }

        /// <summary>
        /// 输出文本框
        /// </summary>
        /// <param name="msg"></param>
        public void Alert(string msg)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">"+
                "alert(\"" + JsEncode(msg) + "\")" +
                "</script>";
            // The block is written into the response at the point of the call, not into the page's
            // control tree, so where it appears relative to the page markup depends on when the
            // caller runs.
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 错误提示
        /// </summary>
        /// <param name="msg"></param>
        public void AlertError(string msg)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // Produces exactly the same script as Alert; only the method name differs.
            string asStr = "<script language=\"javascript\">"+
                "alert(\"" + JsEncode(msg) + "\")" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 弹出框后，关闭子窗口
        /// </summary>
        /// <param name="msg"></param>
        public void AlertAndClose(string msg)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // The alert runs first and blocks, so window.close() runs only after the user
            // dismisses it; browsers may refuse to close a window that script did not open.
            string asStr = "<script language=\"javascript\">"+
                "alert(\"" + JsEncode(msg) + "\");" +
                "window.close();"+
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 弹出框后，关闭父窗口
        /// </summary>
        /// <param name="msg"></param>
        public void AlertAndCloseParent(string msg)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // Closes parent.window, the frameset window that holds this frame, rather than the
            // current window; at the top level parent is the window itself.
            string asStr = "<script language=\"javascript\">" +
                "alert(\"" + JsEncode(msg) + "\");" +
                "parent.window.close();" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 重新打开父窗口
        /// </summary>
        public void RefreshParentPage()
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // Reloads the window that opened this one by assigning its pathname plus search back
            // to its location, which keeps the query string but drops any hash fragment; the
            // closed check skips the reload when the opener has already been closed.
            string asStr = "<script language=\"javascript\">"+
                "if(!window.opener.closed)window.opener.document.location = window.opener.document.location.pathname+window.opener.document.location.search;"+
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 重新打开父窗口
        /// </summary>
        /// <param name="searchStr"></param>
        public void RefreshParentPage(string searchStr)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">" +
                "if(!window.opener.closed)window.opener.document.location = window.opener.document.location.pathname+'?"+JsEncode(searchStr)+"';" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 刷新父窗口
        /// </summary>
        public void RefreshFormParentPage()
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // Same reload as RefreshParentPage, but reaches the opener through parent, so it works
            // when this page sits inside a frame of the popup window.
            string asStr = "<script language=\"javascript\">" +
                "if(!parent.window.opener.closed) parent.window.opener.document.location = parent.window.opener.document.location.pathname+parent.window.opener.document.location.search;" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 自定义父窗口的frame名字
        /// </summary>
        /// <param name="frameName">自定义的父窗口的frame名字</param>
        public void RefreshFormParentPage(string frameName, string searchStr)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // frameName is inserted unescaped as a property name, so it must be a valid JavaScript
            // identifier naming a frame in the opener's parent; only searchStr is encoded.
            string asStr = "<script language=\"javascript\">" +
                "if(!parent.window.opener.closed) parent.window.opener.parent." + frameName + ".document.location = parent.window.opener.parent." + frameName + ".document.location.pathname+'?" + JsEncode(searchStr) + "';" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// Reloads the named frame in the opener's parent window with its current query string,
        /// without checking whether the opener is closed.
        /// </summary>
        public void RefreshFormWithName(string frameName)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">" +
                "window.opener.parent." + frameName + ".document.location = window.opener.parent." + frameName + ".location.pathname+window.opener.parent." + frameName + ".document.location.search;" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// Emits the same script as the parameterless RefreshFormParentPage.
        /// </summary>
        public void FormRefreshParentPage()
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">" +
                "if(!parent.window.opener.closed) parent.window.opener.document.location = parent.window.opener.document.location.pathname+parent.window.opener.document.location.search;" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// Like RefreshFormWithName(frameName), but replaces the frame's query string with the
        /// encoded searchStr.
        /// </summary>
        public void RefreshFormWithName(string frameName,string searchStr)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">" +
                "window.opener.parent." + frameName + ".document.location = window.opener.parent." + frameName + ".location.pathname+'?" + JsEncode(searchStr) + "';" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// Reloads a sibling frame of the current window, found by name on window.parent, keeping
        /// its path and query string.
        /// </summary>
        public void RefreshFormPageWithName(string frameName)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">" +
                "window.parent." + frameName + ".document.location = window.parent." + frameName + ".document.location.pathname+window.parent." + frameName + ".document.location.search;" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 点击父窗口ID为name的按钮
        /// </summary>
        /// <param name="buttonName">还父窗口中按钮的名称</param>
        public void ClickParentPageButton(string buttonName)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // Finds the element with the given id in the opener's document and clicks it, which
            // fires its client handlers and, for a submit button, posts the opener's form; if no
            // element has that id, the script stops with an error in the browser.
            string asStr = "<script language=\"javascript\">" +
                "var thBtName=window.opener.document.getElementById(\""+JsEncode(buttonName)+"\");thBtName.click();" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 动态刷新页面
        /// </summary>
        public void RefreshPage()
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // Reloads the current window by reassigning its own path and query, which issues a GET
            // and so does not repeat a form post.
            string asStr = "<script language=\"javascript\">" +
                "window.document.location = window.document.location.pathname+window.document.location.search;" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 动态刷新页面
        /// </summary>
        public void RefreshPage(string searchStr)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // Replaces the current query string with the encoded searchStr, so "page=2" gives
            // pathname?page=2.
            string asStr = "<script language=\"javascript\">" +
                "window.document.location = window.document.location.pathname+'?" + JsEncode(searchStr) + "'" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 动态刷新当前frame
        /// </summary>
        /// <param name="frameName">frame的名称</param>
        public void RefreshThisFormWithName(string frameName)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // Has the same effect as RefreshFormPageWithName, since a frame's location and its
            // document.location are the same object; frameName must be a valid JavaScript
            // identifier.
            string asStr = "<script language=\"javascript\">" +
                "window.parent." + frameName + ".document.location = window.parent." + frameName + ".location.pathname+window.parent." + frameName + ".document.location.search;" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// Points the named sibling frame at its current path, with the encoded searchStr as the
        /// new query string.
        /// </summary>
        public void RefreshThisFormWithName(string frameName, string searchStr)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">" +
                "window.parent." + frameName + ".document.location = window.parent." + frameName + ".location.pathname+'?" + JsEncode(searchStr) + "';" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 跳转
        /// </summary>
        /// <param name="url"></param>
        public void Redirect(string url)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // The url is escaped into a single-quoted literal, so quotes or backslashes in it do
            // not break the script.
            string asStr = "<script language=\"javascript\">"+
                "document.location = '" + JsEncode(url) + "';" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// 打开新窗口
        /// </summary>
        /// <param name="url"></param>
        public void Open(string url)
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            // url is placed into window.open(...) unescaped as a JavaScript expression, so the
            // caller must pass it already quoted, for example 'Detail.aspx?id=3' with its single
            // quotes, or it is read as code.
            string asStr = "<script language=\"javascript\">"+
                "window.open(" + url + ");" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// Closes the window that opened this one if it is still open; when there is no opener,
        /// reading closed throws in the browser.
        /// </summary>
        public void CloseParentPage()
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">" +
                "if(!window.opener.closed)window.opener.close();" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        /// <summary>
        /// Closes the current window; the browser may ignore this for a window that script did not
        /// open.
        /// </summary>
        public void ClosePage()
        {
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString();
            string asStr = "<script language=\"javascript\">" +
                "window.close();" +
                "</script>";
            HttpContext.Current.Response.Write(asStr);
        }

        private static string JsEncode(string s)
        {
            if (s == null) return string.Empty;
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\'': sb.Append("\\'"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '<': sb.Append("\\u003c"); break;
                    case '>': sb.Append("\\u003e"); break;
                    case '&': sb.Append("\\u0026"); break;
                    default:
                        if (c < 0x20 || c == '\u2028' || c == '\u2029')
                            sb.AppendFormat("\\u{0:x4}", (int)c);
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}

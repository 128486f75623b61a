/*
 * Builds an alert script block as a string and returns it instead of writing it, so the caller
 * decides where to place it in the output. The message is escaped by JsEncode, whose rules match
 * the JsEncode in ScriptClass.
 */
using System.Text;

namespace PubClass
{
	public class showJavaMsg
	{
		public showJavaMsg()
		{
		}
        /// <summary>
        /// 输出文本框
        /// </summary>
        /// <param name="msgStr"></param>
        public string alert(string msgStr)
        {
            // A null message gives alert(""), because JsEncode returns an empty string for null.
            return "<script language=\"javascript\">" +
                "alert(\"" + JsEncode(msgStr) + "\");" +
                "</script>";
        }

        /// <summary>
        /// Uses the same escaping as ScriptClass.JsEncode, so a message that shows correctly
        /// through one class shows the same through the other.
        /// </summary>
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

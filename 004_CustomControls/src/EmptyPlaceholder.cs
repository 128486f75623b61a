/*
 * Declares a public class whose only member is an empty constructor.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace CustomControls
{
	public class EmptyPlaceholder
	{
		public EmptyPlaceholder()
		{
		}
	}

}

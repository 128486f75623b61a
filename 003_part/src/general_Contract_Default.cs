/*
 * Writes fixed values into the session's real-name and user-id entries on every request.
 * CRM.Function.Session.User_ID is the entry the contract pages check or put into their queries.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Global;

public class general_Contract_Default : System.Web.UI.Page
{
    protected HtmlGenericControl ShowJs;

    protected HtmlForm form1;

    public general_Contract_Default()
    {
    }

    static general_Contract_Default()
    {
        g.CSV0V0001();
        d.q();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Function.Session.User_RealName = d.t("UwBQAA==");
        CRM.Function.Session.User_ID = d.t("MQAwADAAMAAwAA==");
    }
}

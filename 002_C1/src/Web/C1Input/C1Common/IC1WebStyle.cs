/*
 * Declares the style contract for web controls. It covers a style string, a style string built
 * from condition parameters, and writing attributes for an owner control, with or without
 * conditions.
 */
namespace C1.Web.C1Input.C1Common
{
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    internal interface IC1WebStyle
    {
        string StyleString { get; }

        string StyleStringUsingConditionParams(Hashtable aConditionParams);

        void AddAttributesToRender(HtmlTextWriter w, WebControl owner);

        void AddAttributesToRender(HtmlTextWriter w, WebControl owner, Hashtable aConditionParams);
    }
}

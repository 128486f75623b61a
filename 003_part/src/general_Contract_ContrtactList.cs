/*
 * Lists contracts in C1WebGrid1 with a name search, a date range, and sortable, paged columns,
 * without a detail frame. BindData starts every query with a filter built from BLL_Client.GetMIds
 * for the session user. It then adds the name condition and a fixed encoded condition, applies the
 * date range only when both date boxes are filled, and ends with the sort expression and direction
 * from ViewState. Page_Load seeds those two entries before the first BindData. Paging, sorting and
 * the search button update grid or ViewState state, then rebind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using C1.Web.C1WebGrid;
using CRM.BLL;
using CRM.Function;
using Global;

public class general_Contract_ContrtactList : BasePage
{
    protected TextBox TxtName;

    protected HtmlInputText Text1;

    protected HtmlInputText Text2;

    protected Button Button7;

    protected C1.Web.C1WebGrid.C1WebGrid C1WebGrid1;

    protected HtmlGenericControl ShowJs;

    protected HtmlForm form1;

    private DataTable contractTable = null;

    public general_Contract_ContrtactList()
    {
    }

    static general_Contract_ContrtactList()
    {
        g.CSV0V0001();
        d.q();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request seeds sort state and binds, because postback handlers call
        // BindData themselves.
        if ((this.Page.IsPostBack != true))
        {
            this.ViewState[d.t("UwBvAHIAdABFAHgAcAByAGUAcwBzAGkAbwBuAA==")] = d.t("QwBsAF8AQwBvAG4AdAByAGEAYwB0AEkAZAA=");
            this.ViewState[d.t("UwBvAHIAdABEAGkAcgBlAGMAdABpAG8AbgA=")] = d.t("RABlAHMAYwA=");
            this.ShowJs.InnerHtml = this.rightBtn();
            this.BindData();
        }
    }

    private void BindData()
    {
        // Built first because both query forms begin with it.
        string userFilter = (d.t("YwBhAHMAdAAoAFUAcwBlAHIAXwBJAGQAIABhAHMAIABpAG4AdAApACAAaQBuACAAKAA=") + (CRM.BLL.BLL_Client.GetMIds(CRM.Function.Session.User_ID) + d.t("KQAgAGEAbgBkACAA")));
        // The date range applies only when both boxes are filled. If only one is filled, the else
        // branch runs and no date condition is added.
        if ((this.Text1.Value != "" && this.Text2.Value != ""))
        {
            // Text2 is inserted before Text1, each with single quotes doubled, to match the order
            // of the encoded fragments around them.
            this.contractTable = CRM.BLL.Cl_Contract.GetList(
                userFilter
                + d.t("KABDAGwAaQBlAG4AdABfAE4AYQBtAGUAIAArACAAQwBvAG4AdAByAGEAYwB0AF8ATgB1AG0AIAArACAAQwBvAG4AdAByAGEAYwB0AF8AUgBlAG0AYQByAGsAKQAgAGwAaQBrAGUAIAAnACUA")
                + this.TxtName.Text.Trim().Replace(d.t("JwA="), d.t("IgA="))
                + d.t("JQAnACAAYQBuAGQAIABUAHIAYQBjAGQAXwBUAGkAbQBlADwAPQAnAA==")
                + this.Text2.Value.Replace("'", "''")
                + d.t("JwAgAGEAbgBkACAAVAByAGEAYwBkAF8AVABpAG0AZQA+AD0AJwA=")
                + this.Text1.Value.Replace("'", "''")
                + d.t("JwAgACAAYQBuAGQAIAAgACgAQwBvAG4AdAByAGEAYwB0AF8AUwB0AGEAdABlAD0AJwCwZfpeJwAgAG8AcgAgAEMAbwBuAHQAcgBhAGMAdABfAFMAdABhAHQAZQA9ACcA7X45jQhUDFQnACkAIAAgAG8AcgBkAGUAcgAgAGIAeQAgAA==")
                + this.ViewState[d.t("UwBvAHIAdABFAHgAcAByAGUAcwBzAGkAbwBuAA==")].ToString()
                + d.t("IAA=")
                + this.ViewState[d.t("UwBvAHIAdABEAGkAcgBlAGMAdABpAG8AbgA=")].ToString()).Tables[0];
        }
        else
        {
            // The same query without date conditions. The name and sort parts are built
            // identically.
            this.contractTable = CRM.BLL.Cl_Contract.GetList(
                userFilter
                + d.t("KABDAGwAaQBlAG4AdABfAE4AYQBtAGUAIAArACAAQwBvAG4AdAByAGEAYwB0AF8ATgB1AG0AIAArACAAQwBvAG4AdAByAGEAYwB0AF8AUgBlAG0AYQByAGsAKQAgAGwAaQBrAGUAIAAnACUA")
                + this.TxtName.Text.Trim().Replace(d.t("JwA="), d.t("IgA="))
                + d.t("JQAnACAAYQBuAGQAIAAoAEMAbwBuAHQAcgBhAGMAdABfAFMAdABhAHQAZQA9ACcAsGX6XicAIABvAHIAIABDAG8AbgB0AHIAYQBjAHQAXwBTAHQAYQB0AGUAPQAnAO1+OY0IVAxUJwApACAAIABvAHIAZABlAHIAIABiAHkAIAA=")
                + this.ViewState[d.t("UwBvAHIAdABFAHgAcAByAGUAcwBzAGkAbwBuAA==")].ToString()
                + d.t("IAA=")
                + this.ViewState[d.t("UwBvAHIAdABEAGkAcgBlAGMAdABpAG8AbgA=")].ToString()).Tables[0];
        }
        // Rebound on every call, since contractTable lives only for the current request.
        this.C1WebGrid1.DataSource = this.contractTable;
        this.C1WebGrid1.DataBind();
    }

    protected void C1WebGrid1_ItemCreated(object sender, C1ItemEventArgs e)
    {
        C1.Web.C1WebGrid.C1ListItemType itemType = e.Item.ItemType;
        string currentPage = "";
        int pageCount = 0;
        // The pager is styled as on the contract search page. Every other control is wrapped or
        // recorded as the current page, and spacers and an info label are added after the loop.
        if ((itemType == C1.Web.C1WebGrid.C1ListItemType.Pager))
        {
            System.Web.UI.WebControls.TableCell pagerCell = ((System.Web.UI.WebControls.TableCell)(e.Item.Controls[0]));
            // Stepping by 2 skips the controls between page entries. For example, seven controls
            // give i = 0, 2, 4, 6 and a pageCount of 4.
            for (int i = 0; (i < pagerCell.Controls.Count); i = (i + 2))
            {
                System.Web.UI.Control pagerControl = pagerCell.Controls[i];
                if ((pagerControl is System.Web.UI.WebControls.LinkButton))
                {
                    System.Web.UI.WebControls.LinkButton pageLink = ((System.Web.UI.WebControls.LinkButton)(pagerControl));
                    pageLink.Text = (d.t("WwAgAA==") + (pageLink.Text + d.t("IABdAA==")));
                }
                else
                {
                    if ((pagerControl is System.Web.UI.WebControls.HyperLink))
                    {
                        System.Web.UI.WebControls.HyperLink pageHyperLink = ((System.Web.UI.WebControls.HyperLink)(pagerControl));
                        currentPage = pageHyperLink.Text;
                        pageHyperLink.Text = (d.t("WwAgAA==") + (pageHyperLink.Text + d.t("IABdAA==")));
                    }
                    else
                    {
                        System.Web.UI.WebControls.Label pageLabel = ((System.Web.UI.WebControls.Label)(pagerControl));
                        currentPage = pageLabel.Text;
                        pageLabel.Text = ("" + pageLabel.Text);
                    }
                }
                pageCount = (pageCount + 1);
            }
            System.Web.UI.WebControls.Label leftSpacer = new System.Web.UI.WebControls.Label();
            leftSpacer.Width = System.Web.UI.WebControls.Unit.Pixel(200);
            pagerCell.Controls.AddAt(0, leftSpacer);
            System.Web.UI.WebControls.Label rightSpacer = new System.Web.UI.WebControls.Label();
            rightSpacer.Width = System.Web.UI.WebControls.Unit.Pixel(50);
            pagerCell.Controls.Add(rightSpacer);
            System.Web.UI.WebControls.Label pageInfo = new System.Web.UI.WebControls.Label();
            // The label joins encoded fragments with the current page text, the entries counted
            // and PageSize.
            pageInfo.Text = (d.t("dZghazoAPABmAG8AbgB0ACAAYwBvAGwAbwByAD0AcgBlAGQAPgA=") + (currentPage + (d.t("PAAvAGYAbwBuAHQAPgAvAA==") + (pageCount + (d.t("IADPa3WYOgA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQByAGUAZAA+AA==") + (this.C1WebGrid1.PageSize + d.t("PAAvAGYAbwBuAHQAPgBhZw==")))))));
            pageInfo.Width = System.Web.UI.WebControls.Unit.Pixel(150);
            pagerCell.Controls.Add(pageInfo);
        }
    }

    protected void C1WebGrid1_PageIndexChanging(object sender, C1PageChangingEventArgs e)
    {
        // The new index is set before rebinding so that DataBind renders that page.
        this.C1WebGrid1.CurrentPageIndex = e.NewPageIndex;
        this.BindData();
    }

    protected void C1WebGrid1_SortingCommand(object sender, C1SortingCommandEventArgs e)
    {
        this.ViewState[d.t("UwBvAHIAdABFAHgAcAByAGUAcwBzAGkAbwBuAA==")] = e.SortExpression;
        // Flips the direction on every sort command, even when a different column is clicked.
        if ((this.ViewState[d.t("UwBvAHIAdABEAGkAcgBlAGMAdABpAG8AbgA=")].ToString() == d.t("RABlAHMAYwA=")))
        {
            this.ViewState[d.t("UwBvAHIAdABEAGkAcgBlAGMAdABpAG8AbgA=")] = d.t("QQBzAGMA");
        }
        else
        {
            this.ViewState[d.t("UwBvAHIAdABEAGkAcgBlAGMAdABpAG8AbgA=")] = d.t("RABlAHMAYwA=");
        }
        this.BindData();
    }

    protected void Button7_Click(object sender, EventArgs e)
    {
        // Returns to page 0 so the new result is shown from its first page.
        this.C1WebGrid1.CurrentPageIndex = 0;
        this.BindData();
    }
}

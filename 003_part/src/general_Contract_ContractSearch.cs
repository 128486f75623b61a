/*
 * Lists contracts in C1WebGrid1 beside a frame (IFR) whose src points at the detail page for one
 * contract id, and the same id is copied into HidConid. BindData builds one query string from the
 * radio buttons, the name box, two optional date bounds, and a sort expression and direction kept
 * in ViewState, then binds the grid. Paging, sorting, the search button and the radio buttons each
 * rebind. The search button and the radio buttons also set a ViewState flag, and once that flag is
 * set every later BindData moves the frame to the first contract shown.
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
using CRM.Model;
using Global;

public class general_Contract_ContractSearch : BasePage
{
    protected HtmlHead Head1;

    protected TextBox TxtName;

    protected HtmlInputText Text1;

    protected HtmlInputText Text2;

    protected Button Button7;

    protected RadioButton Rad1;

    protected RadioButton Rad2;

    protected C1.Web.C1WebGrid.C1WebGrid C1WebGrid1;

    protected HtmlGenericControl IFR;

    protected HtmlInputHidden HidConid;

    protected HtmlGenericControl ShowJs;

    protected HtmlForm form1;

    /// <summary>
    /// Filled by BindData and lives only for the current request, so each postback handler must
    /// call BindData again. It stays null when no session user is set.
    /// </summary>
    private DataTable contractTable = null;

    public general_Contract_ContractSearch()
    {
    }

    static general_Contract_ContractSearch()
    {
        g.CSV0V0001();
        d.q();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Set on every request, postbacks included.
        this.ShowJs.InnerHtml = this.rightBtn();
        if ((this.Page.IsPostBack != true))
        {
            // Seeds the sort expression and direction that BindData concatenates and
            // C1WebGrid1_SortingCommand changes. BindData calls ToString on both, so they must
            // exist before it first runs.
            this.ViewState[d.t("UwBvAHIAdABFAHgAcAByAGUAcwBzAGkAbwBuAA==")] = d.t("QwBsAF8AQwBvAG4AdAByAGEAYwB0AEkAZAA=");
            this.ViewState[d.t("UwBvAHIAdABEAGkAcgBlAGMAdABpAG8AbgA=")] = d.t("RABlAHMAYwA=");
            this.BindData();
            // On the first load the frame and HidConid point at the first row's id. With no rows,
            // both keep their markup values.
            if ((this.contractTable.Rows.Count > 0))
            {
                this.IFR.Attributes[d.t("cwByAGMA")] = (d.t("QwBvAG4AdAByAGEAYwB0AEoAYgBJAG4AZgBvAC4AYQBzAHAAeAA/AEMAbwBuAFQAcgBJAGQAPQA=") + this.contractTable.Rows[0][d.t("QwBsAF8AQwBvAG4AdAByAGEAYwB0AEkAZAA=")].ToString());
                this.HidConid.Value = this.contractTable.Rows[0][d.t("QwBsAF8AQwBvAG4AdAByAGEAYwB0AEkAZAA=")].ToString();
            }
        }
    }

    private void BindData()
    {
        if ((CRM.Function.Session.User_ID != null))
        {
            string beginFilter = "";
            string endFilter = "";
            // Each date box adds its condition only when filled, with single quotes doubled. An
            // empty box leaves the range open on that side.
            if ((this.Text1.Value != ""))
            {
                beginFilter = (d.t("IABhAG4AZAAgAFQAcgBhAGMAZABfAFQAaQBtAGUAPgA9ACcA") + (this.Text1.Value.Replace("'", "''") + d.t("JwA=")));
            }
            if ((this.Text2.Value != ""))
            {
                endFilter = (d.t("IABhAG4AZAAgAFQAcgBhAGMAZABfAFQAaQBtAGUAPAA9ACcA") + (this.Text2.Value.Replace("'", "''") + d.t("JwA=")));
            }
            string userFilter = "";
            // Both branches place the session user id between encoded fragments. Only the
            // unchecked case also appends the list that BLL_Client.GetMIds returns for that user.
            if (this.Rad1.Checked)
            {
                userFilter = (d.t("VQBzAGUAcgBfAEkAZAAgAD0AIAAnAA==") + (CRM.Function.Session.User_ID + d.t("JwA=")));
            }
            else
            {
                userFilter = (d.t("VQBzAGUAcgBfAEkAZAA8AD4AJwA=") + (CRM.Function.Session.User_ID + (d.t("JwAgAGEAbgBkACAAYwBhAHMAdAAoAFUAcwBlAHIAXwBJAGQAIABhAHMAIABpAG4AdAApAGkAbgAoAA==") + (CRM.BLL.BLL_Client.GetMIds(CRM.Function.Session.User_ID) + d.t("KQA=")))));
            }
            // The pieces join in a fixed order: head, user filter, name condition, optional date
            // conditions, then the sort. Each date filter carries its own leading text, so either
            // can be empty without breaking the string. The trimmed name text has one encoded
            // string replaced by another before insertion.
            this.contractTable = CRM.BLL.Cl_Contract.GetLists(
                d.t("UwBFAEwARQBDAFQAIAAgAGQAaQBzAHQAaQBuAGMAdAAgACAAQwBsAF8AQwBvAG4AdAByAGEAYwB0AC4AQwBvAG4AdAByAGEAYwB0AF8ATgB1AG0AIABhAHMAIABBAHMAYwBMAGkAcwB0ACAALAAgAEMAbABfAEMAbwBuAHQAcgBhAGMAdAAuACoAIABGAFIATwBNACAAIABDAGwAXwBDAG8AbgB0AHIAYQBjAHQAIABSAEkARwBIAFQAIAAgAEoATwBJAE4AIABDAG8AbgBfAFAAcgBvAGQAdQBjAHQAIABPAE4AIABDAGwAXwBDAG8AbgB0AHIAYQBjAHQALgBDAG8AbgB0AHIAYQBjAHQAXwBOAHUAbQAgAD0AIABDAG8AbgBfAFAAcgBvAGQAdQBjAHQALgBDAG8AbgB0AHIAYQBjAHQAXwBOAHUAbQAgAHcAaABlAHIAZQAgAA==")
                + userFilter
                + d.t("IABhAG4AZAAgACAAKABDAGwAXwBDAG8AbgB0AHIAYQBjAHQALgBDAGwAaQBlAG4AdABfAE4AYQBtAGUAIAArACAAQwBsAF8AQwBvAG4AdAByAGEAYwB0AC4AQwBvAG4AdAByAGEAYwB0AF8AUgBlAG0AYQByAGsAIAArACAAQwBsAF8AQwBvAG4AdAByAGEAYwB0AC4AQwBvAG4AdAByAGEAYwB0AF8ATgB1AG0AIAArACAAQwBvAG4AXwBQAHIAbwBkAHUAYwB0AC4AUAByAG8AZAB1AGMAdABfAFIAZQBtAGEAcgBrACAAKwAgAEMAbwBuAF8AUAByAG8AZAB1AGMAdAAuAFAAcgBvAGQAdQBjAHQAXwBOAGEAbQBlACkAIABsAGkAawBlACAAJwAlAA==")
                + this.TxtName.Text.Trim().Replace(d.t("JwA="), d.t("IgA="))
                + d.t("JQAnACAA")
                + beginFilter
                + endFilter
                + d.t("IAAgAG8AcgBkAGUAcgAgAGIAeQAgAA==")
                + this.ViewState[d.t("UwBvAHIAdABFAHgAcAByAGUAcwBzAGkAbwBuAA==")].ToString()
                + d.t("IAA=")
                + this.ViewState[d.t("UwBvAHIAdABEAGkAcgBlAGMAdABpAG8AbgA=")].ToString()).Tables[0];
        }
        // Bound even when contractTable is null because no session user is set.
        this.C1WebGrid1.DataSource = this.contractTable;
        this.C1WebGrid1.DataBind();
        // Only Button7_Click and the radio handlers write this flag. ViewState keeps it across
        // later postbacks, so after one search, paging and sorting also move the frame.
        if ((this.ViewState[d.t("VAB5AHAAZQA=")] != null))
        {
            // On the first page, row 0 of the full table is the first row shown. An empty result
            // resets the frame to the bare address and clears HidConid.
            if ((this.C1WebGrid1.CurrentPageIndex == 0))
            {
                if ((this.contractTable.Rows.Count > 0))
                {
                    this.IFR.Attributes[d.t("cwByAGMA")] = (d.t("QwBvAG4AdAByAGEAYwB0AEoAYgBJAG4AZgBvAC4AYQBzAHAAeAA/AEMAbwBuAFQAcgBJAGQAPQA=") + this.contractTable.Rows[0][d.t("QwBsAF8AQwBvAG4AdAByAGEAYwB0AEkAZAA=")].ToString());
                    this.HidConid.Value = this.contractTable.Rows[0][d.t("QwBsAF8AQwBvAG4AdAByAGEAYwB0AEkAZAA=")].ToString();
                }
                else
                {
                    this.IFR.Attributes[d.t("cwByAGMA")] = d.t("QwBvAG4AdAByAGEAYwB0AEoAYgBJAG4AZgBvAC4AYQBzAHAAeAA/AEMAbwBuAFQAcgBJAGQAPQA=");
                    this.HidConid.Value = "";
                }
            }
            else
            {
                // On later pages, row 0 of the table is not displayed, so the id comes from the
                // first data key of the grid's current page. This throws if that page has no keys.
                string contractId = this.C1WebGrid1.DataKeys[0].ToString();
                this.IFR.Attributes[d.t("cwByAGMA")] = (d.t("QwBvAG4AdAByAGEAYwB0AEoAYgBJAG4AZgBvAC4AYQBzAHAAeAA/AEMAbwBuAFQAcgBJAGQAPQA=") + contractId);
                this.HidConid.Value = contractId;
            }
        }
    }

    protected void C1WebGrid1_ItemCreated(object sender, C1ItemEventArgs e)
    {
        C1.Web.C1WebGrid.C1ListItemType itemType = e.Item.ItemType;
        string currentPage = "";
        int pageCount = 0;
        // Only the pager item is restyled, and other item types pass through unchanged.
        if ((itemType == C1.Web.C1WebGrid.C1ListItemType.Pager))
        {
            System.Web.UI.WebControls.TableCell pagerCell = ((System.Web.UI.WebControls.TableCell)(e.Item.Controls[0]));
            // The step of 2 visits every other control in the pager cell. For example, nine
            // controls give i = 0, 2, 4, 6, 8 and a pageCount of 5.
            for (int i = 0; (i < pagerCell.Controls.Count); i = (i + 2))
            {
                System.Web.UI.Control pagerControl = pagerCell.Controls[i];
                // Link buttons only get the encoded prefix and suffix. A HyperLink is taken as the
                // current page and wrapped too. Any other control is cast to Label, which throws
                // InvalidCastException if it is not one.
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
            // Spacers are inserted after the loop so its indexes do not shift. The 200px spacer
            // goes in front and the 50px one after the page entries.
            System.Web.UI.WebControls.Label leftSpacer = new System.Web.UI.WebControls.Label();
            leftSpacer.Width = System.Web.UI.WebControls.Unit.Pixel(200);
            pagerCell.Controls.AddAt(0, leftSpacer);
            System.Web.UI.WebControls.Label rightSpacer = new System.Web.UI.WebControls.Label();
            rightSpacer.Width = System.Web.UI.WebControls.Unit.Pixel(50);
            pagerCell.Controls.Add(rightSpacer);
            System.Web.UI.WebControls.Label pageInfo = new System.Web.UI.WebControls.Label();
            // pageCount counts only the entries the pager rendered, which equals the total page
            // count only when every page is listed.
            pageInfo.Text = (d.t("dZghazoAPABmAG8AbgB0ACAAYwBvAGwAbwByAD0AcgBlAGQAPgA=") + (currentPage + (d.t("PAAvAGYAbwBuAHQAPgAvAA==") + (pageCount + (d.t("IADPa3WYOgA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQByAGUAZAA+AA==") + (this.C1WebGrid1.PageSize + d.t("PAAvAGYAbwBuAHQAPgBhZw==")))))));
            pageInfo.Width = System.Web.UI.WebControls.Unit.Pixel(150);
            pagerCell.Controls.Add(pageInfo);
        }
    }

    protected void C1WebGrid1_PageIndexChanging(object sender, C1PageChangingEventArgs e)
    {
        // The grid holds no rows between requests, so the new page appears only after BindData
        // reloads the table.
        this.C1WebGrid1.CurrentPageIndex = e.NewPageIndex;
        this.BindData();
    }

    protected void C1WebGrid1_SortingCommand(object sender, C1SortingCommandEventArgs e)
    {
        this.ViewState[d.t("UwBvAHIAdABFAHgAcAByAGUAcwBzAGkAbwBuAA==")] = e.SortExpression;
        // The direction flips on every sort command, whether or not the same column is clicked. It
        // moves from the value seeded in Page_Load to the other value and back.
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
        // Restarting at page 0 lets the first-page branch in BindData point the frame at row 0 of
        // the new result. The flag written next turns that branch on.
        this.C1WebGrid1.CurrentPageIndex = 0;
        this.ViewState[d.t("VAB5AHAAZQA=")] = d.t("");
        this.BindData();
    }

    protected void Rad1_CheckedChanged(object sender, EventArgs e)
    {
        // Same reset as Button7_Click, so switching the user filter restarts at the first page and
        // refreshes the frame.
        this.C1WebGrid1.CurrentPageIndex = 0;
        this.ViewState[d.t("VAB5AHAAZQA=")] = d.t("");
        this.BindData();
    }

    protected void Rad2_CheckedChanged(object sender, EventArgs e)
    {
        // Same reset for the other radio button.
        this.C1WebGrid1.CurrentPageIndex = 0;
        this.ViewState[d.t("VAB5AHAAZQA=")] = d.t("");
        this.BindData();
    }
}

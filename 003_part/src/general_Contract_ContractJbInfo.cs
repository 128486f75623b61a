/*
 * Shows one contract, read-only. On the first request it parses a request value as an integer id,
 * loads the contract through CRM.BLL.Cl_Contract.GetModel and copies its fields into the text
 * boxes. The contract number also goes into ViewState. BindData reads it back from there to query
 * CRM.BLL.Con_Product and fill GridView1, so it must be stored before BindData runs.
 * GridView1_RowDataBound then rewrites the two date cells of each data row, and postbacks repeat
 * none of this loading.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CRM.BLL;
using CRM.Function;
using CRM.Model;
using Global;

public class general_Contract_ContractJbInfo : BasePage
{
    protected TextBox TxtType;

    protected TextBox TxtContractNo;

    protected TextBox TxtState;

    protected TextBox TxtCheckInData;

    protected TextBox TxtEnddata;

    protected TextBox TxtMethod;

    protected TextBox TxtClientName;

    protected TextBox TxtAddr;

    protected TextBox TxtClientComTel;

    protected TextBox TxtClientFax;

    protected TextBox TxtClientContact;

    protected TextBox TxtBuyCheckPeo;

    protected TextBox TxtClientMobile;

    protected TextBox TxtMyComName;

    protected TextBox TxtMyAddr0;

    protected TextBox TxtMyTel;

    protected TextBox MyClientFax0;

    protected TextBox TxtMyPeople;

    protected TextBox TxtMyCheckIn;

    protected TextBox TxtMyMobile;

    protected GridView GridView1;

    protected TextBox TxtCPaydata;

    protected TextBox TxtBill;

    protected TextBox TxtCremark;

    protected TextBox TxtCreatePeople;

    protected TextBox TxtCreateData;

    protected TextBox TxtUpdate;

    protected TextBox txtUpdataTime;

    protected HtmlGenericControl ShowJs;

    protected HtmlForm form1;

    public general_Contract_ContractJbInfo()
    {
    }

    static general_Contract_ContractJbInfo()
    {
        g.CSV0V0001();
        d.q();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first GET. On a postback nothing is reloaded, and the controls keep
        // what ASP.NET restored for them.
        if ((this.Page.IsPostBack != true))
        {
            this.ShowJs.InnerHtml = this.rightBtn();
            // A missing or empty value under this request key leaves every field blank and the
            // grid unbound.
            if ((this.Request[d.t("QwBvAG4AVAByAEkAZAA=")] != null))
            {
                if ((this.Request[d.t("QwBvAG4AVAByAEkAZAA=")].ToString() != string.Empty))
                {
                    CRM.Model.Cl_Contract contract = new CRM.Model.Cl_Contract();
                    // int.Parse throws FormatException for text such as 12a and OverflowException
                    // above Int32.MaxValue, and neither is caught here.
                    contract = CRM.BLL.Cl_Contract.GetModel(int.Parse(this.Request[d.t("QwBvAG4AVAByAEkAZAA=")].ToString()));
                    // A null model means no contract matched the id, so the page shows empty
                    // fields and no product rows.
                    if ((contract != null))
                    {
                        this.TxtClientName.Text = contract.Client_Name;
                        this.TxtClientMobile.Text = contract.Contact_Mobile;
                        this.TxtClientContact.Text = contract.Contact_Name;
                        this.TxtClientComTel.Text = contract.Contact_Tel;
                        this.TxtContractNo.Text = contract.Contract_Num;
                        // BindData takes the contract number only from this ViewState entry, not
                        // from the text box.
                        this.ViewState[d.t("VwBpAGsAZQA=")] = contract.Contract_Num;
                        this.TxtCremark.Text = contract.Contract_Remark;
                        this.TxtState.Text = contract.Contract_State;
                        this.TxtAddr.Text = contract.Exp1;
                        this.TxtClientFax.Text = contract.Exp2;
                        this.TxtBuyCheckPeo.Text = contract.Exp3;
                        // An Is_Bill of 0 selects the first display text, and every other value,
                        // such as 1 or -1, selects the second.
                        if ((contract.Is_Bill == 0))
                        {
                            this.TxtBill.Text = d.t("JlQ=");
                        }
                        else
                        {
                            this.TxtBill.Text = d.t("CWc=");
                        }
                        this.TxtMyComName.Text = contract.My_ComName;
                        this.TxtMyCheckIn.Text = contract.User_Name;
                        this.TxtMyPeople.Text = contract.My_Contact;
                        this.TxtMyMobile.Text = contract.My_ContactMobile;
                        this.TxtMyTel.Text = contract.My_ContactTel;
                        this.TxtMethod.Text = contract.Pay_Method;
                        this.TxtCPaydata.Text = contract.Pay_Time;
                        // ToShortDateString formats with the current thread culture, so the date
                        // layout follows the server's culture.
                        this.TxtCheckInData.Text = contract.Tracd_Time.ToShortDateString();
                        this.TxtCreatePeople.Text = contract.User_Name;
                        this.TxtCreateData.Text = contract.Exp6.ToString();
                        this.txtUpdataTime.Text = contract.Exp5;
                        this.TxtUpdate.Text = contract.Control_People;
                        this.TxtType.Text = contract.Exp12;
                        this.MyClientFax0.Text = contract.Exp10;
                        this.TxtMyAddr0.Text = contract.Exp9;
                        this.TxtEnddata.Text = contract.Exp11;
                        // Called last, so the ViewState entry written above exists when BindData
                        // reads it.
                        this.BindData();
                    }
                }
            }
        }
    }

    private void BindData()
    {
        DataTable productTable = null;
        // Without a session user the query is skipped and GridView1 is bound to null, which
        // renders no data rows.
        if ((CRM.Function.Session.User_ID != null))
        {
            // Single quotes in the contract number are doubled before it sits between the quoted
            // fragments, so AB'1 is sent as AB''1. Tables[0] takes the first table of the returned
            // DataSet.
            productTable = CRM.BLL.Con_Product.GetList(d.t("QwBvAG4AdAByAGEAYwB0AF8ATgB1AG0APQAnAA==") + this.ViewState[d.t("VwBpAGsAZQA=")].ToString().Replace("'", "''") + d.t("JwA=")).Tables[0];
        }
        this.GridView1.DataSource = productTable;
        this.GridView1.DataBind();
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have RowIndex -1, so only data rows reach the cell rewriting.
        if ((e.Row.RowIndex > -1))
        {
            // DataBinder.Eval yields DBNull for a null column, and DBNull.ToString() is an empty
            // string, which the second branch catches.
            string beginTime = DataBinder.Eval(e.Row.DataItem, d.t("UAByAG8AZAB1AGMAdABfAEIAZQBnAGkAbgBUAGkAbQBlAA==")).ToString();
            string endTime = DataBinder.Eval(e.Row.DataItem, d.t("UAByAG8AZAB1AGMAdABfAEUAbgBkAFQAaQBtAGUA")).ToString();
            // A begin time containing the encoded marker text gets the same fixed text in both
            // cells as an empty one does.
            if ((beginTime.IndexOf(d.t("MQA4ADkAOQAtADEAMgAtADMAMAA=")) > -1))
            {
                e.Row.Cells[4].Text = d.t("4GU=");
                e.Row.Cells[5].Text = d.t("4GU=");
            }
            else if ((beginTime == ""))
            {
                e.Row.Cells[4].Text = d.t("4GU=");
                e.Row.Cells[5].Text = d.t("4GU=");
            }
            else
            {
                // Cells 4 and 5 must be the begin and end columns. An end time that cannot be
                // parsed throws FormatException here even when the begin time is valid.
                e.Row.Cells[4].Text = DateTime.Parse(beginTime).ToString(d.t("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                e.Row.Cells[5].Text = DateTime.Parse(endTime).ToString(d.t("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
            }
        }
    }
}

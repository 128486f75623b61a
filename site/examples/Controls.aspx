<%@ Page Language="C#" %>
<%@ Register TagPrefix="cc" Namespace="CustomControls" Assembly="PubClass" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Data.SqlClient" %>
<%@ Import Namespace="System.Configuration" %>
<script runat="server">
    // Key in appSettings that holds the SQL Server connection string of the SQL pagers, the tree and the SMS queue.
    const string ConnKey = "PubClass.SqlServer";

    void Page_Load(object sender, EventArgs e)
    {
        PubClass.RowStyleClass.DataGridStyle(GridDT);
        PagerSql.Conn = new SqlConnection(ConfigurationManager.AppSettings[ConnKey]);
        PagerUN.Conn = new SqlConnection(ConfigurationManager.AppSettings[ConnKey]);
        if (!IsPostBack) BindDT();
    }

    // 23 sample rows: pages of 10, 10 and 3 at the default page size.
    void BindDT()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("No", typeof(int));
        dt.Columns.Add("Name", typeof(string));
        for (int i = 1; i <= 23; i++) dt.Rows.Add(i, "Row " + i);
        PagerDT.Table = dt;
        GridDT.DataSource = PagerDT.getDataTable();
        GridDT.DataBind();
    }

    void PagerDT_Click(object sender, EventArgs e) { BindDT(); }

    void GridDT_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            PubClass.RowStyleClass.DataGridItemStyle(e);
    }

    void ImgBtn_Click(object sender, EventArgs e)
    {
        LblMsg.Text = "Image button clicked";
        new PubClass.ScriptClass().Alert("Image button clicked");
    }

    void BtnHelpers_Click(object sender, EventArgs e)
    {
        bool found = new PubClass.DropDownListOperate().selectValue(DdlCity, TxtValue.Text, "", "(none)");
        LblSelected.Text = found ? DdlCity.SelectedItem.Text : "not in list";
        LblCode.Text = new PubClass.Other().CreateRandomCode(int.Parse(TxtLen.Text));
    }

    // The SQL Server jobs: a failure to reach the server is shown in LblMsg.
    void RunSql(Action job)
    {
        try { job(); }
        catch (Exception ex) { LblMsg.Text = Server.HtmlEncode(ex.Message); }
    }

    void PagerSql_Click(object sender, EventArgs e) { RunSql(() => BindSql(PagerSql.getDataTable())); }

    void PagerUN_Click(object sender, EventArgs e)
    {
        RunSql(() => { using (SqlDataReader dr = PagerUN.GetDataReader()) BindSql(dr); });
    }

    void PagerProc_Click(object sender, EventArgs e)
    {
        RunSql(() => { using (SqlDataReader dr = PagerProc.getDataReader("Content_Page", new SqlParameter[0])) BindSql(dr); });
    }

    void BindSql(object source)
    {
        GridSql.DataSource = source;
        GridSql.DataBind();
    }

    void BtnTree_Click(object sender, EventArgs e)
    {
        PubClass.TreeOperate tree = new PubClass.TreeOperate();
        tree.sql = "select TreeID,ParentID,TreeName from Org_Dept";
        tree.nodeFileName = "TreeID";
        tree.pidnodeFileName = "ParentID";
        tree.nodeNameFileName = "TreeName";
        tree.connKey = ConnKey;
        RunSql(() => LblTree.Text = tree.getUnderNodeid(int.Parse(TxtNode.Text)));
    }

    void BtnSend_Click(object sender, EventArgs e)
    {
        PubClass.mobileMsg msg = new PubClass.mobileMsg(ConnKey);
        msg.sendUserID = "1";
        msg.sendUserName = "admin";
        msg.PhoneNu = TxtPhone.Text;
        msg.content = TxtContent.Text;
        PubClass.ReturnMsg r = msg.sendMsg();
        LblMsg.Text = Server.HtmlEncode(r.Msg);
    }
</script>
<html>
<head><title>Page helpers and server controls</title></head>
<body>
<form id="form1" runat="server">
<h3>DataTable pager</h3>
<asp:DataGrid ID="GridDT" runat="server" OnItemDataBound="GridDT_ItemDataBound" />
<cc:pageControlDataTable ID="PagerDT" runat="server" FontSize="9" OnClick="PagerDT_Click" />

<h3>Image button and helpers</h3>
<%-- a one-pixel blue GIF stretched to the button size --%>
<cc:ImgButton ID="ImgBtn" runat="server" ImgOutUrl="data:image/gif;base64,R0lGODlhAQABAIAAAEaCtAAAACwAAAAAAQABAAACAkQBADs=" Width="60" Height="20" OnClick="ImgBtn_Click" />
<asp:DropDownList ID="DdlCity" runat="server">
    <asp:ListItem Value="1">Beijing</asp:ListItem>
    <asp:ListItem Value="2">Shanghai</asp:ListItem>
    <asp:ListItem Value="3">Shenzhen</asp:ListItem>
</asp:DropDownList>
Value <asp:TextBox ID="TxtValue" runat="server" Text="2" />
Code length <asp:TextBox ID="TxtLen" runat="server" Text="6" />
<asp:Button ID="BtnHelpers" runat="server" Text="Run" OnClick="BtnHelpers_Click" />
Selected: <asp:Label ID="LblSelected" runat="server" />
Code: <asp:Label ID="LblCode" runat="server" />
<p><asp:Label ID="LblMsg" runat="server" /></p>

<h3>SQL Server (appSettings PubClass.SqlServer)</h3>
<asp:DataGrid ID="GridSql" runat="server" />
<cc:pageControlsql ID="PagerSql" runat="server" FontSize="9" Sql="select Uid,Uname,TelNum,News from Content order by TelNum desc" OnClick="PagerSql_Click" /><br />
<cc:pageControlUN ID="PagerUN" runat="server" FontSize="9" SqlSl="select count(*) from Content"
    Sql="select * from (select top (@@mysl) * from (select top (@@zsl) Uid,Uname,TelNum,News from Content order by TelNum) a order by TelNum desc) b order by TelNum" OnClick="PagerUN_Click" /><br />
<cc:pageControlProc ID="PagerProc" runat="server" FontSize="9" Connkey="PubClass.SqlServer" OnClick="PagerProc_Click" /><br />
Node <asp:TextBox ID="TxtNode" runat="server" Text="1" />
<asp:Button ID="BtnTree" runat="server" Text="Sub-tree ids" OnClick="BtnTree_Click" />
<asp:Label ID="LblTree" runat="server" /><br />
Numbers <asp:TextBox ID="TxtPhone" runat="server" />
Text <asp:TextBox ID="TxtContent" runat="server" />
<asp:Button ID="BtnSend" runat="server" Text="Send SMS" OnClick="BtnSend_Click" />
</form>
</body>
</html>

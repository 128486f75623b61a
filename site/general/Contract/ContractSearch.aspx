<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_Contract_ContractSearch" %>
<%@ Register Assembly="CRM" Namespace="C1.Web.C1WebGrid" TagPrefix="C1WebGrid" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>合同查询</title>
    <script type="text/javascript">
        // 在下方框架中显示选中的合同
        function showCon(id) {
            var f = document.getElementById('IFR');
            f.src = f.src.replace(/=[^=]*$/, '=' + id);
            document.getElementById('HidConid').value = id;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <div id="ShowJs" runat="server"></div>
        <asp:RadioButton ID="Rad1" runat="server" GroupName="RadUser" Text="我的合同" Checked="true" AutoPostBack="true" OnCheckedChanged="Rad1_CheckedChanged" />
        <asp:RadioButton ID="Rad2" runat="server" GroupName="RadUser" Text="下属的合同" AutoPostBack="true" OnCheckedChanged="Rad2_CheckedChanged" />
        关键字 <asp:TextBox ID="TxtName" runat="server" />
        签订日期 <input id="Text1" type="text" runat="server" /> 至 <input id="Text2" type="text" runat="server" />
        <asp:Button ID="Button7" runat="server" Text="查询" OnClick="Button7_Click" />
        <C1WebGrid:C1WebGrid ID="C1WebGrid1" runat="server" AutoGenerateColumns="false" DataKeyField="Cl_ContractId"
            AllowPaging="true" PageSize="10" AllowSorting="true" Width="100%"
            OnItemCreated="C1WebGrid1_ItemCreated" OnPageIndexChanging="C1WebGrid1_PageIndexChanging" OnSortingCommand="C1WebGrid1_SortingCommand">
            <Columns>
                <asp:HyperLinkColumn DataTextField="Contract_Num" DataNavigateUrlField="Cl_ContractId" DataNavigateUrlFormatString="javascript:showCon({0})" HeaderText="合同编号" SortExpression="Cl_Contract.Contract_Num" />
                <asp:BoundColumn DataField="Client_Name" HeaderText="客户名称" SortExpression="Cl_Contract.Client_Name" />
                <asp:BoundColumn DataField="Contract_State" HeaderText="合同状态" SortExpression="Cl_Contract.Contract_State" />
                <asp:BoundColumn DataField="Product_TotalPrice" HeaderText="合同金额" SortExpression="Cl_Contract.Product_TotalPrice" />
                <asp:BoundColumn DataField="Tracd_Time" HeaderText="签订日期" SortExpression="Cl_Contract.Tracd_Time" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundColumn DataField="User_Name" HeaderText="登记人" SortExpression="Cl_Contract.User_Name" />
            </Columns>
        </C1WebGrid:C1WebGrid>
        <input id="HidConid" type="hidden" runat="server" />
        <iframe id="IFR" runat="server" width="100%" height="400" frameborder="0"></iframe>
    </form>
</body>
</html>

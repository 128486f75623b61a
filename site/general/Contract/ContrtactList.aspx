<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_Contract_ContrtactList" %>
<%@ Register Assembly="CRM" Namespace="C1.Web.C1WebGrid" TagPrefix="C1WebGrid" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>合同列表</title></head>
<body>
    <form id="form1" runat="server">
        <div id="ShowJs" runat="server"></div>
        关键字 <asp:TextBox ID="TxtName" runat="server" />
        签订日期 <input id="Text1" type="text" runat="server" /> 至 <input id="Text2" type="text" runat="server" />
        <asp:Button ID="Button7" runat="server" Text="查询" OnClick="Button7_Click" />
        <C1WebGrid:C1WebGrid ID="C1WebGrid1" runat="server" AutoGenerateColumns="false" DataKeyField="Cl_ContractId"
            AllowPaging="true" PageSize="10" AllowSorting="true" Width="100%"
            OnItemCreated="C1WebGrid1_ItemCreated" OnPageIndexChanging="C1WebGrid1_PageIndexChanging" OnSortingCommand="C1WebGrid1_SortingCommand">
            <Columns>
                <asp:BoundColumn DataField="Contract_Num" HeaderText="合同编号" SortExpression="Contract_Num" />
                <asp:BoundColumn DataField="Client_Name" HeaderText="客户名称" SortExpression="Client_Name" />
                <asp:BoundColumn DataField="Contract_State" HeaderText="合同状态" SortExpression="Contract_State" />
                <asp:BoundColumn DataField="Product_TotalPrice" HeaderText="合同金额" SortExpression="Product_TotalPrice" />
                <asp:BoundColumn DataField="Tracd_Time" HeaderText="签订日期" SortExpression="Tracd_Time" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundColumn DataField="User_Name" HeaderText="登记人" SortExpression="User_Name" />
            </Columns>
        </C1WebGrid:C1WebGrid>
    </form>
</body>
</html>

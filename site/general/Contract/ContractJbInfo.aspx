<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_Contract_ContractJbInfo" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>合同信息</title></head>
<body>
    <form id="form1" runat="server">
        <div id="ShowJs" runat="server"></div>
        <table>
            <tr><td>合同类型</td><td><asp:TextBox ID="TxtType" runat="server" ReadOnly="true" /></td><td>合同编号</td><td><asp:TextBox ID="TxtContractNo" runat="server" ReadOnly="true" /></td><td>合同状态</td><td><asp:TextBox ID="TxtState" runat="server" ReadOnly="true" /></td></tr>
            <tr><td>签订日期</td><td><asp:TextBox ID="TxtCheckInData" runat="server" ReadOnly="true" /></td><td>截止日期</td><td><asp:TextBox ID="TxtEnddata" runat="server" ReadOnly="true" /></td><td>付款方式</td><td><asp:TextBox ID="TxtMethod" runat="server" ReadOnly="true" /></td></tr>
            <tr><td>客户名称</td><td><asp:TextBox ID="TxtClientName" runat="server" ReadOnly="true" /></td><td>客户地址</td><td><asp:TextBox ID="TxtAddr" runat="server" ReadOnly="true" /></td><td>客户电话</td><td><asp:TextBox ID="TxtClientComTel" runat="server" ReadOnly="true" /></td></tr>
            <tr><td>客户传真</td><td><asp:TextBox ID="TxtClientFax" runat="server" ReadOnly="true" /></td><td>客户联系人</td><td><asp:TextBox ID="TxtClientContact" runat="server" ReadOnly="true" /></td><td>客户签约人</td><td><asp:TextBox ID="TxtBuyCheckPeo" runat="server" ReadOnly="true" /></td></tr>
            <tr><td>客户手机</td><td><asp:TextBox ID="TxtClientMobile" runat="server" ReadOnly="true" /></td><td>我方公司</td><td><asp:TextBox ID="TxtMyComName" runat="server" ReadOnly="true" /></td><td>我方地址</td><td><asp:TextBox ID="TxtMyAddr0" runat="server" ReadOnly="true" /></td></tr>
            <tr><td>我方电话</td><td><asp:TextBox ID="TxtMyTel" runat="server" ReadOnly="true" /></td><td>我方传真</td><td><asp:TextBox ID="MyClientFax0" runat="server" ReadOnly="true" /></td><td>我方联系人</td><td><asp:TextBox ID="TxtMyPeople" runat="server" ReadOnly="true" /></td></tr>
            <tr><td>我方签约人</td><td><asp:TextBox ID="TxtMyCheckIn" runat="server" ReadOnly="true" /></td><td>我方手机</td><td><asp:TextBox ID="TxtMyMobile" runat="server" ReadOnly="true" /></td><td>付款日期</td><td><asp:TextBox ID="TxtCPaydata" runat="server" ReadOnly="true" /></td></tr>
            <tr><td>开发票</td><td><asp:TextBox ID="TxtBill" runat="server" ReadOnly="true" /></td><td>备注</td><td><asp:TextBox ID="TxtCremark" runat="server" ReadOnly="true" /></td><td>创建人</td><td><asp:TextBox ID="TxtCreatePeople" runat="server" ReadOnly="true" /></td></tr>
            <tr><td>创建日期</td><td><asp:TextBox ID="TxtCreateData" runat="server" ReadOnly="true" /></td><td>修改人</td><td><asp:TextBox ID="TxtUpdate" runat="server" ReadOnly="true" /></td><td>修改日期</td><td><asp:TextBox ID="txtUpdataTime" runat="server" ReadOnly="true" /></td></tr>
        </table>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" Width="100%" OnRowDataBound="GridView1_RowDataBound">
            <Columns>
                <asp:BoundField DataField="Product_Name" HeaderText="产品名称" />
                <asp:BoundField DataField="Product_Num" HeaderText="数量" />
                <asp:BoundField DataField="Product_SinglePrice" HeaderText="单价" />
                <asp:BoundField DataField="Product_TotalPrice" HeaderText="总价" />
                <asp:BoundField DataField="Product_BeginTime" HeaderText="开始日期" />
                <asp:BoundField DataField="Product_EndTime" HeaderText="结束日期" />
                <asp:BoundField DataField="Product_Remark" HeaderText="备注" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>

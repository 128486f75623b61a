<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_SystemManage_DeptUser_List" %>
<%@ Register Assembly="CRM" Namespace="C1.Web.C1WebGrid" TagPrefix="C1WebGrid" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CRM</title></head>
<body>
    <form id="form1" runat="server">
        <input type="hidden" id="Hid" runat="server" />
        <asp:Label ID="LblDeptName" runat="server" />
        <input type="button" id="BtnNew" runat="server" value="新增" />
        <asp:CheckBox ID="ChkState" runat="server" Text="全部" AutoPostBack="True" OnCheckedChanged="ChkState_CheckedChanged" />
        <C1WebGrid:C1WebGrid ID="C1WebGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
            OnItemCommand="C1WebGrid1_ItemCommand" OnItemCreated="C1WebGrid1_ItemCreated" OnPageIndexChanging="C1WebGrid1_PageIndexChanging">
            <Columns>
                <asp:BoundColumn DataField="UserID" HeaderText="编号" />
                <asp:BoundColumn DataField="UserName" HeaderText="姓名" />
                <asp:BoundColumn DataField="LoginName" HeaderText="登录名" />
                <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="BtnCommand" runat="server" CommandName='<%# Public.EncodeRole("A3l+Yg==") %>' Text="重置密码" /></ItemTemplate></asp:TemplateColumn>
            </Columns>
        </C1WebGrid:C1WebGrid>
    </form>
</body>
</html>

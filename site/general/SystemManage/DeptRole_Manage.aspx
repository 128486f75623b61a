<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_SystemManage_DeptRole_Manage" %>
<%@ Register Assembly="CRM" Namespace="C1.Web.C1WebGrid" TagPrefix="C1WebGrid" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CRM</title></head>
<body>
    <form id="form1" runat="server">
        <C1WebGrid:C1WebGrid ID="C1WebGrid1" runat="server" AutoGenerateColumns="False" OnItemCommand="C1WebGrid1_ItemCommand">
            <Columns>
                <asp:BoundColumn DataField="TreeID" HeaderText="编号" />
                <asp:BoundColumn DataField="TreeName" HeaderText="部门角色" />
                <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="BtnCommand" runat="server" CommandName='<%# Public.EncodeRole("A3l+Yg==") %>' Text="移除" /></ItemTemplate></asp:TemplateColumn>
            </Columns>
        </C1WebGrid:C1WebGrid>
        <C1WebGrid:C1WebGrid ID="C1WebGrid2" runat="server" AutoGenerateColumns="False" OnItemCommand="C1WebGrid2_ItemCommand">
            <Columns>
                <asp:BoundColumn DataField="RoleID" HeaderText="编号" />
                <asp:BoundColumn DataField="RoleName" HeaderText="角色" />
                <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="BtnCommand" runat="server" CommandName='<%# Public.EncodeRole("QQBkAGQA") %>' Text="关联" /></ItemTemplate></asp:TemplateColumn>
            </Columns>
        </C1WebGrid:C1WebGrid>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_SystemManage_DeptUser_List" %>
<%@ Register Assembly="CRM" Namespace="C1.Web.C1WebGrid" TagPrefix="C1WebGrid" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CRM</title></head>
<body>
    <form id="form1" runat="server">
        <input type="hidden" id="Hid" runat="server" />
        <asp:Label ID="LblDeptName" runat="server" />
        <input type="button" id="BtnNew" runat="server" value="+" />
        <asp:CheckBox ID="ChkState" runat="server" AutoPostBack="True" OnCheckedChanged="ChkState_CheckedChanged" />
        <C1WebGrid:C1WebGrid ID="C1WebGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
            OnItemCommand="C1WebGrid1_ItemCommand" OnItemCreated="C1WebGrid1_ItemCreated" OnPageIndexChanging="C1WebGrid1_PageIndexChanging">
            <Columns>
                <asp:BoundColumn DataField="UserID" />
                <asp:BoundColumn DataField="UserName" />
                <asp:BoundColumn DataField="LoginName" />
                <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="BtnCommand" runat="server" CommandName='<%# Public.EncodeRole("A3l+Yg==") %>' Text='<%# Public.EncodeRole("A3l+Yg==") %>' /></ItemTemplate></asp:TemplateColumn>
            </Columns>
        </C1WebGrid:C1WebGrid>
    </form>
</body>
</html>

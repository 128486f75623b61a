<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_SystemManage_DeptUser_Edit" %>
<script runat="server">
    // 数据范围: 选项值与页面代码比较的值相同
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        ddlPostPriv.Items[0].Value = Public.EncodeRole("LQAxAA==");
        ddlPostPriv.Items[1].Value = Public.EncodeRole("MAA=");
        ddlPostPriv.Items[2].Value = Public.EncodeRole("MQA=");
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>CRM</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="LblDept" runat="server" /> <asp:Label ID="LblInfo" runat="server" /><br />
        <asp:Label ID="LblLoginName" runat="server" /><br />
        <asp:TextBox ID="txtUserName" runat="server" /><br />
        <asp:DropDownList ID="ddlSex" runat="server"><asp:ListItem>男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:DropDownList><br />
        <asp:TextBox ID="TxtEmail" runat="server" /><br />
        <asp:TextBox ID="txtMobile" runat="server" /><br />
        <asp:DropDownList ID="ddlState" runat="server"><asp:ListItem Value="0">在职</asp:ListItem><asp:ListItem Value="1">离职</asp:ListItem></asp:DropDownList><br />
        <asp:DropDownList ID="ddlParentDept" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlParentDept_SelectedIndexChanged" /><br />
        <asp:DropDownList ID="ddlUserPriv" runat="server" /><br />
        <asp:DropDownList ID="ddlPostPriv" runat="server"><asp:ListItem>无</asp:ListItem><asp:ListItem>本部门</asp:ListItem><asp:ListItem>全部</asp:ListItem></asp:DropDownList>
        <input type="hidden" id="ToId" runat="server" /><input type="hidden" id="ToName" runat="server" /><br />
        <asp:RadioButton ID="RbtnEnable" runat="server" GroupName="Enable" Checked="True" /><asp:RadioButton ID="RbtnDisable" runat="server" GroupName="Enable" /><br />
        <asp:Button ID="BtnUpdate" runat="server" Text="保存" OnClick="BtnUpdate_Click" />
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_Contract_Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CRM</title></head>
<body>
    <form id="form1" runat="server">
        <div id="ShowJs" runat="server"></div>
        <a href="ContrtactList.aspx">ContrtactList</a> | <a href="ContractSearch.aspx">ContractSearch</a>
    </form>
</body>
</html>

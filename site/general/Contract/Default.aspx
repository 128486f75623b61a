<%@ Page Language="C#" AutoEventWireup="true" Inherits="general_Contract_Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CRM</title></head>
<body>
    <form id="form1" runat="server">
        <div id="ShowJs" runat="server"></div>
        <a href="ContrtactList.aspx">ContrtactList</a> | <a href="ContractSearch.aspx">ContractSearch</a> |
        <a href="../../examples/Function.aspx">Function</a> | <a href="../../examples/Controls.aspx">Controls</a> | <a href="../../examples/Schedule.aspx">Schedule</a>
    </form>
</body>
</html>

<%@ Application Language="C#" %>
<script runat="server">
    // At the site's start: the database is created from the shipped schema when its file is missing.
    void Application_Start(object sender, EventArgs e)
    {
        CRM.DAL.DbHelperOleDb.CreateDatabase(Server.MapPath("~/App_Data/schema.sql"));
    }
</script>

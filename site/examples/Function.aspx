<%@ Page Language="C#" %>
<%@ Import Namespace="System.IO" %>
<%@ Import Namespace="CRM.Function" %>
<script runat="server">
    // The site functions (CRM.Function), one job a request: ?job=NAME and the fields the job reads.
    // Backups go to the backup folder that FileOper reads (made here when missing); folders are made under App_Data.
    string BackupDir { get { return Server.MapPath(Global.d.t("LwBBAHAAcABfAEIAYQBjAGsAXwBEAGEAdABhAC8A")); } }
    string Work { get { return Server.MapPath("~/App_Data"); } }
    string Arg(string name) { return Request[name] ?? ""; }

    void Page_Load(object sender, EventArgs e)
    {
        if (Arg("job") == "getcode") { GetCode.CreateCheckCodeImage(GetCode.GenerateCheckCode()); Response.End(); }
        if (Arg("job") == "passcode") PassCode.MakeImg(PassCode.MakeCode(5));
        try { Out.Text = Server.HtmlEncode(Run(Arg("job"))); }
        catch (Exception ex) { Out.Text = "error: " + Server.HtmlEncode(ex.Message); }
    }

    string Run(string job)
    {
        switch (job)
        {
            case "backup": Directory.CreateDirectory(BackupDir); FileOper.Backup(); return List();
            case "list": return List();
            case "restore": FileOper.Recover(Arg("file")); return "restored: " + Arg("file");
            case "delfile": return "deleted: " + FileOper.DelFile(Path.Combine(BackupDir, Arg("file")));
            case "compact": FileOper.Compact(); return "compacted";
            case "mkdir": return "created: " + FileOper.CreatSubDir(Work, Arg("dir"));
            case "mvdir": return "renamed: " + FileOper.ModDir(Path.Combine(Work, Arg("dir")), Path.Combine(Work, Arg("to")));
            case "rmdir": return "deleted: " + FileOper.DelDir(Path.Combine(Work, Arg("dir")));
            case "log": FileOper.WriteFileByBinary(Arg("text")); return FileOper.ReadFileByBinary();
            case "filter":
                string html = Filter.HtmlCode(Arg("text"));
                return string.Join("\n", html, Filter.ReCode(html), Filter.SafeCode(Arg("text")), Filter.EditReCode(Filter.ModelCode(Arg("text"))));
            case "aes": string code = AES.Encode(Arg("text"), Arg("key")); return code + "\n" + AES.Decode(code, Arg("key"));
            case "cache": if (Arg("value") != "") DataCache.SetCache(Arg("key"), Arg("value")); return "" + DataCache.GetCache(Arg("key"));
            case "admin": CRM.Function.Session.User_Name = Arg("user"); return "admin: " + Commander.CheckIsAdmin();
            default: return "code in session: " + CRM.Function.Session.PassCode;
        }
    }

    string List()
    {
        FileInfo[] files = FileOper.GetBackFile();
        return files == null ? "" : string.Join("\n", Array.ConvertAll(files, f => f.Name + " " + f.Length));
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Site functions</title></head>
<body>
    <form method="get" action="Function.aspx">
        <select name="job">
            <option>backup</option><option>list</option><option>restore</option><option>delfile</option><option>compact</option>
            <option>mkdir</option><option>mvdir</option><option>rmdir</option><option>log</option><option>filter</option>
            <option>aes</option><option>cache</option><option>admin</option><option value="">code in session</option>
        </select>
        text <input name="text" /> key <input name="key" /> value <input name="value" /> file <input name="file" />
        dir <input name="dir" /> to <input name="to" /> user <input name="user" /> <input type="submit" value="Run" />
    </form>
    <img src="Function.aspx?job=getcode" alt="code" /> <img src="Function.aspx?job=passcode" alt="code" />
    <pre id="out"><asp:Literal ID="Out" runat="server" /></pre>
</body>
</html>

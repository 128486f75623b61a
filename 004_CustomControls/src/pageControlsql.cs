/*
 * Builds a composite paging bar of link buttons, labels and two text boxes, and keeps the paging
 * state in those children: boxGoPage holds the requested page and boxSl the rows per page. Command
 * buttons bubble up to OnBubbleEvent, which moves the page number in boxGoPage and then raises
 * Click. getDataTable reads both boxes, asks Fengyue for the page count and the page rows, clamps
 * the page, and rewrites the page and row labels. Derived controls reuse the protected boxes,
 * labels, sql and conn for their own queries.
 */
using System;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace CustomControls
{
    /// <summary>
    /// Server control for pagingsql.
    /// </summary>
    [
        ToolboxData("<{0}:pageControlsql runat=server></{0}:pageControlsql>")
    ]
    public class pageControlsql : System.Web.UI.Control, System.Web.UI.INamingContainer
    {
        /// <summary>
        /// Font size in points. It is read only when CreateChildControls builds the styles.
        /// </summary>
        private string fontSize;//字体大小
        /// <summary>
        /// Added to the padding-left style as it stands; no unit is appended.
        /// </summary>
        private string _space = "7";//间距
        /// <summary>
        /// labelyc shows the current page and labelys the total page count. The data methods write
        /// both after clamping.
        /// </summary>
        protected Label labelyc;
        protected Label labelys;
        /// <summary>
        /// Query text passed to Fengyue by the methods here; pageControlUN treats it as a template
        /// with placeholders.
        /// </summary>
        protected string sql;
        /// <summary>
        /// Visibility flags that default to true. Only the matching property setters copy them onto
        /// the child controls; CreateChildControls leaves every child visible.
        /// </summary>
        private bool _PageNum = true;
        private bool _RowNum = true;
        private bool _PageSZ = true;
        private bool _GOPage = true;

        
        /// <summary>
        /// Connection that every data method uses. It is passed to Fengyue here and opened directly
        /// in pageControlUN.
        /// </summary>
        protected System.Data.SqlClient.SqlConnection conn;

       
        /// <summary>
        /// boxGoPage carries the requested page across postbacks and is the value that every data
        /// method reads. boxSl carries the rows per page the same way.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox boxGoPage;
        protected System.Web.UI.WebControls.TextBox boxSl;
        private LinkButton LinkButtonRef;
        private LinkButton LinkButtonFirst;
        private LinkButton LinkButtonPorward;
        private LinkButton LinkButtonNext;
        private LinkButton LinkButtonLast;
        private LinkButton LinkButtonGoto;
        private Label Labelxx1;
        private Label Labelxx2;
        private Label Labelxx3;
        private Label Labelxx4;
        private Label Labelxx5;
        private Label Labelxx6;

        private Label LbRowTitle;
        protected Label LbNowRowSl;
        private Label LbRowTitlefg;
        protected Label RowTotalLabel;

        /// <summary>
        /// 按钮事件
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// 数据库连接Conn
        /// </summary>
        public SqlConnection Conn 
        {
            get
            {

                return conn;
            }
            set
            {
                this.conn = value ;
            }

        }
        /// <summary>
        /// 执行语句
        /// </summary>
        public string Sql
        {
            get
            {

                return sql;
            }
            set
            {
                this.sql = value ;
            }

        }

        /// <summary>
        ///  转到文本框
        /// </summary>
        public string BoxGoPage
        {
            get
            {
                // EnsureChildControls builds the children on first access so the field is not
                // null. The same holds for every property below that calls it.
                EnsureChildControls();
                return this.boxGoPage.Text;
            }
            set
            {
                EnsureChildControls();
                this.boxGoPage.Text = value;
            }

        }

        /// <summary>
        /// 总行数标签
        /// </summary>

        public string RowZSl
        {
            get
            {
                EnsureChildControls();
                return this.RowTotalLabel.Text;
            }
            set
            {
                EnsureChildControls();
                this.RowTotalLabel.Text = value;
            }

        }
        /// <summary>
        /// 当前行标签
        /// </summary>

        public string NowRowSl
        {
            get
            {
                EnsureChildControls();
                return this.LbNowRowSl.Text;
            }
            set
            {
                EnsureChildControls();
                this.LbNowRowSl.Text = value;
            }

        }
        /// <summary>
        /// 每页显示行文本框
        /// </summary>
        public string BoxSl
        {

            get
            {
                EnsureChildControls();
                return this.boxSl.Text;
            }
            set
            {
                EnsureChildControls();
                this.boxSl.Text = value;
            }

        }

        /// <summary>
        /// 页次标签
        /// </summary>
        public string PageNumber
        {

            // Read-only; it returns the page number last written by navigation or by clamping.
            get
            {
                EnsureChildControls();
                return this.labelyc.Text;
            }

        }

        /// <summary>
        /// 总页次标签
        /// </summary>
        public string PageCount
        {

            get
            {
                EnsureChildControls();
                return this.labelys.Text;
            }

        }

        /// <summary>
        /// 设置每页文本框样式
        /// </summary>
        public string BoxslStyle
        {

            set
            {
                EnsureChildControls();
                // Replaces the whole style attribute set in CreateChildControls, so the default
                // width and border are lost unless the value repeats them.
                this.boxSl.Attributes.Add("style", value);
            }

        }

        /// <summary>
        /// 设置转到文本框样式
        /// </summary>
        public string BoxGoPageStyle
        {

            set
            {
                EnsureChildControls();
                this.boxGoPage.Attributes.Add("style", value);
            }

        }





        /// <summary>
        ///设置字体大小
        /// </summary>
        public string FontSize
        {

            get
            {
                return fontSize;
            }
            set
            {
                // The value is stored before EnsureChildControls so that children built afterwards
                // pick it up. Once the children exist, a later change does not touch their styles.
                fontSize = value;
                EnsureChildControls();
            }



        }

        /// <summary>
        ///设置文字之间的间距
        /// </summary>
        public string space
        {

            get
            {
                return _space;
            }
            set
            {
                // As with FontSize, this only affects children built after the value is set.
                _space = value;
                EnsureChildControls();
            }

        }
        /// <summary>
        /// 刷新链接按钮是否显示
        /// </summary>
        public bool RefLinkBtVisible
        {
            get
            {
                EnsureChildControls();
                return this.LinkButtonRef.Visible ;
            }
            set
            {
                EnsureChildControls();
                LinkButtonRef.Visible = value;
            }

        }
        /// <summary>
        /// 首页链接按钮是否显示
        /// </summary>
        public bool FirstPageLinkBtVisible
        {
            get
            {
                EnsureChildControls();
                return this.LinkButtonFirst.Visible;
            }
            set
            {
                EnsureChildControls();
                LinkButtonFirst.Visible = value;
            }

        }
        /// <summary>
        /// 前页链接按钮是否显示
        /// </summary>
        public bool PorwardPageLinkBtVisible
        {
            get
            {
                EnsureChildControls();
                return this.LinkButtonPorward.Visible;
            }
            set
            {
                EnsureChildControls();
                LinkButtonPorward.Visible = value;
            }

        }
        /// <summary>
        /// 后页链接按钮是否显示
        /// </summary>
        public bool NextPageLinkBtVisible
        {
            get
            {
                EnsureChildControls();
                return this.LinkButtonNext.Visible;
            }
            set
            {
                EnsureChildControls();
                LinkButtonNext.Visible = value;
            }

        }
        /// <summary>
        /// 尾页链接按钮是否显示
        /// </summary>
        public bool LastPageLinkBtVisible
        {
            get
            {
                EnsureChildControls();
                return this.LinkButtonLast.Visible;
            }
            set
            {
                EnsureChildControls();
                LinkButtonLast.Visible = value;
            }

        }
        /// <summary>
        /// 页次是否显示
        /// </summary>
        public bool PageNumVisible
        {
            get
            {
                return _PageNum;
            }
            set
            {
                EnsureChildControls();
                _PageNum = value;
                // Shows or hides the page caption, the current page, the separator, the total and
                // the unit label together.
                Labelxx1.Visible = _PageNum;
                labelyc.Visible = _PageNum;
                Labelxx2.Visible = _PageNum;
                labelys.Visible = _PageNum;
                Labelxx3.Visible = _PageNum;
            }

        }
        /// <summary>
        /// 行次是否显示
        /// </summary>
        public bool RowNumVisible
        {
            get
            {
                return _RowNum;
            }
            set
            {
                EnsureChildControls();
                _RowNum = value;
                // Shows or hides the row caption, the first row number, the separator and the
                // total row count together.
                LbRowTitle.Visible = _RowNum;
                LbNowRowSl.Visible = _RowNum;
                LbRowTitlefg.Visible = _RowNum;
                RowTotalLabel.Visible = _RowNum;
            }

        }
        /// <summary>
        /// 每页是否显示
        /// </summary>
        public bool PageSZVisible
        {
            get
            {
                return _PageSZ;
            }
            set
            {
                EnsureChildControls();
                _PageSZ = value;
                // Shows or hides the page size caption, the page size box and its unit label.
                Labelxx4.Visible = _PageSZ;
                boxSl.Visible = _PageSZ;
                Labelxx5.Visible = _PageSZ;
            }

        }
        /// <summary>
        /// 转到是否显示
        /// </summary>
        public bool GOPageSZVisible
        {
            get
            {
                return _GOPage;
            }
            set
            {
                EnsureChildControls();
                _GOPage = value;
                // Shows or hides the go-to caption, the page box and the jump button.
                Labelxx6.Visible = _GOPage;
                boxGoPage.Visible = _GOPage;
                LinkButtonGoto.Visible = _GOPage;
            }

        }
        /// <summary>
        /// 创建分页栏的子控件并设置其样式。
        /// </summary>
        protected override void CreateChildControls()
        {
            //刷新
            LinkButtonRef = new LinkButton();
            LinkButtonRef.Text = "刷新";
            this.LinkButtonRef.Attributes.Add("style", "font-size: 9pt;");
            this.LinkButtonRef.Attributes.Add("title", "刷新本页");
            // The CommandName values set in this method are the strings that OnBubbleEvent
            // compares. Ref and Goto have no branch there and only raise Click.
            LinkButtonRef.CommandName = "Ref";
            this.Controls.Add(this.LinkButtonRef);
            //首页
            LinkButtonFirst = new LinkButton();
            LinkButtonFirst.Text = "首页";
            this.LinkButtonFirst.Attributes.Add("style", "font-size: 9pt;");
            this.LinkButtonFirst.Attributes.Add("title", "转到第一页");
            LinkButtonFirst.CommandName = "First";
            this.Controls.Add(this.LinkButtonFirst);
            //前页
            LinkButtonPorward = new LinkButton();
            LinkButtonPorward.Text = "前页";
            this.LinkButtonPorward.Attributes.Add("title", "转到前一页");
            this.LinkButtonPorward.Attributes.Add("style", "font-size: 9pt;");
            LinkButtonPorward.CommandName = "Porward";
            this.Controls.Add(this.LinkButtonPorward);
            //后页
            LinkButtonNext = new LinkButton();
            LinkButtonNext.Text = "后页";
            this.LinkButtonNext.Attributes.Add("title", "转到后一页");
            this.LinkButtonNext.Attributes.Add("style", "font-size: 9pt;");
            LinkButtonNext.CommandName = "Next";
            this.Controls.Add(this.LinkButtonNext);
            //尾页
            LinkButtonLast = new LinkButton();
            LinkButtonLast.Text = "尾页";
            this.LinkButtonLast.Attributes.Add("style", "font-size: 9pt;");
            this.LinkButtonLast.Attributes.Add("title", "转到最后一页");
            LinkButtonLast.CommandName = "Last";
            this.Controls.Add(this.LinkButtonLast);
            //页次
            Labelxx1 = new Label();
            Labelxx1.Text = "页次:";
            this.Labelxx1.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.Labelxx1);
            //页次数
            labelyc = new Label();
            // Page and row values show 0 until a data method runs.
            labelyc.Text = "0";
            this.labelyc.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.labelyc);
            //总页次
            Labelxx2 = new Label();
            Labelxx2.Text = "/";
            this.Labelxx2.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.Labelxx2);
            //总页数
            labelys = new Label();
            labelys.Text = "0";
            this.labelys.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.labelys);
            //页
            Labelxx3 = new Label();
            Labelxx3.Text = "页";
            this.Labelxx3.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.Labelxx3);


            //行:
            LbRowTitle = new Label();
            LbRowTitle.Text = "行次:";
            this.LbRowTitle.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.LbRowTitle);
            //行次
            LbNowRowSl = new Label();
            LbNowRowSl.Text = "0";
            this.LbNowRowSl.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.LbNowRowSl);
            //行次 /
            LbRowTitlefg = new Label();
            LbRowTitlefg.Text = "/";
            this.LbRowTitlefg.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.LbRowTitlefg);
            //行次数
            RowTotalLabel = new Label();
            RowTotalLabel.Text = "0";
            this.RowTotalLabel.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.RowTotalLabel);


            //每页
            Labelxx4 = new Label();
            Labelxx4.Text = "每页:";
            this.Labelxx4.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.Labelxx4);

            //行
            boxSl = new TextBox();
            // Default page size of 10 rows.
            boxSl.Text = "10";
            this.boxSl.Attributes.Add("style", "Width:28px; BACKGROUND-COLOR: #ffffff; BORDER-BOTTOM: #3b81c7 1px solid; BORDER-LEFT: #3b81c7 1px solid; BORDER-RIGHT: #3b81c7 1px solid; BORDER-TOP: #3b81c7 1px solid; COLOR: #000000; FONT-SIZE: 9pt; HEIGHT: 16px");
            this.Controls.Add(this.boxSl);
            Labelxx5 = new Label();
            Labelxx5.Text = "条";
            this.Labelxx5.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.Labelxx5);
            //转到
            Labelxx6 = new Label();
            Labelxx6.Text = "转到:";
            this.Labelxx6.Attributes.Add("style", "font-size: 9pt;");
            this.Controls.Add(this.Labelxx6);
            boxGoPage = new TextBox();
            // A starting page of 0 becomes page 1 under the data methods' clamping whenever any
            // rows exist.
            boxGoPage.Text = "0";
            this.boxGoPage.Attributes.Add("style", "Width:32px; BACKGROUND-COLOR: #ffffff; BORDER-BOTTOM: #3b81c7 1px solid; BORDER-LEFT: #3b81c7 1px solid; BORDER-RIGHT: #3b81c7 1px solid; BORDER-TOP: #3b81c7 1px solid; COLOR: #000000; FONT-SIZE: 9pt; HEIGHT: 16px");
            this.Controls.Add(this.boxGoPage);
            this.Controls.Add(new LiteralControl(" "));
            LinkButtonGoto = new LinkButton();



            LinkButtonGoto.Text = "跳转";
            this.LinkButtonGoto.Attributes.Add("style", "font-size: 9pt;");
            this.LinkButtonGoto.Attributes.Add("title", "跳转到指定页");
            LinkButtonGoto.CommandName = "Goto";
            this.Controls.Add(this.LinkButtonGoto);


            // These later Add calls replace the fixed 9pt style of every link and label above with
            // fontSize and _space. The link or label that opens each group also gets the padding.
            this.LinkButtonRef.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.LinkButtonFirst.Attributes.Add("style", "font-size: " + fontSize + "pt;" + "padding-left: " + _space + ";");
            this.LinkButtonPorward.Attributes.Add("style", "font-size: " + fontSize + "pt;" + "padding-left: " + _space + ";");
            this.LinkButtonNext.Attributes.Add("style", "font-size: " + fontSize + "pt;" + "padding-left: " + _space + ";");
            this.LinkButtonLast.Attributes.Add("style", "font-size: " + fontSize + "pt;" + "padding-left: " + _space + ";");
            this.LinkButtonGoto.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.labelyc.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.labelys.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.Labelxx1.Attributes.Add("style", "font-size: " + fontSize + "pt;" + "padding-left: " + _space + ";");
            this.Labelxx2.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.Labelxx3.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.Labelxx4.Attributes.Add("style", "font-size: " + fontSize + "pt;" + "padding-left: " + _space + ";");
            this.Labelxx5.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.Labelxx6.Attributes.Add("style", "font-size: " + fontSize + "pt;" + "padding-left: " + _space + ";");
            this.LbRowTitle.Attributes.Add("style", "font-size: " + fontSize + "pt;" + "padding-left: " + _space + ";");
            this.LbNowRowSl.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.LbRowTitlefg.Attributes.Add("style", "font-size: " + fontSize + "pt;");
            this.RowTotalLabel.Attributes.Add("style", "font-size: " + fontSize + "pt;");



        }
        /// <summary>
        /// 第一页
        /// </summary>
        protected void GoFristpage()
        {
            // Sets page 1 directly; a later data call turns it into 0 when there are no rows.
            this.labelyc.Text = "1";
            this.boxGoPage.Text = "1";


        }
        /// <summary>
        /// 前一页
        /// </summary>
        protected void GoPorwardpage()
        {
            // Stops at 1. A non-numeric box makes Convert.ToInt32 throw.
            int page = Convert.ToInt32(this.boxGoPage.Text) - 1;
            if (page < 1) page = 1;
            this.labelyc.Text = page.ToString();
            this.boxGoPage.Text = page.ToString();
        }
        /// <summary>
        /// 后一页
        /// </summary>
        protected void GoNextpage()
        {
            // No upper bound here; the data methods clamp a page past the end back to the last
            // page.
            int page = Convert.ToInt32(this.boxGoPage.Text) + 1;
            this.labelyc.Text = page.ToString();
            this.boxGoPage.Text = page.ToString();
        }
        /// <summary>
        /// 最后一页
        /// </summary>
        protected void GoLastpage()
        {
            // A large number that the data methods clamp down to the real page count, so the last
            // page is reached without knowing the count here. labelyc changes only when that
            // clamping writes it.
            this.boxGoPage.Text = "9999999";
            this.boxGoPage.Text = "9999999";
        }
        public virtual System.Data.DataTable getDataTable()
        {
            int gopage = Convert.ToInt32(this.boxGoPage.Text);
            int ts = 0;
            int es = 0;
            Fengyue fieldnamecontrol = new Fengyue();
            // Fengyue also returns ts, which is used here as the number of rows on the last page.
            int pagecount = fieldnamecontrol.getPageCount(sql, Convert.ToInt32(this.boxSl.Text), conn, out ts);
            // Example with 25 rows at 10 per page (3 pages, ts 5): a request for page 9 becomes 3
            // and es becomes 5; a request for page 0 becomes 1 and es stays 10.
            if (gopage > pagecount)
                gopage = pagecount;
            es = Convert.ToInt32(this.boxSl.Text);
            if (gopage >= pagecount)
                es = ts;
            // With no rows the page becomes 0.
            if (pagecount == 0) gopage = 0; else if (pagecount > 0 && gopage == 0) gopage = 1;

            this.labelyc.Text = gopage.ToString();
            this.boxGoPage.Text = gopage.ToString();
            this.labelys.Text = pagecount.ToString();

            // Shows the page's first row number and the total row count; page 3 of 10-row pages
            // over 25 rows gives 21 and 25. Page 0 is reset to 0 below.
            this.LbNowRowSl.Text = Convert.ToString((gopage - 1) * Convert.ToInt32(this.boxSl.Text) + 1);
            this.RowTotalLabel.Text = Convert.ToString((pagecount - 1) * Convert.ToInt32(this.boxSl.Text) + ts);
            if (gopage == 0)
            {
                this.LbNowRowSl.Text = "0";
                this.RowTotalLabel.Text = "0";
            }

            // The page argument is read from boxGoPage, which now holds the clamped value.
            return fieldnamecontrol.getDataTable(sql, Convert.ToInt32(this.boxSl.Text), es, Convert.ToInt32(this.boxGoPage.Text), conn);

        }
        //获取返回表DataTable和执行语句
        public virtual System.Data.DataTable getDataTable(out string RunSql)
        {
            // Repeats the clamping and label updates of getDataTable() and also returns the SQL
            // text that Fengyue builds for the same page.
            int gopage = Convert.ToInt32(this.boxGoPage.Text);
            int ts = 0;
            int es = 0;
            Fengyue fieldnamecontrol = new Fengyue();
            int pagecount = fieldnamecontrol.getPageCount(sql, Convert.ToInt32(this.boxSl.Text), conn, out ts);
            if (gopage > pagecount)
                gopage = pagecount;
            es = Convert.ToInt32(this.boxSl.Text);
            if (gopage >= pagecount)
                es = ts;
            if (pagecount == 0) gopage = 0; else if (pagecount > 0 && gopage == 0) gopage = 1;

            this.labelyc.Text = gopage.ToString();
            this.boxGoPage.Text = gopage.ToString();
            this.labelys.Text = pagecount.ToString();

            this.LbNowRowSl.Text = Convert.ToString((gopage - 1) * Convert.ToInt32(this.boxSl.Text) + 1);
            this.RowTotalLabel.Text = Convert.ToString((pagecount - 1) * Convert.ToInt32(this.boxSl.Text) + ts);
            if (gopage == 0)
            {
                this.LbNowRowSl.Text = "0";
                this.RowTotalLabel.Text = "0";
            }
            // Built with the same arguments as the query below, so the returned text describes the
            // page that is read.
            RunSql = fieldnamecontrol.sqlToFengyuesql(sql, Convert.ToInt32(this.boxSl.Text), es, Convert.ToInt32(this.boxGoPage.Text));
            return fieldnamecontrol.getDataTable(sql, Convert.ToInt32(this.boxSl.Text), es, Convert.ToInt32(this.boxGoPage.Text), conn);


        }

        //仅获取执行语句
        public string getSqlstring()
        {
            // Passes boxSl for both size arguments and the unclamped box page, and changes no
            // labels. On a last partial page its arguments therefore differ from those
            // getDataTable uses.
            Fengyue fieldnamecontrol = new Fengyue();
            string RunSql = fieldnamecontrol.sqlToFengyuesql(sql, Convert.ToInt32(this.boxSl.Text), Convert.ToInt32(this.boxSl.Text), Convert.ToInt32(this.boxGoPage.Text));
            return RunSql;

        }

        /// <summary>
        /// (继承自System.Web.UI.Control)处理命令事件并触发Command事件。
        /// </summary>
        /// <param name="source">事件源对象。</param>
        /// <param name="e">包含事件数据的事件参数。</param>
        /// <returns>事件的事件处理状态：如果事件已处理，则为true；否则为false。</returns>
        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            // Any CommandEventArgs is marked handled, so the command stops bubbling past this
            // control; other event args keep bubbling.
            bool handled = false;

            if (e is CommandEventArgs)
            {
                CommandEventArgs ce = (CommandEventArgs)e;
                handled = true;

                if (ce.CommandName == "First") GoFristpage();
                if (ce.CommandName == "Porward") GoPorwardpage();
                if (ce.CommandName == "Next") GoNextpage();
                if (ce.CommandName == "Last") GoLastpage();

                // Click is raised after the page number has moved, so handlers see the new value
                // in boxGoPage.
                OnClick(ce);
            }

            return handled;
        }





        /// <summary>
        /// 处理按钮命令事件并调用事件的所有事件处理程序。
        /// </summary>
        /// <param name="e">包含该事件数据的事件参数。</param>
        protected virtual void OnClick(EventArgs e)
        {
            // 这里调用了所有事件处理程序。
            EventHandler mg = Click;
            // Copying Click to a local first means a handler removed between the check and the
            // call cannot cause a null invocation.
            if (mg != null)
                mg(this, e);
        }



    }
}

/*
 * Pages an in-memory DataTable for the paging control. The Table property supplies the rows, and
 * GetZys counts the pages and the rows on the last page. getDataTable then clamps the requested
 * page, fills the labels, and trims the table in place to that page's rows.
 */
using System;
using System.Data;

namespace CustomControls
{
    public class pageControlDataTable : pageControlsql
    {
        private DataTable _dt = null;
        public pageControlDataTable()
        {

        }
        /// <summary>
        /// 获得总页数
        /// </summary>
        private int GetZys(int pageSize,out int pagets)
        {
            // Example: 23 rows at page size 10 give 3 pages with 3 rows on the last page, and 20
            // rows give 2 pages of 10. A page size of zero throws on the modulo.
            int s = 0;
            s = _dt.Rows.Count;
            int page = 0;
            pagets = pageSize;
            if (s % pageSize != 0)
            {
                page = s / pageSize + 1;
                pagets = s % pageSize;
            }
            else
                page = s / pageSize;
            return page;

        }
        public override DataTable getDataTable()
        {
     
            int pageNow = Convert.ToInt32(boxGoPage.Text);
            int pagetsl = 0;
            int pagetslnow = 0;
            int pageTotal = GetZys(Convert.ToInt32(boxSl.Text),out pagetsl);
            if (pageNow > pageTotal)
                pageNow = pageTotal;
            pagetslnow = Convert.ToInt32(boxSl.Text);
            // Only the last page may hold fewer than a full page of rows.
            if (pageNow >= pageTotal)
                pagetslnow = pagetsl;
            // An empty table shows page 0 and zero rows.
            if (pageTotal == 0)
                pageNow = 0;
            else if (pageTotal > 0 && pageNow == 0)
                pageNow = 1;
            labelyc.Text =pageNow.ToString();
            boxGoPage.Text =pageNow.ToString();
            labelys.Text = pageTotal.ToString();
            LbNowRowSl.Text = Convert.ToString((pageNow - 1) * Convert.ToInt32(boxSl.Text) + 1);
            RowTotalLabel.Text = Convert.ToString((pageTotal - 1) * Convert.ToInt32(boxSl.Text) + pagetsl);
            if (pageNow == 0)
            {
                LbNowRowSl.Text = "0";
                RowTotalLabel.Text = "0";
            }
            int rowSl=Convert.ToInt32(LbNowRowSl.Text)-1;
            // Accepting first makes every row Unchanged, so Delete only marks rows and the indexes
            // stay stable until the second AcceptChanges removes them.
            _dt.AcceptChanges();
            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                if (i < rowSl)
                    _dt.Rows[i].Delete();
                if (i >= rowSl + pagetslnow)
                    _dt.Rows[i].Delete();

            }
            _dt.AcceptChanges();
            return _dt;
        }
        public DataTable Table
        {
            get { return _dt; }
            set { _dt = value; }
        }

    }
}

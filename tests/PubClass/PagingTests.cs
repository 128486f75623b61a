using System.Data;
using CustomControls;
using Xunit;

namespace PubClassTests
{
    // Paging rules of the pager controls, run on the controls outside a page.
    public class PagingTests
    {
        static pageControlDataTable Pager(int rows, string size, string page)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("No", typeof(int));
            for (int i = 1; i <= rows; i++) dt.Rows.Add(i);
            pageControlDataTable p = new pageControlDataTable { Table = dt, BoxSl = size, BoxGoPage = page };
            return p;
        }

        static string Counters(pageControlDataTable p, DataTable page) =>
            $"{p.PageNumber}/{p.PageCount} rows {p.NowRowSl}/{p.RowZSl} got {page.Rows.Count} first {(page.Rows.Count > 0 ? page.Rows[0][0] : "-")}";

        [Theory]
        [InlineData(23, "3", "3/3 rows 21/23 got 3 first 21")]   // last page holds the 3 left over
        [InlineData(20, "2", "2/2 rows 11/20 got 10 first 11")]  // exact multiple: last page is full
        [InlineData(23, "99", "3/3 rows 21/23 got 3 first 21")]  // past the end: clamped to the last page
        [InlineData(23, "0", "1/3 rows 1/23 got 10 first 1")]    // page 0 with data: first page
        [InlineData(0, "1", "0/0 rows 0/0 got 0 first -")]       // no rows: page 0, counters 0
        public void PageCountBoundsAndLastShortPage(int rows, string page, string expected)
        {
            pageControlDataTable p = Pager(rows, "10", page);
            Assert.Equal(expected, Counters(p, p.getDataTable()));
            Assert.Equal(p.PageNumber, p.BoxGoPage);
        }

        static string Squeeze(string s) => System.Text.RegularExpressions.Regex.Replace(s, @"\s+", " ").Trim();

        [Fact]
        public void SqlPagerFetchesOnlyTheRestOnTheLastPage()
        {
            Fengyue f = new Fengyue();
            string sql = "select Uid,TelNum from Content order by TelNum desc";
            Assert.Equal("select count(*) as sl from Content", Squeeze(f.sqlToSl(sql)));
            // page 3 at 10 a page with 3 rows left: the first 30, the last 3 of them (order reversed), order restored
            Assert.Equal("select * from(select top 3 * from(select top 30 Uid,TelNum from Content order by TelNum desc)a order by TelNum asc)b order by TelNum desc",
                Squeeze(f.sqlToFengyuesql(sql, 10, 3, 3)));
            // an order with no direction (ascending) is reversed too, and names holding asc or desc stay whole
            Assert.Equal("select * from(select top 3 * from(select top 30 Uid,Description from Content order by Description, Uid desc)a order by Description desc,Uid asc)b order by Description, Uid desc",
                Squeeze(f.sqlToFengyuesql("select Uid,Description from Content order by Description, Uid desc", 10, 3, 3)));
            // table prefixes leave the order list, columns without one stay
            Assert.Equal("order by Uid,TelNum desc", Squeeze(f.delTableName("order by Uid, c.TelNum desc")));
        }
    }
}

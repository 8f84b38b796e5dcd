/*
 * Checks the search layer: a query must yield one row per video, with its part URLs joined by '|',
 * and GetUrlInfo must build that table from raw result pages.
 */
using System.Collections;
using System.Data;
using System.Linq;
using Xunit;

namespace VideoForYou.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchListsTheMatchingVideosWithTheirParts()
        {
            Assert.NotNull(Helpers.Site);
            DataTable table = new DealWithSearch().GetVideoSearchData(1, "中国", false, " QQ视频");

            Assert.Equal(new[] { "中国功夫", "中国美食" }, table.Rows.Cast<DataRow>().Select(row => (string)row[0]));
            // Column 1 holds all part URLs of a video in page order, separated by '|'; a
            // single-part video has no separator.
            Assert.Equal("http://localhost:8086/%E4%B8%AD%E5%9B%BD%E5%8A%9F%E5%A4%AB/1.flv|"
                + "http://localhost:8086/%E4%B8%AD%E5%9B%BD%E5%8A%9F%E5%A4%AB/2.flv", table.Rows[0][1]);
            Assert.Equal("http://localhost:8086/%E4%B8%AD%E5%9B%BD%E7%BE%8E%E9%A3%9F.flv", table.Rows[1][1]);
        }

        [Fact]
        public void GetUrlInfoJoinsThePagesInOrder()
        {
            ArrayList pages = new ArrayList
            {
                "<ul><li title=\"B &amp; C\"><a href=\"http://x/b1.flv\">1</a> <a href=\"http://x/b2.flv\">2</a></li></ul>",
                "<ul></ul>",
                "<ul>\n<li title=\"A\">\n<a href=\"http://x/a.flv?id=1&amp;n=2\">1</a></li></ul>"
            };

            // Covers entity decoding in titles and links, a page with no entries, and line breaks
            // inside the markup; rows keep the order of the pages.
            DataTable table = SearchEngine.GetUrlInfo(pages, " QQ视频");

            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new object[] { "B & C", "http://x/b1.flv|http://x/b2.flv" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "A", "http://x/a.flv?id=1&n=2" }, table.Rows[1].ItemArray);
        }
    }
}

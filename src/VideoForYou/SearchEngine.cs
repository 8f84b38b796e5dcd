/*
 * Builds the address of a search result page from a template in the settings, then turns the
 * fetched pages into a table of titles and part addresses. GetUrlInfo reads the pages in order and
 * adds one row for each li element it finds.
 */
using System.Collections;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace VideoForYou
{
    /// <summary>
    /// 各搜索引擎的结果页地址及结果页的解析
    /// </summary>
    public static class SearchEngine
    {
        /// <summary>
        /// 获取搜索引擎某一结果页的地址
        /// </summary>
        /// <param name="page">结果页,从1开始</param>
        /// <param name="engine">搜索引擎</param>
        /// <param name="keyword">搜索关键字</param>
        /// <returns>结果页地址</returns>
        public static string GetActualUrl(int page, string engine, string keyword)
        {
            // The engine name must match the first combo entry exactly, leading space included;
            // any other name picks the second template.
            string address = engine == " QQ视频" ? Properties.Settings.Default.QQSearchUrl
                : Properties.Settings.Default.YoukuSearchUrl;
            // In the template, {0} is the URL-encoded keyword and {1} is the page number.
            return string.Format(address, DealWithSearch.UrlEncode(keyword), page);
        }

        /// <summary>
        /// 按页的顺序读出每页的每个视频
        /// </summary>
        /// <remarks>
        /// 每个视频为 &lt;li title="标题"&gt;,其中每个分段为一个 href="地址"
        /// </remarks>
        /// <param name="pages">结果页的文本</param>
        /// <param name="engine">搜索引擎</param>
        /// <returns>视频数据表:标题,以及各分段以|隔开的地址</returns>
        public static DataTable GetUrlInfo(ArrayList pages, string engine)
        {
            DataTable table = new DataTable();
            table.Columns.Add("标题");
            table.Columns.Add("地址");
            foreach (string page in pages)
            {
                // Singleline lets the lazy (.*?) span line breaks, and it stops at the first </li>
                // after each title.
                foreach (Match video in Regex.Matches(page, "<li title=\"([^\"]*)\">(.*?)</li>", RegexOptions.Singleline))
                {
                    // Each href is HTML-decoded, so &amp; becomes &. A video with no href gets an
                    // empty address string.
                    var parts = Regex.Matches(video.Groups[2].Value, "href=\"([^\"]*)\"").Cast<Match>()
                        .Select(part => WebUtility.HtmlDecode(part.Groups[1].Value));
                    // The addresses are joined with '|', which MainForm splits back into parts.
                    table.Rows.Add(WebUtility.HtmlDecode(video.Groups[1].Value), string.Join("|", parts));
                }
            }
            return table;
        }
    }
}

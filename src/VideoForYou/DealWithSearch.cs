/*
 * Runs a video search by downloading result pages from an engine and handing their texts to
 * SearchEngine.GetUrlInfo to build a DataTable. GetVideoSearchData picks how many pages to fetch,
 * and GetSearchResultList fetches pages 1 to that number in order through GetSearchResult. A page
 * that fails to load becomes null, which makes the whole search report nothing found. The table
 * field is reused across calls, and ResultPageCount1 may be set by the caller before a multi-page
 * search. UrlEncode is a standalone helper that percent-encodes every UTF-8 byte of a string.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Collections;

namespace VideoForYou
{
    /// <summary>
    /// 处理各搜索引擎返回的结果集用以形成本地结果集
    /// </summary>
    public class DealWithSearch
    {
        /// <summary>
        /// 搜索结果集字符串
        /// </summary>
        private string resultString;
        /// <summary>
        /// 视频数据描述表
        /// </summary>
        private DataTable tempDataTable = new DataTable();
        private string searchKey;     
        private string searchUrl = null;
        public string SearchUrl
        {
            get { return this.searchUrl; }
            set { this.searchUrl = value; }
        }
        /// <summary>
        /// 搜索策略0为自动识别编码,1为utf8编码
        /// </summary>
        private string codeWay = null;
        public string CodeWay
        {
            get { return this.codeWay; }
            set { this.codeWay = value; }
        }
        #region 搜索关键字
        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string SearchKey
        {
            get { return this.searchKey; }
            set { this.searchKey = value; }
        }
        #endregion
        /// <summary>
        /// 获取搜索结果到数组列表中
        /// <remarks>
        /// 在函数内:
        /// 1.对网站返回的数据进行了处理
        /// 2.对网页的编码进行了确认
        /// </remarks>
        /// </summary>
        /// <param name="pageCount">返回结果页的页数</param>
        /// <param name="engine">搜索引擎</param>
        /// <param name="keyword">搜索关键字</param>
        /// <returns>结果列表,每页的搜索结果作为列表的一个字符串元素</returns>
        private ArrayList GetSearchResultList(int pageCount, string engine, string keyword)
        {
            ArrayList result = new ArrayList();
            for (int nPageIndex = 1; nPageIndex <= pageCount; nPageIndex++)
            {
                // Pages are fetched one after another on the calling thread; a failed page adds
                // null rather than stopping the loop, so the list has one entry per page.
                result.Add(GetSearchResult(nPageIndex, engine, keyword));
            }
            return result;
        }
        /// <summary>
        /// 对网页返回数据进行统一处理返回文本
        /// </summary>
        /// <remarks>
        /// 对返回结果进行编码跳转(自动跳转或UTF8编码)
        /// </remarks>
        /// <param name="page">返回页</param>
        /// <param name="engine">搜索引擎</param>
        /// <param name="keyword">搜索关键字</param>
        /// <returns>返回文本数据</returns>
        private string GetSearchResult(int page, string engine, string keyWord)
        {
            try
            {
                string url = SearchEngine.GetActualUrl(page, engine, keyWord);
                WebClient myWebClient = new WebClient();
                byte[] pageData = myWebClient.DownloadData(url);
                // Only an engine string equal to the literal here is decoded as UTF-8; every other
                // engine uses the system's default ANSI code page.
                return engine == " QQ视频" ? Encoding.UTF8.GetString(pageData)
                     : Encoding.Default.GetString(pageData);
            }
            catch (Exception ex)
            {
                // Any failure, from building the URL to the download, comes back as null, which
                // GetVideoSearchData treats as an empty search.
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// 对搜索字转换为UTF8编码
        /// </summary>
        /// <param name="str">转码之前字符串</param>
        /// <returns>转码后字符串</returns>
        public static string UrlEncode(string str)
        {
            StringBuilder strBuilder = new StringBuilder();
            byte[] byteArr = System.Text.Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < byteArr.Length; i++)
            {
                // Every byte is escaped, ASCII included, with lowercase hex: "中" is E4 B8 AD in
                // UTF-8 and becomes %e4%b8%ad, and "a" becomes %61.
                strBuilder.Append("%" + Convert.ToString(byteArr[i], 16));
            }
            return strBuilder.ToString();
        }
        private int ResultCount = 0;
        public int ResultCount1
        {
            get { return ResultCount; }
            set { ResultCount = value; }
        }
        private int ResultPageCount = 0;
        public int ResultPageCount1
        {
            get { return ResultPageCount; }
            set { ResultPageCount = value; }
        }

        /// <summary>
        /// 获取搜索结果
        /// </summary>
        /// <returns>搜索数据集</returns>
        public DataTable GetVideoSearchData(int page, string keyWord,bool Multiply,string engine)
        {
            tempDataTable.Clear();
            //获取搜索结果集
            if (!Multiply)
                ResultPageCount1 = 3;
            // A single search forces 3 pages; otherwise the caller's ResultPageCount1 is used,
            // capped at 5, so 8 fetches 5 pages and 0 fetches none.
            ArrayList search_result = GetSearchResultList(ResultPageCount1 > 5 ? 5 : ResultPageCount1,
                engine, keyWord);
            //如果搜索结果集不为空,则提取结果集的数据
            if (!search_result.Contains(null))
            {
                tempDataTable = SearchEngine.GetUrlInfo(search_result,engine);

            }
            else
            {
                MessageBox.Show("A _ 0,小V我没找到数据啊!");
            }
            // On failure this is the table emptied by Clear above; on success it is what
            // GetUrlInfo returned, which also replaces the field for later calls.
            return tempDataTable;
        }
    }
}

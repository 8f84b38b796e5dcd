/*
 * Declares one int and five string private fields, named for a download's id, URL, name, save
 * path, status and size.
 */
namespace VideoForYou
{
    /// <summary>
    /// 下载信息类
    /// </summary>
    public class DownloadInfo
    {
        #region 成员变量
        private int VideoID;
        private string VideoURL;
        private string VideoName;
        private string VideoSaveURL;
        private string VideoStatus;
        private string VideoSize;
        #endregion
    }
}

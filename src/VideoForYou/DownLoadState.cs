namespace VideoForYou
{
    /// <summary>
    /// 下载的工作状态,由DownLoadEventArgs和ExceptionEventArgs携带
    /// </summary>
    public class DownLoadState
    {
    }
}

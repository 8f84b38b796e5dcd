using System;

namespace VideoForYou
{
    //实现文件下载类 FileDownload 的所有事件的自定义事件参数

    /// <summary>
    /// 线程事件参数
    /// </summary>
    public class ThreadProcessEventArgs:EventArgs
    {
        /// <summary>
        /// 线程事件参数构造函数
        /// </summary>
        /// <param name="thread">事件触发的线程</param>
        public ThreadProcessEventArgs(System.Threading.Thread thread)
        {
            // Keeps a reference to the thread that raised the event. It is read-only afterwards.
            this._thread = thread;
        }

        /// <summary>
        /// 缓存当前调用出错的线程对象
        /// </summary>
        private System.Threading.Thread _thread;

        /// <summary>
        /// 获得当前出错的线程对象
        /// </summary>
        public System.Threading.Thread thread
        {
            get { return _thread; }
        }

    }

    /// <summary>
    /// 工作状态事件参数
    /// </summary>
    public class DownLoadEventArgs:EventArgs
    {
        /// <summary>
        /// 工作状态事件参数类构造函数
        /// </summary>
        /// <param name="DownloadState">状态</param>
        public DownLoadEventArgs(DownLoadState DownloadState)
        {
            // State captured when the event is raised. There is no setter, so handlers cannot
            // change it.
            _DownloadState = DownloadState;
        }

        /// <summary>
        /// 缓存状态
        /// </summary>
        private DownLoadState _DownloadState;

        /// <summary>
        /// 获得状态
        /// </summary>
        public DownLoadState DownloadState
        {
            get { return _DownloadState; }
        }

    }

    /// <summary>
    /// 异常事件参数
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// 异常事件参数的构造函数
        /// </summary>
        internal ExceptionEventArgs(Exception e, DownLoadState DownloadState)
        {
            // Internal constructor, so only this assembly creates these. ExceptionAction is not
            // set here and starts as the default value of ExceptionActions.
            _Exception = e;
            _DownloadState = DownloadState;
        }

        /// <summary>
        /// 缓存异常类
        /// </summary>
        private Exception _Exception;

        /// <summary>
        /// 缓存异常处理方式
        /// </summary>
        private ExceptionActions _ExceptionAction;

        /// <summary>
        /// 缓存异常发生时的工作状态
        /// </summary>
        private DownLoadState _DownloadState;

        /// <summary>
        /// 获得异常发生时的工作状态
        /// </summary>
        public DownLoadState DownloadState
        {
            get { return _DownloadState; }
        }
        
        /// <summary>
        /// 获得异常类对象
        /// </summary>
        public Exception Exception
        {
            get { return _Exception; }
        }

        /// <summary>
        /// 获得或设置异常处理方式
        /// </summary>
        public ExceptionActions ExceptionAction
        {
            // The only member a handler can change. The exception and state stay as given at
            // construction.
            set { this._ExceptionAction = value; }
            get { return this._ExceptionAction; }
        }

    }
}

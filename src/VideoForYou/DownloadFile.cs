/*
 * Downloads one URL to a file in the background with a WebClient, showing percent progress in a
 * grid progress cell and keeping the latest total byte count. Callers pass in the cell and a
 * shared download list, then call downloadFile; on completion the instance removes itself from
 * that list under a lock and disposes the client.
 */
using System;
using System.Collections.Generic;
//加下面两个文件，方便用WebClient进行下载
using System.Net;
using System.Collections;
namespace VideoForYou
{
    public class DownloadFile
    {
        //下载过程要用到的一下指标
        private DataGridViewProgressBarCell progressCell = null;
        private WebClient myClient = new WebClient();
        private ArrayList myList = null;
        private long size = 0;
        /// <summary>
        /// Keeps the caller's own cell and list, so progress and removals show up in them.
        /// </summary>
        public DownloadFile(ref DataGridViewProgressBarCell myProgress, ref ArrayList downloadList)
        {
            progressCell = myProgress;
            myList = downloadList;
        }
        //开始下载方法，参数url，saveFile
        public void downloadFile(String url, String savePath)
        {
            myClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(myClient_DownloadFileCompleted);
            myClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(myClient_DownloadProgressChanged);
            // Returns at once; progress and completion arrive later through the two handlers
            // attached above.
            myClient.DownloadFileAsync(new Uri(url), savePath);
        }
        //完成下载
        void myClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            deleteFromList(this.GetHashCode());
        }

        //下载进度
        void myClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // For example, 512 of 2048 bytes received gives 25.
            progressCell.Value = e.ProgressPercentage;
            // TotalBytesToReceive is a long and can be -1 when the length is unknown.
            size = e.TotalBytesToReceive;
        }
        //取消下载
        public void downloadCancle()
        {
            if (myClient.IsBusy)
            {
                myClient.CancelAsync();
                myClient.Dispose();
            }
        }
        //从列表中删除已下载完成的
        public void deleteFromList(int hashCode)
        {
            lock (myList)
            {
                foreach (DownloadFile a in myList)
                {
                    if (a.GetHashCode() == hashCode)
                    {
                        myList.Remove(a);
                        // Leaving the loop right after Remove is required, because continuing to
                        // enumerate a modified ArrayList throws InvalidOperationException.
                        break;
                    }
                }
                myClient.Dispose();
            }
        }
        public long GetSize()
        {
            // Stays 0 until the first progress event arrives.
            return size;
        }
    }
}

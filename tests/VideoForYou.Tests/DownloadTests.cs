/*
 * Runs DownloadFile against local HTTP servers and checks its progress cell, its size and its
 * entry in the shared list. The first test fetches a file from the site Helpers starts on port
 * 8086. The second uses a raw TcpListener that sends a header and 100 bytes, then stalls, so the
 * download can be cancelled midway.
 */
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace VideoForYou.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Follows the order MainForm uses: the download is listed before it is started.
        /// </summary>
        static DownloadFile Start(DataGridViewProgressBarCell cell, ArrayList list, string url, string savePath)
        {
            DownloadFile download = new DownloadFile(ref cell, ref list);
            list.Add(download);
            download.downloadFile(url, savePath);
            return download;
        }

        [Fact]
        public void DownloadSavesTheFileShowsItsProgressAndLeavesTheList()
        {
            string savePath = Path.GetTempFileName();
            DataGridViewProgressBarCell cell = new DataGridViewProgressBarCell();
            ArrayList list = new ArrayList();
            // A second download is listed but never started, to show that a finished download
            // removes only itself.
            DownloadFile other = new DownloadFile(ref cell, ref list);
            list.Add(other);

            DownloadFile download = Start(cell, list, "http://localhost:8086/Other.flv", savePath);
            // WaitFor keeps processing window events for up to 10 s while it waits.
            Helpers.WaitFor(() => !list.Contains(download));

            byte[] served = File.ReadAllBytes(Path.Combine(Helpers.Site, "Other.flv"));
            Assert.Equal(new[] { other }, list.ToArray());
            Assert.Equal(served, File.ReadAllBytes(savePath));
            // A finished download shows 100.
            Assert.Equal(100, cell.Value);
            Assert.Equal(served.Length, download.GetSize());
        }

        [Theory]
        [InlineData(1000L, 10)]
        // a part over 2 GB, whose size is past int's range
        [InlineData(3000000000L, 0)]
        public void CancelEndsARunningDownloadAndLeavesTheList(long length, int percent)
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            DataGridViewProgressBarCell cell = new DataGridViewProgressBarCell();
            ArrayList list = new ArrayList();
            DownloadFile download = Start(cell, list, "http://localhost:" + ((IPEndPoint)server.LocalEndpoint).Port
                + "/part.flv", Path.GetTempFileName());
            // the server sends 100 of the bytes that it announces, and holds back the rest
            using (TcpClient client = server.AcceptTcpClient())
            {
                // The header announces length bytes, but only 100 are sent. For 1000 the progress
                // is 100 * 100 / 1000 = 10; for 3,000,000,000 it rounds down to 0.
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + length + "\r\n\r\n" + new string('x', 100));
                client.GetStream().Write(head, 0, head.Length);
                // GetSize reports the announced Content-Length once the header arrives, as a long,
                // so sizes past int's range still compare equal.
                Helpers.WaitFor(() => download.GetSize() == length);
                Assert.Equal(length, download.GetSize());

                download.downloadCancle();
                // A cancelled download must still take itself out of the list.
                Helpers.WaitFor(() => list.Count == 0);
            }
            server.Stop();

            Assert.Empty(list);
            Assert.Equal(percent, cell.Value);
        }
    }
}

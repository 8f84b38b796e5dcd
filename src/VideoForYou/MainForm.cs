/*
 * Searches for videos, downloads every part of the chosen ones, and joins each video's parts once
 * they have all arrived. button2_Click gives each part its own row in dataGridView2, keeps its
 * DownloadFile in the row's Tag, adds it to downloadList and files the rows under the video's
 * FlagID in videos. downloadList is shared with the download threads and locked whenever it is
 * touched. Each half second, timer1_Tick refreshes the sizes. When none of a video's downloads is
 * still in the list and CombinFlv is idle, it merges the parts into the folder named in textBox2.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace VideoForYou
{
    public partial class MainForm : Form
    {
        private DealWithSearch search = new DealWithSearch();
        /// <summary>
        /// 正在下载的分段,下载结束后各自从中删除
        /// </summary>
        private ArrayList downloadList = new ArrayList();
        /// <summary>
        /// 等待合并的视频:FlagID对应其各分段的行
        /// </summary>
        private Hashtable videos = new Hashtable();
        /// <summary>
        /// This counter only increases, so each FlagID in a session is distinct.
        /// </summary>
        private int videoCount = 0;

        public MainForm()
        {
            InitializeComponent();
            comboBox1.SelectedIndex = 0;
            // The merged video defaults to the program's folder, which is also where the parts are
            // saved.
            textBox2.Text = Application.StartupPath;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The page count comes from numericUpDown1, which allows 0 to 5, and the search starts
            // at page 1.
            search.ResultPageCount1 = (int)numericUpDown1.Value;
            dataGridView1.DataSource = search.GetVideoSearchData(1, textBox1.Text, checkBox1.Checked, comboBox1.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Hashtable list = new Hashtable();
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                // Rows are keyed by title, so two selected rows with the same title collapse into
                // one entry and the later row's addresses win.
                list[row.Cells[0].Value.ToString()] = row.Cells[1].Value.ToString().Split('|');
            }
            ShowDetails details = new ShowDetails(list);
            if (details.ShowDialog(this) != DialogResult.OK)
                return;
            foreach (DictionaryEntry video in details.DownloadList())
            {
                // FlagID以"_"结尾,各视频的分段文件名不会重复
                string FlagID = "v" + (++videoCount) + "_";
                string[] parts = (string[])video.Value;
                ArrayList rows = new ArrayList();
                // Parts are numbered from 1. A single part is saved as, for example, "v3_.flv",
                // and several parts as "v3_1.flv", "v3_2.flv". CombinFlv.ComFlv reads these names.
                for (int i = 1; i <= parts.Length; i++)
                {
                    DataGridViewRow row = dataGridView2.Rows[dataGridView2.Rows.Add(video.Key, FlagID)];
                    DataGridViewProgressBarCell cell = (DataGridViewProgressBarCell)row.Cells[2];
                    DownloadFile download = new DownloadFile(ref cell, ref downloadList);
                    row.Tag = download;
                    rows.Add(row);
                    // The download is listed before downloadFile starts it, so its own removal at
                    // the end cannot come before it is added.
                    lock (downloadList)
                    {
                        downloadList.Add(download);
                    }
                    download.downloadFile(parts[i - 1], Application.StartupPath + "\\" + FlagID
                        + (parts.Length > 1 ? i.ToString() : "") + ".flv");
                }
                // The video is registered only after all its parts are queued. The tick runs on
                // this same thread, so it never sees part of a video.
                videos[FlagID] = rows;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridView2.CurrentRow;
            if (row == null)
                return;
            ((DownloadFile)row.Tag).downloadCancle();
            // Cancelling any one part drops the whole video from videos. Its other parts keep
            // downloading but are never merged.
            videos.Remove(row.Cells[1].Value);
            row.Cells[4].Value = "已取消";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                row.Cells[3].Value = ((DownloadFile)row.Tag).GetSize();
            }
            // The keys are copied first because entries are removed inside the loop, and
            // enumerating the Hashtable directly would throw.
            foreach (string FlagID in new ArrayList(videos.Keys))
            {
                ArrayList rows = (ArrayList)videos[FlagID];
                // A video waits while CombinFlv reports that a merge is in progress.
                bool finished = !CombinFlv.isBusy;
                lock (downloadList)
                {
                    foreach (DataGridViewRow row in rows)
                    {
                        finished = finished && !downloadList.Contains(row.Tag);
                    }
                }
                if (!finished)
                    continue;
                videos.Remove(FlagID);
                string title = ((DataGridViewRow)rows[0]).Cells[0].Value.ToString();
                // The result goes to every part's row. The tests show the codes: 1 merged, 0 parts
                // kept beside the target, -1 nothing to merge, 2 target already exists.
                int code = CombinFlv.ComFlv(textBox2.Text + "\\" + title + ".flv", rows.Count, FlagID);
                foreach (DataGridViewRow row in rows)
                {
                    row.Cells[4].Value = code;
                }
            }
        }
    }
}

/*
 * Runs the main window end to end: it fills in a query and a fresh output folder, searches,
 * selects every result, confirms the modal detail dialog through a timer, then checks the download
 * grid and the merged files. Controls are found by their designer names, so a renamed control
 * breaks the lookup.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VideoForYou.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void TheMainWindowSearchesDownloadsAndMergesTheChosenVideos()
        {
            Assert.NotNull(Helpers.Site);
            // A folder named by a new GUID keeps each run from seeing files left by another.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            using (MainForm form = new MainForm())
            using (Timer choose = new Timer { Interval = 100 })
            {
                form.Show();
                form.Controls["textBox1"].Text = "中国";
                form.Controls["textBox2"].Text = folder;
                ((Button)form.Controls["button1"]).PerformClick();
                ((DataGridView)form.Controls["dataGridView1"]).SelectAll();
                // ShowDetails is modal: the timer checks each video in it, then presses 下载
                choose.Tick += delegate
                {
                    ShowDetails details = Application.OpenForms.OfType<ShowDetails>().FirstOrDefault();
                    // Ticks that fire before the dialog opens, or after it has closed, find no
                    // dialog and do nothing.
                    if (details == null)
                        return;
                    CheckedListBox list = (CheckedListBox)details.Controls["checkedListBox1"];
                    for (int i = 0; i < list.Items.Count; i++)
                        list.SetItemChecked(i, true);
                    ((Button)details.Controls["button1"]).PerformClick();
                };
                choose.Start();
                ((Button)form.Controls["button2"]).PerformClick();

                DataGridViewRow[] rows = ((DataGridView)form.Controls["dataGridView2"]).Rows.Cast<DataGridViewRow>().ToArray();
                // Waits until every row's column 4 is set; the rows were captured as an array
                // above, so rows added later are not watched.
                Helpers.WaitFor(() => rows.All(row => row.Cells[4].Value != null));
                Assert.Equal(new object[] { 1, 1, 1 }, rows.Select(row => row.Cells[4].Value));
                Assert.Equal(new object[] { 100, 100, 100 }, rows.Select(row => row.Cells[2].Value));
            }
            // The files are checked only after the using block has disposed the form and timer;
            // 中国功夫 has two part URLs in the search data, while 中国美食 has one.
            Assert.Equal(13 + 6 * 415, new FileInfo(Path.Combine(folder, "中国功夫.flv")).Length);
            Assert.Equal(Helpers.Flv(4, 400), File.ReadAllBytes(Path.Combine(folder, "中国美食.flv")));
        }
    }
}

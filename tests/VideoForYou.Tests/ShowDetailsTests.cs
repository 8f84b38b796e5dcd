/*
 * Checks that the detail dialog reports which button was pressed, and trims the caller's table to
 * the checked videos only on download.
 */
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace VideoForYou.Tests
{
    public class ShowDetailsTests
    {
        static void Click(ShowDetails details, string button, params string[] check)
        {
            CheckedListBox list = (CheckedListBox)details.Controls["checkedListBox1"];
            // Items are found by their text; a key not in the list gives index -1, which
            // SetItemChecked rejects with an exception.
            foreach (string key in check)
                list.SetItemChecked(list.Items.IndexOf(key), true);
            ((Button)details.Controls[button]).PerformClick();
        }

        [Fact]
        public void DownloadKeepsTheCheckedVideosAndCancelKeepsAll()
        {
            Hashtable videos = new Hashtable { { "A", 1 }, { "B", 2 }, { "C", 3 } };
            using (ShowDetails details = new ShowDetails(videos))
            {
                details.Show();
                Click(details, "button2", "A");
                Assert.Equal(DialogResult.Cancel, details.DialogResult);
                Assert.Equal(3, videos.Count);
            }
            // Reuses the same table, which still holds all three entries after the cancel above.
            using (ShowDetails details = new ShowDetails(videos))
            {
                details.Show();
                Click(details, "button1", "A", "C");
                Assert.Equal(DialogResult.OK, details.DialogResult);
                Assert.Same(videos, details.DownloadList());
                // DownloadList hands back the caller's own table with unchecked keys removed;
                // SortedList gives a fixed key order because Hashtable order is undefined.
                Assert.Equal(new[] { "A", "C" }, new SortedList(videos).Keys);
            }
        }
    }
}

/*
 * A dialog that lets the user pick which entries of a caller's Hashtable to keep. The table's keys
 * fill a sorted checked list, and the download button removes every unchecked key and closes with
 * OK. Cancel closes without changing the table. Because the table is held by reference, the
 * removals change the caller's own Hashtable, which DownloadList also returns.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace VideoForYou 
{
    public partial class ShowDetails : Form
    {
        private Hashtable tempDownlist = new Hashtable();

        public ShowDetails()
        {
            InitializeComponent();
        }
        public ShowDetails(Hashtable list)
        {
            InitializeComponent();
            BindCheckList(list);
        }

        public Hashtable DownloadList()
        {
            return this.tempDownlist;
        }

        private void BindCheckList(Hashtable list)
        {
            tempDownlist = list;
            foreach (object e in tempDownlist.Keys)
            {
                this.checkedListBox1.Items.Add(e);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            for (int count = 0; count < this.checkedListBox1.Items.Count; count++)
            {
                if (!this.checkedListBox1.GetItemChecked(count))
                {
                    // Removal looks up the item's ToString text as the key, so the sorted display
                    // order does not matter.
                    tempDownlist.Remove(this.checkedListBox1.Items[count].ToString());
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ShowDetails_Load(object sender, EventArgs e)
        {

        }
    }
}

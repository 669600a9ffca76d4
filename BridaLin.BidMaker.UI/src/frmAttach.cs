/*
 * Edits a list of attachment file paths in a dialog, starting from the response's lsAttach list.
 * Each picked file adds one path and delete removes the selected entry; Attachments returns the
 * current list. OK and Cancel only set DialogResult, so the caller decides whether to read
 * Attachments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BridaLin.Model.Word;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 评审项附件
    /// </summary>
    public partial class frmAttach : Form
    {
        public frmAttach(MethodResponse response)
        {
            InitializeComponent();
            // A null lsAttach leaves the list empty.
            if (response.lsAttach != null)
            {
                lstAttach.Items.AddRange(response.lsAttach.ToArray());
            }
        }

        /// <summary>
        /// Builds a new list on every read, so changes to the returned list do not reach the
        /// dialog.
        /// </summary>
        public List<string> Attachments
        {
            get
            {
                List<string> list = new List<string>();
                foreach (object item in lstAttach.Items)
                {
                    list.Add(item.ToString());
                }
                return list;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Duplicates are not checked, so the same path can be added twice.
                    lstAttach.Items.Add(dialog.FileName);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected, the button does nothing.
            if (lstAttach.SelectedIndex >= 0)
            {
                lstAttach.Items.RemoveAt(lstAttach.SelectedIndex);
            }
        }
    }
}

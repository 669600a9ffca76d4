/*
 * Always-on-top find window that raises SearchTextEvt with the typed text on each click or Enter;
 * empty text or no subscriber does nothing.
 */
using System;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 查找
    /// </summary>
    public partial class frmSearch : Form
    {
        public event Action<string> SearchTextEvt;

        public frmSearch()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (SearchTextEvt != null && !string.IsNullOrEmpty(txtSearch.Text))
            {
                SearchTextEvt(txtSearch.Text);
            }
        }
    }
}

/*
 * Multiline reason dialog whose OK and Cancel buttons close it through DialogResult; Reason
 * returns the typed text with surrounding whitespace trimmed.
 */
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 不响应原因
    /// </summary>
    public partial class frmReason : Form
    {
        private readonly string itemID;

        public frmReason(string ID)
        {
            InitializeComponent();
            itemID = ID;
        }

        public string Reason
        {
            get { return txtReason.Text.Trim(); }
        }
    }
}

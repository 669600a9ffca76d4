/*
 * Confirmation dialog whose buttons return OK or Cancel through DialogResult, with no logic of its
 * own.
 */
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 递交前提示，确定后递交
    /// </summary>
    public partial class frmUpLoadTips : Form
    {
        public frmUpLoadTips()
        {
            InitializeComponent();
        }
    }
}

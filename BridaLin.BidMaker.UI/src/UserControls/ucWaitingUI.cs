/*
 * A user control filled by one centered label whose default loading message SetText replaces.
 */
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 等待页面
    /// </summary>
    public partial class ucWaitingUI : UserControl
    {
        public ucWaitingUI()
        {
            InitializeComponent();
        }

        public void SetText(string tipInfo)
        {
            this.lblTip.Text = tipInfo;
        }
    }
}

/*
 * User control that lays out the gold-level, normal-level and company-count service panels.
 */
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class ucSpecialService : UserControl
    {
        public ucSpecialService()
        {
            // Public panels and labels stay null until this runs.
            InitializeComponent();
        }
    }
}

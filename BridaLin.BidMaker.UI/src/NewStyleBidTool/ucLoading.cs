/*
 * White control that fills its parent and shows a centred "data loading, please wait" message.
 */
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 数据加载中界面
    /// </summary>
    public partial class ucLoading : UserControl
    {
        public ucLoading()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }
    }
}

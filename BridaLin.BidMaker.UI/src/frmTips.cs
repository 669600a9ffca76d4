/*
 * Empty, always-on-top tool window centred on screen, built only from designer settings.
 */
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 编辑文档时的提示窗体：关闭时由打开它的页面保存文档
    /// </summary>
    public partial class frmTips : Form
    {
        public frmTips()
        {
            InitializeComponent();
        }
    }
}

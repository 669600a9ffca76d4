/*
 * Builds a 600x400 window in code that shows only the file-name part of wordPath, in a label
 * filling the window.
 */
using System.IO;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 开启记录签章（显示生成的记录文件）
    /// </summary>
    public class frmSignature : Form
    {
        public frmSignature(string wordPath, int signType)
        {
            this.Text = "签章";
            this.Size = new System.Drawing.Size(600, 400);
            Label lblFile = new Label();
            lblFile.Dock = DockStyle.Fill;
            lblFile.Text = Path.GetFileName(wordPath);
            this.Controls.Add(lblFile);
        }
    }
}

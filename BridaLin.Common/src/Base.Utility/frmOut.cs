/*
 * Runs a borderless window whose title bar is a panel drawn by the form. Its title label and close
 * label replace the system caption.
 */
using System;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 带标题栏的窗体：标题由SetTitle设置，点击关闭按钮关闭
    /// </summary>
    public partial class frmOut : Form
    {
        public frmOut()
        {
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
            // Sets the form's own Text as well as the label, so both carry the same title.
            this.Text = title;
            lblTitle.Text = title;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

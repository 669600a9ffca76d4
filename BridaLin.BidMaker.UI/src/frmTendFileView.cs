/*
 * Window hosting a ucTendFileInfoEx control. IsShowForm asks the control whether a local tender
 * file exists, Shown triggers its first load once the window is on screen, and FormClosed tells it
 * to close its PDF.
 */
using System;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 查看招标文件
    /// </summary>
    public partial class frmTendFileView : Form
    {
        public frmTendFileView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 本地有招标文件时才显示
        /// </summary>
        public bool IsShowForm
        {
            get { return ucTendFileInfoEx1.IsHaveTendFile; }
        }

        private void frmTendFileView_Shown(object sender, EventArgs e)
        {
            ucTendFileInfoEx1.FirstLoad();
        }

        private void frmTendFileView_FormClosed(object sender, FormClosedEventArgs e)
        {
            ucTendFileInfoEx1.ClosePdf();
        }
    }
}

using System;
using System.Windows.Forms;
using AxCMSCOMLib;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// CA密码
    /// </summary>
    public partial class frmPassWord : Form
    {
        private readonly AxCMSCOM axCMSCOM;

        public frmPassWord(AxCMSCOM axCMSCOM = null)
        {
            InitializeComponent();
            this.axCMSCOM = axCMSCOM;
        }

        public string PassWord
        {
            get { return txtPassWord.Text; }
        }

        public void SetTitle(string title)
        {
            this.Text = title;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPassWord.Text))
            {
                MessageBoxWin.ShowTip("请输入CA密码！", this);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}

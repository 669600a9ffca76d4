/*
 * Modal CA password prompt. OK refuses an empty password; then, when a COM control was passed in,
 * it reads a Base64 certificate from that control and exposes the certificate's serial number and
 * validity window as strings before closing with DialogResult.OK. Cancel closes through the
 * designer's DialogResult.Cancel.
 */
using System;
using System.Security.Cryptography.X509Certificates;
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

        /// <summary>
        /// CA锁序列号（证书序列号）
        /// </summary>
        public string KeySerialNumber { get; private set; }

        /// <summary>
        /// 证书有效期起
        /// </summary>
        public string TimeStart { get; private set; }

        /// <summary>
        /// 证书有效期止
        /// </summary>
        public string TimeEnd { get; private set; }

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
            // With no control or an empty certificate string, KeySerialNumber, TimeStart and
            // TimeEnd stay null while the dialog still returns OK.
            string cert = axCMSCOM == null ? string.Empty : axCMSCOM.GetCertEx(1);
            if (!string.IsNullOrEmpty(cert))
            {
                X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(cert));
                KeySerialNumber = certificate.SerialNumber;
                // NotBefore and NotAfter are local times, and both are formatted with a 24-hour
                // clock.
                TimeStart = certificate.NotBefore.ToString("yyyy-MM-dd HH:mm:ss");
                TimeEnd = certificate.NotAfter.ToString("yyyy-MM-dd HH:mm:ss");
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}

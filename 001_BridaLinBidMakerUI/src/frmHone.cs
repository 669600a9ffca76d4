using System;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Proxy.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 投标工具主窗体
    /// </summary>
    public partial class frmHone : Form
    {
        private ucLoading loading = new ucLoading();

        public frmHone()
        {
            InitializeComponent();
            if (GlobalVariableEx.CurrentUser != null)
            {
                this.lblUser.Text = GlobalVariableEx.CurrentUser.UserCompany;
            }
            this.pnlContent.Controls.Add(loading);
        }

        private void frmHone_Load(object sender, EventArgs e)
        {
            try
            {
                var proxy = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.Server);
                GlobalVariableEx.CurrentDateTime = DateTime.Parse(proxy.GetServerDate(null));
            }
            catch (Exception ex)
            {
                GlobalVariableEx.CurrentDateTime = DateTime.Now;
                LogHelper.WriteException(ex);
            }
            GlobalVariableEx.DurationSeconds = 0;
            timer1.Start();
            this.pnlContent.Controls.Remove(loading);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GlobalVariableEx.DurationSeconds++;
        }

        private void frmHone_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            QuitForm quitForm = new QuitForm("系统提示", "确定退出系统？", ConfirmButtonType.双按钮, false, false, this);
            quitForm.ShowDialog();
            e.Cancel = !quitForm.result;
        }
    }
}

/*
 * Hosts the bid tool's main window. The constructor overlays a loading control, and Load fetches
 * network time, starts the seconds counter, drops the overlay and loads the project list. Choosing
 * a project hides that list and docks a fresh ucMain workspace in its place. GoHomePage disposes
 * the workspace and brings the list back. A user-initiated close goes through a QuitForm
 * confirmation first.
 */
using System;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.BidMaker.UI.UserControls;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 投标工具主窗体
    /// </summary>
    public partial class frmHone : Form
    {
        private ucLoading loading = new ucLoading();
        private frmAdvise advise = null;
        private ucMain main = null;
        /// <summary>
        /// Designer caption, saved after InitializeComponent so GoHomePage can restore it after a
        /// project caption has replaced it.
        /// </summary>
        private string title;

        public frmHone()
        {
            InitializeComponent();
            title = this.Text;
            if (GlobalVariableEx.CurrentUser != null)
            {
                this.lblUser.Text = GlobalVariableEx.CurrentUser.UserCompany;
            }
            this.pnlContent.Controls.Add(loading);
            loading.BringToFront();
        }

        private void frmHone_Load(object sender, EventArgs e)
        {
            CommonHelperEx.GetNetTime();
            timer1.Start();
            this.pnlContent.Controls.Remove(loading);
            this.ucTenderProject1.LoadProject();
        }

        private void ucTenderProject1_AfterChoseProject(object sender, EventArgs e)
        {
            this.Text = "优质采投标工具   " + GlobalVariableEx.CurrentBidsection.tenderProjectName + "（" + GlobalVariableEx.CurrentBidsection.tenderProjectCode + "）";
            main = new ucMain();
            main.Dock = DockStyle.Fill;
            // The workspace's own GoHomePage event routes back here to tear that workspace down.
            main.GoHomePage += (s, args) => GoHomePage();
            this.ucTenderProject1.Visible = false;
            this.pnlContent.Controls.Add(main);
            main.BringToFront();
        }

        /// <summary>
        /// 返回首页：释放工作区（其计时器随之停止），重新加载项目列表
        /// </summary>
        private void GoHomePage()
        {
            if (main != null)
            {
                this.pnlContent.Controls.Remove(main);
                main.Dispose();
                main = null;
            }
            this.Text = title;
            this.ucTenderProject1.Visible = true;
            this.ucTenderProject1.LoadProject();
        }

        /// <summary>
        /// 意见反馈：提交成功后窗体隐藏，再次打开时沿用
        /// </summary>
        private void lblAdvise_Click(object sender, EventArgs e)
        {
            // Keeps a single feedback form and builds a new one only on first use or after the
            // previous one was closed and disposed.
            if (advise == null || advise.IsDisposed)
            {
                advise = new frmAdvise();
                advise.StartPosition = FormStartPosition.CenterParent;
                advise.Owner = this;
            }
            advise.Show();
            advise.Activate();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GlobalVariableEx.DurationSeconds++;
        }

        private void frmHone_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes ask for confirmation; other close reasons, such as
            // Windows shutdown, close without prompting.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            QuitForm quitForm = new QuitForm("系统提示", "确定退出系统？", ConfirmButtonType.双按钮, false, false, this);
            quitForm.gotoHomePage += GoHomePage;
            quitForm.ShowDialog();
            // The close goes ahead only when QuitForm reports result as true; the dialog can also
            // send the user home through gotoHomePage.
            e.Cancel = !quitForm.result;
        }
    }
}

/*
 * Runs a caller-supplied action on a background worker once the form is shown, shows its progress
 * text, and closes with a dialog result. Finishing without error gives OK; an exception, which is
 * logged, or the optional timer firing gives No. Timeout and completion both go through Finish,
 * which closes only a form still visible, so whichever comes second does nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BridaLin.BidMaker.UI.UserControls;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 等待窗体：显示时在后台执行DoAction，执行完自动关闭；出错或超时返回DialogResult.No
    /// </summary>
    public partial class frmWaiting : Form
    {
        /// <summary>
        /// Milliseconds for timer1's Interval; zero or less means no timeout.
        /// </summary>
        private readonly int timeOut;

        /// <summary>
        /// 后台执行的操作，进度文字用ReportProgress(进度, 文字)显示
        /// </summary>
        public event Action<BackgroundWorker> DoAction;

        public frmWaiting(bool isTopMost, int timeOut = 0)
        {
            InitializeComponent();
            this.TopMost = isTopMost;
            this.timeOut = timeOut;
        }

        public void SetProgressText(string text)
        {
            ucWaitingUI1.SetText(text);
        }

        private void frmWaiting_Shown(object sender, EventArgs e)
        {
            if (timeOut > 0)
            {
                timer1.Interval = timeOut;
                timer1.Start();
            }
            // The timer starts before the work, so the timeout counts from when the form is shown.
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (DoAction != null)
            {
                // Runs off the UI thread, so the action should update text through ReportProgress
                // rather than touching controls.
                DoAction(worker);
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                ucWaitingUI1.SetText(e.UserState.ToString());
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogHelper.WriteException(e.Error);
            }
            Finish(e.Error == null ? DialogResult.OK : DialogResult.No);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Finish(DialogResult.No);
        }

        private void Finish(DialogResult result)
        {
            timer1.Stop();
            if (!this.IsDisposed && this.Visible)
            {
                this.DialogResult = result;
                this.Close();
            }
        }
    }
}

namespace BridaLin.Common.Utility
{
    partial class frmWaiting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucWaitingUI1 = new BridaLin.BidMaker.UI.UserControls.ucWaitingUI();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ucWaitingUI1
            // 
            this.ucWaitingUI1.BackColor = System.Drawing.Color.White;
            this.ucWaitingUI1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWaitingUI1.Location = new System.Drawing.Point(0, 0);
            this.ucWaitingUI1.Name = "ucWaitingUI1";
            this.ucWaitingUI1.Size = new System.Drawing.Size(360, 120);
            this.ucWaitingUI1.TabIndex = 0;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmWaiting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.ucWaitingUI1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWaiting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmWaiting";
            this.Shown += new System.EventHandler(this.frmWaiting_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private BridaLin.BidMaker.UI.UserControls.ucWaitingUI ucWaitingUI1;
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.Timer timer1;
    }
}

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class frmAdvise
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
            this.btnSubmit = new BridaLin.Base.Utility.RoundBorderButton();
            this.txtOpinion = new System.Windows.Forms.TextBox();
            this.btnClose = new BridaLin.Base.Utility.RoundBorderButton();
            this.rdBidTool = new System.Windows.Forms.RadioButton();
            this.rdOther = new System.Windows.Forms.RadioButton();
            this.rdPlatform = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.BaseColor = System.Drawing.Color.Transparent;
            this.btnSubmit.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnSubmit.Location = new System.Drawing.Point(249, 327);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtOpinion
            // 
            this.txtOpinion.Location = new System.Drawing.Point(12, 49);
            this.txtOpinion.Multiline = true;
            this.txtOpinion.Name = "txtOpinion";
            this.txtOpinion.Size = new System.Drawing.Size(455, 266);
            this.txtOpinion.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BaseColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnClose.Location = new System.Drawing.Point(344, 327);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rdBidTool
            // 
            this.rdBidTool.AutoSize = true;
            this.rdBidTool.BackColor = System.Drawing.Color.Transparent;
            this.rdBidTool.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rdBidTool.Location = new System.Drawing.Point(34, 18);
            this.rdBidTool.Name = "rdBidTool";
            this.rdBidTool.Size = new System.Drawing.Size(74, 21);
            this.rdBidTool.TabIndex = 3;
            this.rdBidTool.TabStop = true;
            this.rdBidTool.Text = "投标工具";
            this.rdBidTool.UseVisualStyleBackColor = false;
            // 
            // rdOther
            // 
            this.rdOther.AutoSize = true;
            this.rdOther.BackColor = System.Drawing.Color.Transparent;
            this.rdOther.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rdOther.Location = new System.Drawing.Point(293, 18);
            this.rdOther.Name = "rdOther";
            this.rdOther.Size = new System.Drawing.Size(50, 21);
            this.rdOther.TabIndex = 3;
            this.rdOther.TabStop = true;
            this.rdOther.Text = "其他";
            this.rdOther.UseVisualStyleBackColor = false;
            // 
            // rdPlatform
            // 
            this.rdPlatform.AutoSize = true;
            this.rdPlatform.BackColor = System.Drawing.Color.Transparent;
            this.rdPlatform.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rdPlatform.Location = new System.Drawing.Point(159, 18);
            this.rdPlatform.Name = "rdPlatform";
            this.rdPlatform.Size = new System.Drawing.Size(86, 21);
            this.rdPlatform.TabIndex = 3;
            this.rdPlatform.TabStop = true;
            this.rdPlatform.Text = "优质采平台";
            this.rdPlatform.UseVisualStyleBackColor = false;
            // 
            // frmAdvise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 362);
            this.Controls.Add(this.rdPlatform);
            this.Controls.Add(this.rdOther);
            this.Controls.Add(this.rdBidTool);
            this.Controls.Add(this.txtOpinion);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSubmit);
            this.Name = "frmAdvise";
            this.Text = "意见/建议";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BridaLin.Base.Utility.RoundBorderButton btnSubmit;
        private System.Windows.Forms.TextBox txtOpinion;
        private BridaLin.Base.Utility.RoundBorderButton btnClose;
        private System.Windows.Forms.RadioButton rdBidTool;
        private System.Windows.Forms.RadioButton rdOther;
        private System.Windows.Forms.RadioButton rdPlatform;
    }
}

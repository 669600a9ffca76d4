namespace BridaLin.BidMaker.UI
{
    partial class ucInquiryCtrl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.btnChooseReply = new BridaLin.Base.Utility.GoNextButton();
            this.lblReplyFile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(40, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(152, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "询标函回复";
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHint.Location = new System.Drawing.Point(42, 75);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(400, 20);
            this.lblHint.TabIndex = 1;
            this.lblHint.Text = "请选择询标函回复文件（PDF），签章后发送。";
            // 
            // btnChooseReply
            // 
            this.btnChooseReply.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChooseReply.Location = new System.Drawing.Point(46, 115);
            this.btnChooseReply.Name = "btnChooseReply";
            this.btnChooseReply.Size = new System.Drawing.Size(160, 34);
            this.btnChooseReply.TabIndex = 2;
            this.btnChooseReply.Text = "选择回复文件并签章";
            this.btnChooseReply.UseVisualStyleBackColor = false;
            this.btnChooseReply.Click += new System.EventHandler(this.btnChooseReply_Click);
            // 
            // lblReplyFile
            // 
            this.lblReplyFile.AutoSize = true;
            this.lblReplyFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReplyFile.Location = new System.Drawing.Point(42, 170);
            this.lblReplyFile.Name = "lblReplyFile";
            this.lblReplyFile.Size = new System.Drawing.Size(0, 20);
            this.lblReplyFile.TabIndex = 3;
            // 
            // ucInquiryCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblReplyFile);
            this.Controls.Add(this.btnChooseReply);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucInquiryCtrl";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblHint;
        private BridaLin.Base.Utility.GoNextButton btnChooseReply;
        private System.Windows.Forms.Label lblReplyFile;
    }
}

namespace BridaLin.BidMaker.UI.UserControls
{
    partial class ucReceipt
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPint = new BridaLin.Base.Utility.SubmitButton();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 67);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(911, 559);
            this.panel2.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnPint);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(911, 40);
            this.panel3.TabIndex = 3;
            // 
            // btnPint
            // 
            this.btnPint.BaseColor = System.Drawing.Color.Transparent;
            this.btnPint.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnPint.Location = new System.Drawing.Point(806, 10);
            this.btnPint.Name = "btnPint";
            this.btnPint.Size = new System.Drawing.Size(93, 24);
            this.btnPint.TabIndex = 2;
            this.btnPint.Text = "打印回执单";
            this.btnPint.UseVisualStyleBackColor = true;
            this.btnPint.Click += new System.EventHandler(this.btnPint_Click);
            // 
            // ucReceipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 626);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Name = "ucReceipt";
            this.Text = "投标文件回执单";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ucReceipt_FormClosed);
            this.Load += new System.EventHandler(this.ucReceipt_Load);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private BridaLin.Base.Utility.SubmitButton btnPint;
    }
}

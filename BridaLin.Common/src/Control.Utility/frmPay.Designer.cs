namespace BridaLin.Control.Utility
{
    partial class frmPay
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
            this.lblTip = new System.Windows.Forms.Label();
            this.lblCaption1 = new System.Windows.Forms.Label();
            this.lblProjectNumber = new System.Windows.Forms.Label();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.lblCaption3 = new System.Windows.Forms.Label();
            this.lblOpenDate = new System.Windows.Forms.Label();
            this.lblCaption4 = new System.Windows.Forms.Label();
            this.lblBidEndDate = new System.Windows.Forms.Label();
            this.btnPaid = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(102)))), ((int)(((byte)(58)))));
            this.lblTip.Location = new System.Drawing.Point(20, 15);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(405, 40);
            this.lblTip.Text = "进入该项目需支付平台服务费，请在平台完成支付后点击“已完成支付”。";
            // 
            // lblCaption1
            // 
            this.lblCaption1.Location = new System.Drawing.Point(20, 60);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Size = new System.Drawing.Size(100, 23);
            this.lblCaption1.Text = "项目编号：";
            this.lblCaption1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProjectNumber
            // 
            this.lblProjectNumber.Location = new System.Drawing.Point(125, 60);
            this.lblProjectNumber.Name = "lblProjectNumber";
            this.lblProjectNumber.Size = new System.Drawing.Size(300, 23);
            this.lblProjectNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption2
            // 
            this.lblCaption2.Location = new System.Drawing.Point(20, 90);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Size = new System.Drawing.Size(100, 23);
            this.lblCaption2.Text = "项目名称：";
            this.lblCaption2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProjectName
            // 
            this.lblProjectName.Location = new System.Drawing.Point(125, 90);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(300, 23);
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption3
            // 
            this.lblCaption3.Location = new System.Drawing.Point(20, 120);
            this.lblCaption3.Name = "lblCaption3";
            this.lblCaption3.Size = new System.Drawing.Size(100, 23);
            this.lblCaption3.Text = "开标时间：";
            this.lblCaption3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOpenDate
            // 
            this.lblOpenDate.Location = new System.Drawing.Point(125, 120);
            this.lblOpenDate.Name = "lblOpenDate";
            this.lblOpenDate.Size = new System.Drawing.Size(300, 23);
            this.lblOpenDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption4
            // 
            this.lblCaption4.Location = new System.Drawing.Point(20, 150);
            this.lblCaption4.Name = "lblCaption4";
            this.lblCaption4.Size = new System.Drawing.Size(100, 23);
            this.lblCaption4.Text = "递交截止时间：";
            this.lblCaption4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBidEndDate
            // 
            this.lblBidEndDate.Location = new System.Drawing.Point(125, 150);
            this.lblBidEndDate.Name = "lblBidEndDate";
            this.lblBidEndDate.Size = new System.Drawing.Size(300, 23);
            this.lblBidEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPaid
            // 
            this.btnPaid.Location = new System.Drawing.Point(120, 190);
            this.btnPaid.Name = "btnPaid";
            this.btnPaid.Size = new System.Drawing.Size(100, 28);
            this.btnPaid.TabIndex = 0;
            this.btnPaid.Text = "已完成支付";
            this.btnPaid.UseVisualStyleBackColor = true;
            this.btnPaid.Click += new System.EventHandler(this.btnPaid_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 235);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPaid);
            this.Controls.Add(this.lblProjectNumber);
            this.Controls.Add(this.lblCaption1);
            this.Controls.Add(this.lblProjectName);
            this.Controls.Add(this.lblCaption2);
            this.Controls.Add(this.lblOpenDate);
            this.Controls.Add(this.lblCaption3);
            this.Controls.Add(this.lblBidEndDate);
            this.Controls.Add(this.lblCaption4);
            this.Controls.Add(this.lblTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPay";
            this.Text = "平台服务费";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblCaption1;
        private System.Windows.Forms.Label lblProjectNumber;
        private System.Windows.Forms.Label lblCaption2;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.Label lblCaption3;
        private System.Windows.Forms.Label lblOpenDate;
        private System.Windows.Forms.Label lblCaption4;
        private System.Windows.Forms.Label lblBidEndDate;
        private System.Windows.Forms.Button btnPaid;
        private System.Windows.Forms.Button btnCancel;
    }
}

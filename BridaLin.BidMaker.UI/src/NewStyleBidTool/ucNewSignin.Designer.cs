namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class ucNewSignin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.lblBidder = new System.Windows.Forms.Label();
            this.btnSignin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.Location = new System.Drawing.Point(20, 20);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(69, 20);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "在线签到";
            // 
            // lblBidder
            // 
            this.lblBidder.AutoSize = true;
            this.lblBidder.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidder.Location = new System.Drawing.Point(20, 60);
            this.lblBidder.Name = "lblBidder";
            this.lblBidder.Size = new System.Drawing.Size(0, 19);
            this.lblBidder.TabIndex = 1;
            // 
            // btnSignin
            // 
            this.btnSignin.Location = new System.Drawing.Point(20, 100);
            this.btnSignin.Name = "btnSignin";
            this.btnSignin.Size = new System.Drawing.Size(120, 30);
            this.btnSignin.TabIndex = 2;
            this.btnSignin.Text = "签到";
            this.btnSignin.UseVisualStyleBackColor = true;
            this.btnSignin.Click += new System.EventHandler(this.btnSignin_Click);
            // 
            // ucNewSignin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.lblBidder);
            this.Controls.Add(this.btnSignin);
            this.Name = "ucNewSignin";
            this.Size = new System.Drawing.Size(536, 493);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Label lblBidder;
        private System.Windows.Forms.Button btnSignin;
    }
}

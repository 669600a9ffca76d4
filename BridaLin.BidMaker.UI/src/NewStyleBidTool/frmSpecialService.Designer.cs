namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class frmSpecialService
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
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblColse = new System.Windows.Forms.Label();
            this.lblHeadText = new System.Windows.Forms.Label();
            this.ucSpecialService1 = new ucSpecialService();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.DodgerBlue;
            this.panelHeader.Controls.Add(this.lblColse);
            this.panelHeader.Controls.Add(this.lblHeadText);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(597, 39);
            this.panelHeader.TabIndex = 1;
            // 
            // lblColse
            // 
            this.lblColse.AutoSize = true;
            this.lblColse.Image = global::BridaLin.BidMaker.UI.Properties.Resources.close;
            this.lblColse.Location = new System.Drawing.Point(553, 13);
            this.lblColse.Name = "lblColse";
            this.lblColse.Size = new System.Drawing.Size(29, 12);
            this.lblColse.TabIndex = 1;
            this.lblColse.Text = "    ";
            this.lblColse.Click += new System.EventHandler(this.lblColse_Click);
            this.lblColse.MouseLeave += new System.EventHandler(this.lblColse_MouseLeave);
            this.lblColse.MouseHover += new System.EventHandler(this.lblColse_MouseHover);
            // 
            // lblHeadText
            // 
            this.lblHeadText.AutoSize = true;
            this.lblHeadText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHeadText.ForeColor = System.Drawing.Color.White;
            this.lblHeadText.Location = new System.Drawing.Point(3, 13);
            this.lblHeadText.Name = "lblHeadText";
            this.lblHeadText.Size = new System.Drawing.Size(91, 14);
            this.lblHeadText.TabIndex = 0;
            this.lblHeadText.Text = "专人服务申请";
            // 
            // ucSpecialService1
            // 
            this.ucSpecialService1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSpecialService1.Location = new System.Drawing.Point(0, 39);
            this.ucSpecialService1.Name = "ucSpecialService1";
            this.ucSpecialService1.Size = new System.Drawing.Size(597, 335);
            this.ucSpecialService1.TabIndex = 2;
            // 
            // frmSpecialService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 374);
            this.Controls.Add(this.ucSpecialService1);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSpecialService";
            this.Text = "frmSpecailService";
            this.Load += new System.EventHandler(this.frmSpecialService_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblColse;
        private System.Windows.Forms.Label lblHeadText;
        private ucSpecialService ucSpecialService1;
    }
}

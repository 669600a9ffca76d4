namespace BridaLin.BidMaker.UI
{
    partial class FrmPdfView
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.axHWPostil1 = new AxHWPOSTILLib.AxHWPostil();
            ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).BeginInit();
            this.SuspendLayout();
            // 
            // axHWPostil1
            // 
            this.axHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axHWPostil1.Enabled = true;
            this.axHWPostil1.Location = new System.Drawing.Point(0, 0);
            this.axHWPostil1.Name = "axHWPostil1";
            this.axHWPostil1.Size = new System.Drawing.Size(884, 661);
            this.axHWPostil1.TabIndex = 0;
            // 
            // FrmPdfView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.axHWPostil1);
            this.Name = "FrmPdfView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文件预览";
            this.Load += new System.EventHandler(this.FrmPdfView_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPdfView_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxHWPOSTILLib.AxHWPostil axHWPostil1;
    }
}

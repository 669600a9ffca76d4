namespace BridaLin.BidMaker.UI
{
    partial class frmTendFileView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucTendFileInfoEx1 = new BridaLin.BidMaker.UI.ucTendFileInfoEx();
            this.SuspendLayout();
            // 
            // ucTendFileInfoEx1
            // 
            this.ucTendFileInfoEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTendFileInfoEx1.Location = new System.Drawing.Point(0, 0);
            this.ucTendFileInfoEx1.Name = "ucTendFileInfoEx1";
            this.ucTendFileInfoEx1.Size = new System.Drawing.Size(1000, 680);
            this.ucTendFileInfoEx1.TabIndex = 0;
            // 
            // frmTendFileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.ucTendFileInfoEx1);
            this.MinimizeBox = false;
            this.Name = "frmTendFileView";
            this.Text = "查看招标文件";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTendFileView_FormClosed);
            this.Shown += new System.EventHandler(this.frmTendFileView_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private ucTendFileInfoEx ucTendFileInfoEx1;
    }
}

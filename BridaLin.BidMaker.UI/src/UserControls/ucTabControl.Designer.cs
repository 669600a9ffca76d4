namespace BridaLin.BidMaker.UI.UserControls
{
    partial class ucTabControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.flpTabs = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpTabs
            // 
            this.flpTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTabs.Location = new System.Drawing.Point(0, 0);
            this.flpTabs.Name = "flpTabs";
            this.flpTabs.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.flpTabs.Size = new System.Drawing.Size(600, 40);
            this.flpTabs.TabIndex = 0;
            this.flpTabs.WrapContents = false;
            // 
            // ucTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.Controls.Add(this.flpTabs);
            this.Name = "ucTabControl";
            this.Size = new System.Drawing.Size(600, 40);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpTabs;
    }
}

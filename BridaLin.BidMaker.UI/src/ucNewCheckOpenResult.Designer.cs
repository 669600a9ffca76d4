namespace BridaLin.BidMaker.UI
{
    partial class ucNewCheckOpenResult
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.labTitle = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.gridOpenResult = new System.Windows.Forms.DataGridView();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOpenResult)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labTitle);
            this.panelTop.Controls.Add(this.btnConfirm);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(536, 40);
            this.panelTop.TabIndex = 0;
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.Location = new System.Drawing.Point(5, 10);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(99, 20);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "确认唱标结果";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Location = new System.Drawing.Point(411, 5);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(120, 30);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确认";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // gridOpenResult
            // 
            this.gridOpenResult.AllowUserToAddRows = false;
            this.gridOpenResult.AllowUserToDeleteRows = false;
            this.gridOpenResult.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridOpenResult.BackgroundColor = System.Drawing.Color.White;
            this.gridOpenResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOpenResult.Location = new System.Drawing.Point(0, 40);
            this.gridOpenResult.Name = "gridOpenResult";
            this.gridOpenResult.ReadOnly = true;
            this.gridOpenResult.RowHeadersVisible = false;
            this.gridOpenResult.Size = new System.Drawing.Size(536, 453);
            this.gridOpenResult.TabIndex = 1;
            // 
            // ucNewCheckOpenResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gridOpenResult);
            this.Controls.Add(this.panelTop);
            this.Name = "ucNewCheckOpenResult";
            this.Size = new System.Drawing.Size(536, 493);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOpenResult)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.DataGridView gridOpenResult;
    }
}

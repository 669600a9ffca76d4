namespace BridaLin.BidMaker.UI
{
    partial class ucNewPdfEditEx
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNewPdfEditEx));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myucLeft1 = new ucLeft();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.axHWPostil1 = new AxHWPOSTILLib.AxHWPostil();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlMain);
            this.splitContainer1.Size = new System.Drawing.Size(879, 492);
            this.splitContainer1.SplitterDistance = 233;
            this.splitContainer1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.panel1.Controls.Add(this.myucLeft1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 492);
            this.panel1.TabIndex = 1;
            // 
            // myucLeft1
            // 
            this.myucLeft1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.myucLeft1.Location = new System.Drawing.Point(3, 3);
            this.myucLeft1.Name = "myucLeft1";
            this.myucLeft1.Size = new System.Drawing.Size(230, 126);
            this.myucLeft1.TabIndex = 0;
            this.myucLeft1.TitleIcon = null;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.axHWPostil1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(642, 492);
            this.pnlMain.TabIndex = 4;
            // 
            // axHWPostil1
            // 
            this.axHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axHWPostil1.Enabled = true;
            this.axHWPostil1.Location = new System.Drawing.Point(0, 0);
            this.axHWPostil1.Name = "axHWPostil1";
            this.axHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axHWPostil1.OcxState")));
            this.axHWPostil1.Size = new System.Drawing.Size(642, 492);
            this.axHWPostil1.TabIndex = 3;
            // 
            // ucNewPdfEditEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ucNewPdfEditEx";
            this.Size = new System.Drawing.Size(879, 492);
            this.Load += new System.EventHandler(this.ucNewPdfEditEx_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public AxHWPOSTILLib.AxHWPostil axHWPostil1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ucLeft myucLeft1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlMain;
    }
}

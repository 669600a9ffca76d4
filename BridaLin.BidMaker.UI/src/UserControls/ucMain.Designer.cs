namespace BridaLin.BidMaker.UI.UserControls
{
    partial class ucMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnToHomepage = new BridaLin.Base.Utility.RoundBorderButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblBidder = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panelNodes = new System.Windows.Forms.Panel();
            this.btnSpecialService = new BridaLin.Base.Utility.RoundBorderButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelCheck = new System.Windows.Forms.Panel();
            this.btnCheckTenderFile = new BridaLin.Base.Utility.ImageButton();
            this.btnImportBidFile = new BridaLin.Base.Utility.ImageButton();
            this.btnExportBidFile = new BridaLin.Base.Utility.ImageButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.plButtonList = new System.Windows.Forms.Panel();
            this.panelCountDown = new System.Windows.Forms.Panel();
            this.imageClock = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelCheck.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelCountDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageClock)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.btnToHomepage);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1418, 66);
            this.panel1.TabIndex = 0;
            // 
            // btnToHomepage
            // 
            this.btnToHomepage.BaseColor = System.Drawing.Color.Transparent;
            this.btnToHomepage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnToHomepage.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnToHomepage.Image = global::BridaLin.BidMaker.UI.Properties.Resources.home;
            this.btnToHomepage.Location = new System.Drawing.Point(147, 16);
            this.btnToHomepage.Name = "btnToHomepage";
            this.btnToHomepage.Size = new System.Drawing.Size(123, 35);
            this.btnToHomepage.TabIndex = 1;
            this.btnToHomepage.Text = "返回我的首页";
            this.btnToHomepage.UseVisualStyleBackColor = true;
            this.btnToHomepage.Click += new System.EventHandler(this.btnToHomepage_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(138, 62);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblBidder);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(126, 25);
            this.panel6.TabIndex = 0;
            // 
            // lblBidder
            // 
            this.lblBidder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBidder.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblBidder.Location = new System.Drawing.Point(0, 0);
            this.lblBidder.Name = "lblBidder";
            this.lblBidder.Size = new System.Drawing.Size(126, 25);
            this.lblBidder.TabIndex = 0;
            this.lblBidder.Text = "您好，张三";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblDateTime);
            this.panel7.Location = new System.Drawing.Point(3, 34);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(126, 25);
            this.panel7.TabIndex = 1;
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDateTime.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblDateTime.Location = new System.Drawing.Point(0, 0);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(124, 19);
            this.lblDateTime.TabIndex = 0;
            this.lblDateTime.Text = "2016-10-26 15:23";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.80395F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.19605F));
            this.tableLayoutPanel3.Controls.Add(this.panelNodes, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSpecialService, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1418, 66);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // panelNodes
            // 
            this.panelNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNodes.Location = new System.Drawing.Point(552, 3);
            this.panelNodes.Name = "panelNodes";
            this.panelNodes.Size = new System.Drawing.Size(448, 60);
            this.panelNodes.TabIndex = 0;
            // 
            // btnSpecialService
            // 
            this.btnSpecialService.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSpecialService.BaseColor = System.Drawing.Color.Transparent;
            this.btnSpecialService.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSpecialService.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnSpecialService.Image = global::BridaLin.BidMaker.UI.Properties.Resources.specialServiceC;
            this.btnSpecialService.Location = new System.Drawing.Point(1292, 15);
            this.btnSpecialService.Name = "btnSpecialService";
            this.btnSpecialService.Size = new System.Drawing.Size(123, 35);
            this.btnSpecialService.TabIndex = 1;
            this.btnSpecialService.Text = "专人服务申请";
            this.btnSpecialService.UseVisualStyleBackColor = true;
            this.btnSpecialService.Click += new System.EventHandler(this.btnSpecialService_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1418, 2);
            this.panel2.TabIndex = 1;
            // 
            // panelCheck
            // 
            this.panelCheck.Controls.Add(this.btnCheckTenderFile);
            this.panelCheck.Controls.Add(this.btnImportBidFile);
            this.panelCheck.Controls.Add(this.btnExportBidFile);
            this.panelCheck.Location = new System.Drawing.Point(3, 3);
            this.panelCheck.Name = "panelCheck";
            this.panelCheck.Size = new System.Drawing.Size(469, 36);
            this.panelCheck.TabIndex = 0;
            // 
            // btnCheckTenderFile
            // 
            this.btnCheckTenderFile.BaseColor = System.Drawing.Color.Transparent;
            this.btnCheckTenderFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCheckTenderFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnCheckTenderFile.Image = global::BridaLin.BidMaker.UI.Properties.Resources.checktTenderFile;
            this.btnCheckTenderFile.Location = new System.Drawing.Point(4, 3);
            this.btnCheckTenderFile.Name = "btnCheckTenderFile";
            this.btnCheckTenderFile.Size = new System.Drawing.Size(125, 26);
            this.btnCheckTenderFile.TabIndex = 0;
            this.btnCheckTenderFile.Text = "查看招标文件";
            this.btnCheckTenderFile.UseVisualStyleBackColor = true;
            this.btnCheckTenderFile.Click += new System.EventHandler(this.btnCheckTenderFile_Click);
            // 
            // btnImportBidFile
            // 
            this.btnImportBidFile.BaseColor = System.Drawing.Color.Transparent;
            this.btnImportBidFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnImportBidFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnImportBidFile.Image = global::BridaLin.BidMaker.UI.Properties.Resources.fileEdit;
            this.btnImportBidFile.Location = new System.Drawing.Point(157, 3);
            this.btnImportBidFile.Name = "btnImportBidFile";
            this.btnImportBidFile.Size = new System.Drawing.Size(125, 26);
            this.btnImportBidFile.TabIndex = 1;
            this.btnImportBidFile.Text = "导入投标文件";
            this.toolTip1.SetToolTip(this.btnImportBidFile, "可导入未编辑完整的bzcTemp格式投标文件继续编辑");
            this.btnImportBidFile.UseVisualStyleBackColor = true;
            this.btnImportBidFile.Click += new System.EventHandler(this.btnImportBidFile_Click);
            // 
            // btnExportBidFile
            // 
            this.btnExportBidFile.BaseColor = System.Drawing.Color.Transparent;
            this.btnExportBidFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnExportBidFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnExportBidFile.Image = global::BridaLin.BidMaker.UI.Properties.Resources.daochu;
            this.btnExportBidFile.Location = new System.Drawing.Point(314, 3);
            this.btnExportBidFile.Name = "btnExportBidFile";
            this.btnExportBidFile.Size = new System.Drawing.Size(125, 26);
            this.btnExportBidFile.TabIndex = 1;
            this.btnExportBidFile.Text = "导出投标文件";
            this.toolTip1.SetToolTip(this.btnExportBidFile, "导出的文件支持在不同电脑端继续编辑");
            this.btnExportBidFile.UseVisualStyleBackColor = true;
            this.btnExportBidFile.Click += new System.EventHandler(this.btnExportBidFile_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 112);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1418, 4);
            this.panel4.TabIndex = 3;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.SystemColors.Window;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 116);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1418, 465);
            this.panelContent.TabIndex = 4;
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.AutoSize = true;
            this.lblCurrentTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurrentTime.ForeColor = System.Drawing.Color.Red;
            this.lblCurrentTime.Location = new System.Drawing.Point(36, 8);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(46, 19);
            this.lblCurrentTime.TabIndex = 2;
            this.lblCurrentTime.Text = "2小时";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.tableLayoutPanel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 68);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1418, 44);
            this.panel3.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.96615F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.08039F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.90037F));
            this.tableLayoutPanel2.Controls.Add(this.plButtonList, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelCountDown, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelCheck, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1418, 44);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // plButtonList
            // 
            this.plButtonList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plButtonList.Location = new System.Drawing.Point(897, 3);
            this.plButtonList.Name = "plButtonList";
            this.plButtonList.Size = new System.Drawing.Size(518, 38);
            this.plButtonList.TabIndex = 5;
            // 
            // panelCountDown
            // 
            this.panelCountDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelCountDown.Controls.Add(this.imageClock);
            this.panelCountDown.Controls.Add(this.lblCurrentTime);
            this.panelCountDown.Location = new System.Drawing.Point(659, 5);
            this.panelCountDown.Name = "panelCountDown";
            this.panelCountDown.Size = new System.Drawing.Size(86, 34);
            this.panelCountDown.TabIndex = 3;
            // 
            // imageClock
            // 
            this.imageClock.Image = global::BridaLin.BidMaker.UI.Properties.Resources.clock;
            this.imageClock.Location = new System.Drawing.Point(3, 3);
            this.imageClock.Name = "imageClock";
            this.imageClock.Size = new System.Drawing.Size(28, 27);
            this.imageClock.TabIndex = 1;
            this.imageClock.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            // 
            // ucMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ucMain";
            this.Size = new System.Drawing.Size(1418, 581);
            this.Load += new System.EventHandler(this.ucMain_Load);
            this.VisibleChanged += new System.EventHandler(this.ucMain_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panelCheck.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panelCountDown.ResumeLayout(false);
            this.panelCountDown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageClock)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelCheck;
        private BridaLin.Base.Utility.ImageButton btnImportBidFile;
        private BridaLin.Base.Utility.ImageButton btnCheckTenderFile;
        private BridaLin.Base.Utility.RoundBorderButton btnToHomepage;
        private BridaLin.Base.Utility.RoundBorderButton btnSpecialService;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panelNodes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblBidder;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox imageClock;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelCountDown;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel plButtonList;
        private System.Windows.Forms.ToolTip toolTip1;
        private BridaLin.Base.Utility.ImageButton btnExportBidFile;
        private System.Windows.Forms.Timer timer2;
    }
}

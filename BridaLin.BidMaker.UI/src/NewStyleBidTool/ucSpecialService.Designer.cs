namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class ucSpecialService
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        public System.Windows.Forms.Panel panelGoldLevel;
        private System.Windows.Forms.Label lblSpecialService;
        public System.Windows.Forms.Label lblManageer;
        public System.Windows.Forms.Label lblHotline;
        private System.Windows.Forms.Label labelline1;
        public System.Windows.Forms.Panel panelNormalLevel;
        private System.Windows.Forms.Label labelNormalHint4;
        private System.Windows.Forms.Label labelNormalHint3;
        private System.Windows.Forms.Label labelNormalHint2;
        public System.Windows.Forms.Label labelNormalHint1;
        private System.Windows.Forms.Label labelNormalHint6;
        private System.Windows.Forms.Label labelNormalHint5;
        private System.Windows.Forms.Label labelline2;
        public System.Windows.Forms.Panel panelTotalCompanyCount;
        private System.Windows.Forms.Label lblTotal2;
        public System.Windows.Forms.Label labelCompanyNum;
        private System.Windows.Forms.Label lblTotal1;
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
            this.panelGoldLevel = new System.Windows.Forms.Panel();
            this.lblHotline = new System.Windows.Forms.Label();
            this.lblManageer = new System.Windows.Forms.Label();
            this.lblSpecialService = new System.Windows.Forms.Label();
            this.labelline1 = new System.Windows.Forms.Label();
            this.panelNormalLevel = new System.Windows.Forms.Panel();
            this.labelNormalHint6 = new System.Windows.Forms.Label();
            this.labelNormalHint5 = new System.Windows.Forms.Label();
            this.labelNormalHint4 = new System.Windows.Forms.Label();
            this.labelNormalHint3 = new System.Windows.Forms.Label();
            this.labelNormalHint2 = new System.Windows.Forms.Label();
            this.labelNormalHint1 = new System.Windows.Forms.Label();
            this.labelline2 = new System.Windows.Forms.Label();
            this.panelTotalCompanyCount = new System.Windows.Forms.Panel();
            this.lblTotal2 = new System.Windows.Forms.Label();
            this.labelCompanyNum = new System.Windows.Forms.Label();
            this.lblTotal1 = new System.Windows.Forms.Label();
            this.panelGoldLevel.SuspendLayout();
            this.panelNormalLevel.SuspendLayout();
            this.panelTotalCompanyCount.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGoldLevel
            // 
            this.panelGoldLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGoldLevel.Controls.Add(this.lblHotline);
            this.panelGoldLevel.Controls.Add(this.lblManageer);
            this.panelGoldLevel.Controls.Add(this.lblSpecialService);
            this.panelGoldLevel.Location = new System.Drawing.Point(60, 42);
            this.panelGoldLevel.Name = "panelGoldLevel";
            this.panelGoldLevel.Size = new System.Drawing.Size(449, 176);
            this.panelGoldLevel.TabIndex = 1;
            // 
            // lblHotline
            // 
            this.lblHotline.AutoSize = true;
            this.lblHotline.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHotline.Image = global::BridaLin.BidMaker.UI.Properties.Resources.callPic;
            this.lblHotline.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHotline.Location = new System.Drawing.Point(86, 111);
            this.lblHotline.Name = "lblHotline";
            this.lblHotline.Size = new System.Drawing.Size(208, 16);
            this.lblHotline.TabIndex = 2;
            this.lblHotline.Text = "   咨询热线：400-000-0000";
            // 
            // lblManageer
            // 
            this.lblManageer.AutoSize = true;
            this.lblManageer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblManageer.Image = global::BridaLin.BidMaker.UI.Properties.Resources.servicer;
            this.lblManageer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblManageer.Location = new System.Drawing.Point(86, 72);
            this.lblManageer.Name = "lblManageer";
            this.lblManageer.Size = new System.Drawing.Size(144, 16);
            this.lblManageer.TabIndex = 1;
            this.lblManageer.Text = "   客户经理：李明";
            // 
            // lblSpecialService
            // 
            this.lblSpecialService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpecialService.AutoSize = true;
            this.lblSpecialService.Font = new System.Drawing.Font("幼圆", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpecialService.Location = new System.Drawing.Point(82, 26);
            this.lblSpecialService.Name = "lblSpecialService";
            this.lblSpecialService.Size = new System.Drawing.Size(261, 19);
            this.lblSpecialService.TabIndex = 0;
            this.lblSpecialService.Text = "尊享专人服务，一对一指导";
            // 
            // labelline1
            // 
            this.labelline1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelline1.AutoSize = true;
            this.labelline1.ForeColor = System.Drawing.Color.Blue;
            this.labelline1.Location = new System.Drawing.Point(21, 224);
            this.labelline1.Name = "labelline1";
            this.labelline1.Size = new System.Drawing.Size(545, 12);
            this.labelline1.TabIndex = 2;
            this.labelline1.Text = "__________________________________________________________________________________" +
    "________";
            // 
            // panelNormalLevel
            // 
            this.panelNormalLevel.Controls.Add(this.labelNormalHint6);
            this.panelNormalLevel.Controls.Add(this.labelNormalHint5);
            this.panelNormalLevel.Controls.Add(this.labelNormalHint4);
            this.panelNormalLevel.Controls.Add(this.labelNormalHint3);
            this.panelNormalLevel.Controls.Add(this.labelNormalHint2);
            this.panelNormalLevel.Controls.Add(this.labelNormalHint1);
            this.panelNormalLevel.Location = new System.Drawing.Point(60, 22);
            this.panelNormalLevel.Name = "panelNormalLevel";
            this.panelNormalLevel.Size = new System.Drawing.Size(446, 193);
            this.panelNormalLevel.TabIndex = 3;
            // 
            // labelNormalHint6
            // 
            this.labelNormalHint6.AutoSize = true;
            this.labelNormalHint6.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNormalHint6.Location = new System.Drawing.Point(123, 153);
            this.labelNormalHint6.Name = "labelNormalHint6";
            this.labelNormalHint6.Size = new System.Drawing.Size(116, 16);
            this.labelNormalHint6.TabIndex = 5;
            this.labelNormalHint6.Text = "400-000-0000";
            // 
            // labelNormalHint5
            // 
            this.labelNormalHint5.AutoSize = true;
            this.labelNormalHint5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNormalHint5.Location = new System.Drawing.Point(47, 153);
            this.labelNormalHint5.Name = "labelNormalHint5";
            this.labelNormalHint5.Size = new System.Drawing.Size(88, 16);
            this.labelNormalHint5.TabIndex = 4;
            this.labelNormalHint5.Text = "咨询热线：";
            // 
            // labelNormalHint4
            // 
            this.labelNormalHint4.AutoSize = true;
            this.labelNormalHint4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNormalHint4.Location = new System.Drawing.Point(224, 116);
            this.labelNormalHint4.Name = "labelNormalHint4";
            this.labelNormalHint4.Size = new System.Drawing.Size(120, 16);
            this.labelNormalHint4.TabIndex = 3;
            this.labelNormalHint4.Text = "让您投标无忧！";
            // 
            // labelNormalHint3
            // 
            this.labelNormalHint3.AutoSize = true;
            this.labelNormalHint3.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNormalHint3.Location = new System.Drawing.Point(123, 116);
            this.labelNormalHint3.Name = "labelNormalHint3";
            this.labelNormalHint3.Size = new System.Drawing.Size(110, 16);
            this.labelNormalHint3.TabIndex = 2;
            this.labelNormalHint3.Text = "一对一指导。";
            // 
            // labelNormalHint2
            // 
            this.labelNormalHint2.AutoSize = true;
            this.labelNormalHint2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNormalHint2.Location = new System.Drawing.Point(47, 116);
            this.labelNormalHint2.Name = "labelNormalHint2";
            this.labelNormalHint2.Size = new System.Drawing.Size(88, 16);
            this.labelNormalHint2.TabIndex = 1;
            this.labelNormalHint2.Text = "开通服务，";
            // 
            // labelNormalHint1
            // 
            this.labelNormalHint1.AutoSize = true;
            this.labelNormalHint1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNormalHint1.Location = new System.Drawing.Point(47, 16);
            this.labelNormalHint1.Name = "labelNormalHint1";
            this.labelNormalHint1.Size = new System.Drawing.Size(264, 80);
            this.labelNormalHint1.TabIndex = 0;
            this.labelNormalHint1.Text = "如何下载标书？\r\n\r\n如何操作两阶段项目？\r\n\r\n如何避免投标文件签章，索引错误？\r\n";
            // 
            // labelline2
            // 
            this.labelline2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelline2.AutoSize = true;
            this.labelline2.ForeColor = System.Drawing.Color.Blue;
            this.labelline2.Location = new System.Drawing.Point(-2, 48);
            this.labelline2.Name = "labelline2";
            this.labelline2.Size = new System.Drawing.Size(545, 12);
            this.labelline2.TabIndex = 4;
            this.labelline2.Text = "__________________________________________________________________________________" +
    "________";
            // 
            // panelTotalCompanyCount
            // 
            this.panelTotalCompanyCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTotalCompanyCount.Controls.Add(this.lblTotal2);
            this.panelTotalCompanyCount.Controls.Add(this.labelline2);
            this.panelTotalCompanyCount.Controls.Add(this.labelCompanyNum);
            this.panelTotalCompanyCount.Controls.Add(this.lblTotal1);
            this.panelTotalCompanyCount.Location = new System.Drawing.Point(23, 241);
            this.panelTotalCompanyCount.Name = "panelTotalCompanyCount";
            this.panelTotalCompanyCount.Size = new System.Drawing.Size(543, 64);
            this.panelTotalCompanyCount.TabIndex = 5;
            // 
            // lblTotal2
            // 
            this.lblTotal2.AutoSize = true;
            this.lblTotal2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal2.Location = new System.Drawing.Point(213, 22);
            this.lblTotal2.Name = "lblTotal2";
            this.lblTotal2.Size = new System.Drawing.Size(168, 16);
            this.lblTotal2.TabIndex = 2;
            this.lblTotal2.Text = "家企业用户使用该功能";
            // 
            // labelCompanyNum
            // 
            this.labelCompanyNum.AutoSize = true;
            this.labelCompanyNum.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCompanyNum.ForeColor = System.Drawing.Color.Blue;
            this.labelCompanyNum.Location = new System.Drawing.Point(160, 22);
            this.labelCompanyNum.Name = "labelCompanyNum";
            this.labelCompanyNum.Size = new System.Drawing.Size(0, 16);
            this.labelCompanyNum.TabIndex = 1;
            // 
            // lblTotal1
            // 
            this.lblTotal1.AutoSize = true;
            this.lblTotal1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal1.Location = new System.Drawing.Point(87, 22);
            this.lblTotal1.Name = "lblTotal1";
            this.lblTotal1.Size = new System.Drawing.Size(72, 16);
            this.lblTotal1.TabIndex = 0;
            this.lblTotal1.Text = "目前已有";
            // 
            // ucSpecialService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelTotalCompanyCount);
            this.Controls.Add(this.labelline1);
            this.Controls.Add(this.panelNormalLevel);
            this.Controls.Add(this.panelGoldLevel);
            this.Name = "ucSpecialService";
            this.Size = new System.Drawing.Size(597, 308);
            this.panelGoldLevel.ResumeLayout(false);
            this.panelGoldLevel.PerformLayout();
            this.panelNormalLevel.ResumeLayout(false);
            this.panelNormalLevel.PerformLayout();
            this.panelTotalCompanyCount.ResumeLayout(false);
            this.panelTotalCompanyCount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

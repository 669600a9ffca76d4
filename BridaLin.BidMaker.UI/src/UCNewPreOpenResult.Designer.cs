namespace BridaLin.BidMaker.UI
{
    partial class UCNewPreOpenResult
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
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSave = new BridaLin.Base.Utility.SubmitButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridBidderList = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BidderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UploadDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UpLoadTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DecryptDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblTips = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBidderList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.btnSave);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(831, 36);
            this.panel5.TabIndex = 41;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BridaLin.BidMaker.UI.Properties.Resources.blueLine;
            this.pictureBox1.Location = new System.Drawing.Point(4, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(2, 17);
            this.pictureBox1.TabIndex = 42;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(5, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 20);
            this.label3.TabIndex = 41;
            this.label3.Text = "文件上传最新记录";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BaseColor = System.Drawing.Color.Transparent;
            this.btnSave.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnSave.Location = new System.Drawing.Point(667, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(161, 27);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "资格申请文件开启结果";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panel1.Controls.Add(this.gridBidderList);
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(831, 337);
            this.panel1.TabIndex = 42;
            // 
            // gridBidderList
            // 
            this.gridBidderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBidderList.Location = new System.Drawing.Point(0, 0);
            this.gridBidderList.MainView = this.gridView5;
            this.gridBidderList.Name = "gridBidderList";
            this.gridBidderList.Size = new System.Drawing.Size(831, 337);
            this.gridBidderList.TabIndex = 44;
            this.gridBidderList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            // 
            // gridView5
            // 
            this.gridView5.Appearance.GroupPanel.Font = new System.Drawing.Font("Sakkal Majalla", 9F, System.Drawing.FontStyle.Bold);
            this.gridView5.Appearance.GroupPanel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.gridView5.Appearance.GroupPanel.Options.UseFont = true;
            this.gridView5.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView5.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView5.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView5.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView5.Appearance.Row.Options.UseFont = true;
            this.gridView5.ColumnPanelRowHeight = 33;
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.BidderName,
            this.UploadDescription,
            this.UpLoadTime,
            this.DecryptDescription});
            this.gridView5.GridControl = this.gridBidderList;
            this.gridView5.GroupPanelText = "资格预审文件开启记录表";
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsBehavior.Editable = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            this.gridView5.RowHeight = 30;
            // 
            // BidderName
            // 
            this.BidderName.AppearanceHeader.Options.UseTextOptions = true;
            this.BidderName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BidderName.Caption = "申请人";
            this.BidderName.FieldName = "BidderName";
            this.BidderName.Name = "BidderName";
            this.BidderName.OptionsColumn.AllowEdit = false;
            this.BidderName.OptionsColumn.AllowMove = false;
            this.BidderName.OptionsColumn.AllowShowHide = false;
            this.BidderName.OptionsColumn.ReadOnly = true;
            this.BidderName.Visible = true;
            this.BidderName.VisibleIndex = 0;
            this.BidderName.Width = 336;
            // 
            // UploadDescription
            // 
            this.UploadDescription.AppearanceCell.Options.UseTextOptions = true;
            this.UploadDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.UploadDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.UploadDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.UploadDescription.Caption = "预审申请文件递交情况";
            this.UploadDescription.FieldName = "UploadDescription";
            this.UploadDescription.Name = "UploadDescription";
            this.UploadDescription.OptionsColumn.AllowEdit = false;
            this.UploadDescription.OptionsColumn.AllowMove = false;
            this.UploadDescription.OptionsColumn.ReadOnly = true;
            this.UploadDescription.Visible = true;
            this.UploadDescription.VisibleIndex = 1;
            this.UploadDescription.Width = 187;
            // 
            // UpLoadTime
            // 
            this.UpLoadTime.AppearanceCell.Options.UseTextOptions = true;
            this.UpLoadTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.UpLoadTime.AppearanceHeader.Options.UseTextOptions = true;
            this.UpLoadTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.UpLoadTime.Caption = "申请文件开启时间";
            this.UpLoadTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.UpLoadTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.UpLoadTime.FieldName = "UpLoadTime";
            this.UpLoadTime.Name = "UpLoadTime";
            this.UpLoadTime.OptionsColumn.AllowEdit = false;
            this.UpLoadTime.OptionsColumn.AllowMove = false;
            this.UpLoadTime.OptionsColumn.ReadOnly = true;
            this.UpLoadTime.Visible = true;
            this.UpLoadTime.VisibleIndex = 2;
            this.UpLoadTime.Width = 153;
            // 
            // DecryptDescription
            // 
            this.DecryptDescription.AppearanceCell.Options.UseTextOptions = true;
            this.DecryptDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DecryptDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.DecryptDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DecryptDescription.Caption = "文件解密情况";
            this.DecryptDescription.FieldName = "DecryptDescription";
            this.DecryptDescription.Name = "DecryptDescription";
            this.DecryptDescription.OptionsColumn.AllowEdit = false;
            this.DecryptDescription.OptionsColumn.AllowMove = false;
            this.DecryptDescription.OptionsColumn.ReadOnly = true;
            this.DecryptDescription.Visible = true;
            this.DecryptDescription.VisibleIndex = 3;
            this.DecryptDescription.Width = 117;
            // 
            // lblTips
            // 
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTips.ForeColor = System.Drawing.Color.Blue;
            this.lblTips.Location = new System.Drawing.Point(0, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(831, 337);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "请先解密再能查看结果";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCNewPreOpenResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Name = "UCNewPreOpenResult";
            this.Size = new System.Drawing.Size(831, 373);
            this.Load += new System.EventHandler(this.UCNewPreOpenResult_Load);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBidderList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTips;
        private DevExpress.XtraGrid.GridControl gridBidderList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn BidderName;
        private DevExpress.XtraGrid.Columns.GridColumn UploadDescription;
        private DevExpress.XtraGrid.Columns.GridColumn DecryptDescription;
        private DevExpress.XtraGrid.Columns.GridColumn UpLoadTime;
        private BridaLin.Base.Utility.SubmitButton btnSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}

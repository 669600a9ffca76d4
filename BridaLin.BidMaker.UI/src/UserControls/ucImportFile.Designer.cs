namespace BridaLin.BidMaker.UI.UserControls
{
    partial class ucImportFile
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
            this.pnl_TenderFile_Body = new System.Windows.Forms.Panel();
            this.pb_importFile0 = new System.Windows.Forms.PictureBox();
            this.pb_importFile2 = new System.Windows.Forms.PictureBox();
            this.pb_importFile1 = new System.Windows.Forms.PictureBox();
            this.btn_ImportBidFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcOperName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcImportTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcUploadStaus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcReUpload = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEditReUpload = new RepositoryItemMyHyperLinkEdit();
            this.bgView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEditView = new RepositoryItemMyHyperLinkEdit();
            this.bgcDel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEditDel = new RepositoryItemMyHyperLinkEdit();
            this.pnl_TenderFile_Title = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddAttach = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnReEditFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.lblTile = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.pnl_TenderFile_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditReUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditDel)).BeginInit();
            this.pnl_TenderFile_Title.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_TenderFile_Body
            // 
            this.pnl_TenderFile_Body.BackColor = System.Drawing.Color.Transparent;
            this.pnl_TenderFile_Body.Controls.Add(this.pb_importFile0);
            this.pnl_TenderFile_Body.Controls.Add(this.pb_importFile2);
            this.pnl_TenderFile_Body.Controls.Add(this.pb_importFile1);
            this.pnl_TenderFile_Body.Controls.Add(this.btn_ImportBidFile);
            this.pnl_TenderFile_Body.Controls.Add(this.gridControl1);
            this.pnl_TenderFile_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_TenderFile_Body.Location = new System.Drawing.Point(0, 46);
            this.pnl_TenderFile_Body.Name = "pnl_TenderFile_Body";
            this.pnl_TenderFile_Body.Size = new System.Drawing.Size(875, 168);
            this.pnl_TenderFile_Body.TabIndex = 7;
            // 
            // pb_importFile0
            // 
            this.pb_importFile0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_importFile0.BackColor = System.Drawing.Color.Transparent;
            this.pb_importFile0.Image = global::BridaLin.BidMaker.UI.Properties.Resources.导入投标文件;
            this.pb_importFile0.Location = new System.Drawing.Point(404, 28);
            this.pb_importFile0.Name = "pb_importFile0";
            this.pb_importFile0.Size = new System.Drawing.Size(79, 73);
            this.pb_importFile0.TabIndex = 17;
            this.pb_importFile0.TabStop = false;
            // 
            // pb_importFile2
            // 
            this.pb_importFile2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_importFile2.BackColor = System.Drawing.Color.Transparent;
            this.pb_importFile2.Image = global::BridaLin.BidMaker.UI.Properties.Resources.导入投标文件;
            this.pb_importFile2.Location = new System.Drawing.Point(404, 28);
            this.pb_importFile2.Name = "pb_importFile2";
            this.pb_importFile2.Size = new System.Drawing.Size(79, 73);
            this.pb_importFile2.TabIndex = 17;
            this.pb_importFile2.TabStop = false;
            // 
            // pb_importFile1
            // 
            this.pb_importFile1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_importFile1.BackColor = System.Drawing.Color.Transparent;
            this.pb_importFile1.Image = global::BridaLin.BidMaker.UI.Properties.Resources.导入投标文件;
            this.pb_importFile1.Location = new System.Drawing.Point(404, 28);
            this.pb_importFile1.Name = "pb_importFile1";
            this.pb_importFile1.Size = new System.Drawing.Size(79, 73);
            this.pb_importFile1.TabIndex = 16;
            this.pb_importFile1.TabStop = false;
            // 
            // btn_ImportBidFile
            // 
            this.btn_ImportBidFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ImportBidFile.BaseColor = System.Drawing.Color.Transparent;
            this.btn_ImportBidFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ImportBidFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btn_ImportBidFile.Location = new System.Drawing.Point(366, 107);
            this.btn_ImportBidFile.Name = "btn_ImportBidFile";
            this.btn_ImportBidFile.Size = new System.Drawing.Size(130, 28);
            this.btn_ImportBidFile.TabIndex = 10;
            this.btn_ImportBidFile.Text = "导入一阶段投标文件";
            this.btn_ImportBidFile.UseVisualStyleBackColor = true;
            this.btn_ImportBidFile.Click += new System.EventHandler(this.btn_ImportBidFile_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEditView,
            this.repositoryItemHyperLinkEditDel,
            this.repositoryItemHyperLinkEditReUpload});
            this.gridControl1.Size = new System.Drawing.Size(875, 168);
            this.gridControl1.TabIndex = 15;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            this.gridControl1.Visible = false;
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Appearance.VertLine.BackColor = System.Drawing.Color.White;
            this.bandedGridView1.Appearance.VertLine.Options.UseBackColor = true;
            this.bandedGridView1.BandPanelRowHeight = 30;
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand7,
            this.gridBand4,
            this.gridBand5,
            this.gridBand1,
            this.gridBand2});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bgName,
            this.bgcOperName,
            this.bgcImportTime,
            this.bgcUploadStaus,
            this.bgcReUpload,
            this.bgView,
            this.bgcDel});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.GroupRowHeight = 30;
            this.bandedGridView1.IndicatorWidth = 30;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.RowHeight = 30;
            this.bandedGridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.bandedGridView1_CustomDrawRowIndicator);
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridBand7.AppearanceHeader.Options.UseFont = true;
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "名称";
            this.gridBand7.Columns.Add(this.bgName);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 0;
            this.gridBand7.Width = 187;
            // 
            // bgName
            // 
            this.bgName.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgName.AppearanceCell.Options.UseFont = true;
            this.bgName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgName.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bgName.AppearanceHeader.Options.UseFont = true;
            this.bgName.AppearanceHeader.Options.UseTextOptions = true;
            this.bgName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgName.Caption = "名称";
            this.bgName.FieldName = "FileName";
            this.bgName.Name = "bgName";
            this.bgName.OptionsColumn.AllowEdit = false;
            this.bgName.Visible = true;
            this.bgName.Width = 187;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridBand4.AppearanceHeader.Options.UseFont = true;
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "操作人";
            this.gridBand4.Columns.Add(this.bgcOperName);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 1;
            this.gridBand4.Width = 131;
            // 
            // bgcOperName
            // 
            this.bgcOperName.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcOperName.AppearanceCell.Options.UseFont = true;
            this.bgcOperName.AppearanceCell.Options.UseTextOptions = true;
            this.bgcOperName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcOperName.Caption = "操作人";
            this.bgcOperName.FieldName = "Operator";
            this.bgcOperName.Name = "bgcOperName";
            this.bgcOperName.OptionsColumn.AllowEdit = false;
            this.bgcOperName.Visible = true;
            this.bgcOperName.Width = 131;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridBand5.AppearanceHeader.Options.UseFont = true;
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "导入时间";
            this.gridBand5.Columns.Add(this.bgcImportTime);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 2;
            this.gridBand5.Width = 121;
            // 
            // bgcImportTime
            // 
            this.bgcImportTime.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcImportTime.AppearanceCell.Options.UseFont = true;
            this.bgcImportTime.AppearanceCell.Options.UseTextOptions = true;
            this.bgcImportTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcImportTime.Caption = "导入时间";
            this.bgcImportTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.bgcImportTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bgcImportTime.FieldName = "ImportTime";
            this.bgcImportTime.Name = "bgcImportTime";
            this.bgcImportTime.OptionsColumn.AllowEdit = false;
            this.bgcImportTime.Visible = true;
            this.bgcImportTime.Width = 121;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridBand1.AppearanceHeader.Options.UseFont = true;
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "文件状态";
            this.gridBand1.Columns.Add(this.bgcUploadStaus);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Visible = false;
            this.gridBand1.VisibleIndex = -1;
            this.gridBand1.Width = 114;
            // 
            // bgcUploadStaus
            // 
            this.bgcUploadStaus.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcUploadStaus.AppearanceCell.Options.UseFont = true;
            this.bgcUploadStaus.AppearanceCell.Options.UseTextOptions = true;
            this.bgcUploadStaus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcUploadStaus.Caption = "文件状态";
            this.bgcUploadStaus.FieldName = "UploadStatus";
            this.bgcUploadStaus.Name = "bgcUploadStaus";
            this.bgcUploadStaus.Width = 114;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gridBand2.AppearanceHeader.Options.UseFont = true;
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "操作";
            this.gridBand2.Columns.Add(this.bgcReUpload);
            this.gridBand2.Columns.Add(this.bgView);
            this.gridBand2.Columns.Add(this.bgcDel);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 3;
            this.gridBand2.Width = 161;
            // 
            // bgcReUpload
            // 
            this.bgcReUpload.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcReUpload.AppearanceCell.Options.UseFont = true;
            this.bgcReUpload.AppearanceCell.Options.UseTextOptions = true;
            this.bgcReUpload.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcReUpload.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcReUpload.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcReUpload.Caption = "重新上传";
            this.bgcReUpload.ColumnEdit = this.repositoryItemHyperLinkEditReUpload;
            this.bgcReUpload.Name = "bgcReUpload";
            this.bgcReUpload.Visible = true;
            this.bgcReUpload.Width = 57;
            // 
            // repositoryItemHyperLinkEditReUpload
            // 
            this.repositoryItemHyperLinkEditReUpload.AutoHeight = false;
            this.repositoryItemHyperLinkEditReUpload.Caption = "重新上传";
            this.repositoryItemHyperLinkEditReUpload.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.repositoryItemHyperLinkEditReUpload.Name = "repositoryItemHyperLinkEditReUpload";
            this.repositoryItemHyperLinkEditReUpload.NullText = "重新上传";
            // 
            // bgView
            // 
            this.bgView.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgView.AppearanceCell.Options.UseFont = true;
            this.bgView.AppearanceCell.Options.UseTextOptions = true;
            this.bgView.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgView.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bgView.AppearanceHeader.Options.UseFont = true;
            this.bgView.AppearanceHeader.Options.UseTextOptions = true;
            this.bgView.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgView.Caption = "预览";
            this.bgView.ColumnEdit = this.repositoryItemHyperLinkEditView;
            this.bgView.Name = "bgView";
            this.bgView.Visible = true;
            this.bgView.Width = 52;
            // 
            // repositoryItemHyperLinkEditView
            // 
            this.repositoryItemHyperLinkEditView.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemHyperLinkEditView.Appearance.Options.UseFont = true;
            this.repositoryItemHyperLinkEditView.Appearance.Options.UseTextOptions = true;
            this.repositoryItemHyperLinkEditView.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemHyperLinkEditView.AutoHeight = false;
            this.repositoryItemHyperLinkEditView.Caption = "预览";
            this.repositoryItemHyperLinkEditView.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.repositoryItemHyperLinkEditView.Name = "repositoryItemHyperLinkEditView";
            this.repositoryItemHyperLinkEditView.NullText = "预览";
            // 
            // bgcDel
            // 
            this.bgcDel.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcDel.AppearanceCell.Options.UseFont = true;
            this.bgcDel.AppearanceCell.Options.UseTextOptions = true;
            this.bgcDel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcDel.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcDel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcDel.Caption = "删除";
            this.bgcDel.ColumnEdit = this.repositoryItemHyperLinkEditDel;
            this.bgcDel.Name = "bgcDel";
            this.bgcDel.Visible = true;
            this.bgcDel.Width = 52;
            // 
            // repositoryItemHyperLinkEditDel
            // 
            this.repositoryItemHyperLinkEditDel.AutoHeight = false;
            this.repositoryItemHyperLinkEditDel.Caption = "删除";
            this.repositoryItemHyperLinkEditDel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.repositoryItemHyperLinkEditDel.Name = "repositoryItemHyperLinkEditDel";
            this.repositoryItemHyperLinkEditDel.NullText = "删除";
            // 
            // pnl_TenderFile_Title
            // 
            this.pnl_TenderFile_Title.BackColor = System.Drawing.Color.Transparent;
            this.pnl_TenderFile_Title.Controls.Add(this.flowLayoutPanel1);
            this.pnl_TenderFile_Title.Controls.Add(this.lblTile);
            this.pnl_TenderFile_Title.Controls.Add(this.label3);
            this.pnl_TenderFile_Title.Controls.Add(this.lblUser);
            this.pnl_TenderFile_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TenderFile_Title.Location = new System.Drawing.Point(0, 0);
            this.pnl_TenderFile_Title.Name = "pnl_TenderFile_Title";
            this.pnl_TenderFile_Title.Size = new System.Drawing.Size(875, 46);
            this.pnl_TenderFile_Title.TabIndex = 6;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnAddAttach);
            this.flowLayoutPanel1.Controls.Add(this.btnReEditFile);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(563, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(294, 37);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // btnAddAttach
            // 
            this.btnAddAttach.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddAttach.BaseColor = System.Drawing.Color.Transparent;
            this.btnAddAttach.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddAttach.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnAddAttach.Location = new System.Drawing.Point(191, 3);
            this.btnAddAttach.Name = "btnAddAttach";
            this.btnAddAttach.Size = new System.Drawing.Size(100, 28);
            this.btnAddAttach.TabIndex = 9;
            this.btnAddAttach.Text = "+导入附件";
            this.btnAddAttach.UseVisualStyleBackColor = true;
            this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
            // 
            // btnReEditFile
            // 
            this.btnReEditFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReEditFile.BaseColor = System.Drawing.Color.Transparent;
            this.btnReEditFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReEditFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnReEditFile.Location = new System.Drawing.Point(59, 3);
            this.btnReEditFile.Name = "btnReEditFile";
            this.btnReEditFile.Size = new System.Drawing.Size(126, 28);
            this.btnReEditFile.TabIndex = 11;
            this.btnReEditFile.Text = "重新编制投标文件";
            this.btnReEditFile.UseVisualStyleBackColor = true;
            this.btnReEditFile.Click += new System.EventHandler(this.btnReEditFile_Click);
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTile.Location = new System.Drawing.Point(40, 13);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(275, 21);
            this.lblTile.TabIndex = 6;
            this.lblTile.Text = "导入投标文件(建议导入PDF格式文件)";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(0, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(875, 2);
            this.label3.TabIndex = 5;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.lblUser.Location = new System.Drawing.Point(24, 13);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(20, 21);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "▍";
            // 
            // ucImportFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_TenderFile_Body);
            this.Controls.Add(this.pnl_TenderFile_Title);
            this.Name = "ucImportFile";
            this.Size = new System.Drawing.Size(875, 214);
            this.Load += new System.EventHandler(this.ucImportFile_Load);
            this.pnl_TenderFile_Body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditReUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditDel)).EndInit();
            this.pnl_TenderFile_Title.ResumeLayout(false);
            this.pnl_TenderFile_Title.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_TenderFile_Body;
        private BridaLin.Base.Utility.RoundBorderButton btn_ImportBidFile;
        private System.Windows.Forms.Panel pnl_TenderFile_Title;
        private BridaLin.Base.Utility.RoundBorderButton btnAddAttach;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblUser;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcOperName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcImportTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcUploadStaus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcReUpload;
        private RepositoryItemMyHyperLinkEdit repositoryItemHyperLinkEditReUpload;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgView;
        private RepositoryItemMyHyperLinkEdit repositoryItemHyperLinkEditView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcDel;
        private RepositoryItemMyHyperLinkEdit repositoryItemHyperLinkEditDel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BridaLin.Base.Utility.RoundBorderButton btnReEditFile;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private System.Windows.Forms.PictureBox pb_importFile1;
        private System.Windows.Forms.PictureBox pb_importFile2;
        private System.Windows.Forms.PictureBox pb_importFile0;
    }
}

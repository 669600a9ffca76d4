namespace BridaLin.BidMaker.UI
{
    partial class ucUploadFile
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTip = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnUpload = new BridaLin.Base.Utility.SubmitButton();
            this.btt_ViewBidFile = new BridaLin.Base.Utility.ImageButton();
            this.roundBorderButton1 = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnSaveToLocal = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnPrintFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnGotoOpenBid = new BridaLin.Base.Utility.GoNextButton();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcFileName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcSubmit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcRollback = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnRevert = new BridaLin.BidMaker.UI.RepositoryItemMyHyperLinkEdit();
            this.lblNodataTip = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.plFileHistry = new System.Windows.Forms.Panel();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.plNotice = new System.Windows.Forms.Panel();
            this.gdcNoticeList = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.公告标题 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNoticeName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCheck = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnCheck = new BridaLin.BidMaker.UI.RepositoryItemMyHyperLinkEdit();
            this.colDelete = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnDelete = new BridaLin.BidMaker.UI.RepositoryItemMyHyperLinkEdit();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.imageButton1 = new BridaLin.Base.Utility.ImageButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTip.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlUpload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.plFileHistry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).BeginInit();
            this.panel5.SuspendLayout();
            this.plNotice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcNoticeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTip
            // 
            this.pnlTip.Controls.Add(this.lblTip);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(900, 36);
            this.pnlTip.TabIndex = 0;
            // 
            // lblTip
            // 
            this.lblTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(255, 104, 3);
            this.lblTip.Location = new System.Drawing.Point(0, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblTip.Size = new System.Drawing.Size(900, 36);
            this.lblTip.TabIndex = 0;
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnGotoOpenBid);
            this.panel4.Controls.Add(this.btnPrintFile);
            this.panel4.Controls.Add(this.btnSaveToLocal);
            this.panel4.Controls.Add(this.roundBorderButton1);
            this.panel4.Controls.Add(this.btt_ViewBidFile);
            this.panel4.Controls.Add(this.btnUpload);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 36);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(900, 44);
            this.panel4.TabIndex = 1;
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(20, 8);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(100, 28);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "上传";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btt_ViewBidFile
            // 
            this.btt_ViewBidFile.ForeColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btt_ViewBidFile.Location = new System.Drawing.Point(130, 8);
            this.btt_ViewBidFile.Name = "btt_ViewBidFile";
            this.btt_ViewBidFile.Size = new System.Drawing.Size(150, 28);
            this.btt_ViewBidFile.TabIndex = 1;
            this.btt_ViewBidFile.Text = "查看投标文件";
            this.btt_ViewBidFile.Visible = false;
            this.btt_ViewBidFile.Click += new System.EventHandler(this.btt_ViewBidFile_Click);
            // 
            // roundBorderButton1
            // 
            this.roundBorderButton1.Location = new System.Drawing.Point(290, 8);
            this.roundBorderButton1.Name = "roundBorderButton1";
            this.roundBorderButton1.Size = new System.Drawing.Size(100, 28);
            this.roundBorderButton1.TabIndex = 2;
            this.roundBorderButton1.Text = "回执单";
            this.roundBorderButton1.Click += new System.EventHandler(this.roundBorderButton1_Click);
            // 
            // btnSaveToLocal
            // 
            this.btnSaveToLocal.Location = new System.Drawing.Point(400, 8);
            this.btnSaveToLocal.Name = "btnSaveToLocal";
            this.btnSaveToLocal.Size = new System.Drawing.Size(100, 28);
            this.btnSaveToLocal.TabIndex = 3;
            this.btnSaveToLocal.Text = "保存本地";
            this.btnSaveToLocal.Click += new System.EventHandler(this.btnSaveToLocal_Click);
            // 
            // btnPrintFile
            // 
            this.btnPrintFile.Location = new System.Drawing.Point(510, 8);
            this.btnPrintFile.Name = "btnPrintFile";
            this.btnPrintFile.Size = new System.Drawing.Size(110, 28);
            this.btnPrintFile.TabIndex = 4;
            this.btnPrintFile.Text = "导出打印文件";
            this.btnPrintFile.Click += new System.EventHandler(this.btnPrintFile_Click);
            // 
            // btnGotoOpenBid
            // 
            this.btnGotoOpenBid.Location = new System.Drawing.Point(630, 8);
            this.btnGotoOpenBid.Name = "btnGotoOpenBid";
            this.btnGotoOpenBid.Size = new System.Drawing.Size(100, 28);
            this.btnGotoOpenBid.TabIndex = 5;
            this.btnGotoOpenBid.Text = "去开标";
            this.btnGotoOpenBid.Click += new System.EventHandler(this.btnGotoOpenBid_Click);
            // 
            // pnlUpload
            // 
            this.pnlUpload.Controls.Add(this.gridControl1);
            this.pnlUpload.Controls.Add(this.lblNodataTip);
            this.pnlUpload.Controls.Add(this.panel1);
            this.pnlUpload.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUpload.Location = new System.Drawing.Point(0, 80);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Size = new System.Drawing.Size(900, 150);
            this.pnlUpload.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 30);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(900, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "递交记录";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNodataTip
            // 
            this.lblNodataTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNodataTip.Location = new System.Drawing.Point(0, 30);
            this.lblNodataTip.Name = "lblNodataTip";
            this.lblNodataTip.Size = new System.Drawing.Size(880, 30);
            this.lblNodataTip.TabIndex = 1;
            this.lblNodataTip.Text = "暂无递交记录";
            this.lblNodataTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 60);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnRevert});
            this.gridControl1.Size = new System.Drawing.Size(900, 90);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gcFileName,
            this.gcSubmit,
            this.bandedGridColumn1,
            this.gcRollback});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.grView_CustomDrawRowIndicator);
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "文件编号";
            this.gridBand1.Columns.Add(this.gcFileName);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 300;
            // 
            // gcFileName
            // 
            this.gcFileName.Caption = "文件编号";
            this.gcFileName.FieldName = "AttID";
            this.gcFileName.Name = "gcFileName";
            this.gcFileName.OptionsColumn.AllowEdit = false;
            this.gcFileName.Visible = true;
            this.gcFileName.Width = 300;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "递交时间";
            this.gridBand2.Columns.Add(this.gcSubmit);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 180;
            // 
            // gcSubmit
            // 
            this.gcSubmit.Caption = "递交时间";
            this.gcSubmit.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gcSubmit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcSubmit.FieldName = "UploadTime";
            this.gcSubmit.Name = "gcSubmit";
            this.gcSubmit.OptionsColumn.AllowEdit = false;
            this.gcSubmit.Visible = true;
            this.gcSubmit.Width = 180;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "状态";
            this.gridBand3.Columns.Add(this.bandedGridColumn1);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 220;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "状态";
            this.bandedGridColumn1.FieldName = "IsSubmitDescription";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 220;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "操作";
            this.gridBand4.Columns.Add(this.gcRollback);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 100;
            // 
            // gcRollback
            // 
            this.gcRollback.Caption = "撤回";
            this.gcRollback.ColumnEdit = this.btnRevert;
            this.gcRollback.Name = "gcRollback";
            this.gcRollback.Visible = true;
            this.gcRollback.Width = 100;
            // 
            // btnRevert
            // 
            this.btnRevert.Caption = "撤回";
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.NullText = "撤回";
            this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
            // 
            // plFileHistry
            // 
            this.plFileHistry.Controls.Add(this.gridControl2);
            this.plFileHistry.Controls.Add(this.panel5);
            this.plFileHistry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plFileHistry.Location = new System.Drawing.Point(0, 230);
            this.plFileHistry.Name = "plFileHistry";
            this.plFileHistry.Size = new System.Drawing.Size(900, 170);
            this.plFileHistry.TabIndex = 3;
            this.plFileHistry.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(900, 30);
            this.panel5.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(900, 30);
            this.label2.TabIndex = 0;
            this.label2.Text = "撤回记录";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridControl2
            // 
            this.gridControl2.Location = new System.Drawing.Point(0, 30);
            this.gridControl2.MainView = this.bandedGridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(720, 120);
            this.gridControl2.TabIndex = 1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView2});
            // 
            // bandedGridView2
            // 
            this.bandedGridView2.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand5,
            this.gridBand6,
            this.gridBand7});
            this.bandedGridView2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4});
            this.bandedGridView2.GridControl = this.gridControl2;
            this.bandedGridView2.Name = "bandedGridView2";
            this.bandedGridView2.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView2.OptionsView.ShowGroupPanel = false;
            this.bandedGridView2.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.grView_CustomDrawRowIndicator);
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "文件编号";
            this.gridBand5.Columns.Add(this.bandedGridColumn2);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 300;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "文件编号";
            this.bandedGridColumn2.FieldName = "AttID";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 300;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "撤回时间";
            this.gridBand6.Columns.Add(this.bandedGridColumn3);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Width = 180;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "撤回时间";
            this.bandedGridColumn3.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.bandedGridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumn3.FieldName = "UploadTime";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 180;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "状态";
            this.gridBand7.Columns.Add(this.bandedGridColumn4);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Width = 220;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "状态";
            this.bandedGridColumn4.FieldName = "IsSubmitDescription";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn4.Visible = true;
            this.bandedGridColumn4.Width = 220;
            // 
            // plNotice
            // 
            this.plNotice.Controls.Add(this.gdcNoticeList);
            this.plNotice.Controls.Add(this.panel7);
            this.plNotice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plNotice.Location = new System.Drawing.Point(0, 400);
            this.plNotice.Name = "plNotice";
            this.plNotice.Size = new System.Drawing.Size(900, 150);
            this.plNotice.TabIndex = 4;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.imageButton1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(900, 30);
            this.panel7.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(820, 30);
            this.label3.TabIndex = 0;
            this.label3.Text = "项目公告";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageButton1
            // 
            this.imageButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.imageButton1.ForeColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.imageButton1.Location = new System.Drawing.Point(820, 0);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(80, 30);
            this.imageButton1.TabIndex = 1;
            this.imageButton1.Text = "换一批";
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // gdcNoticeList
            // 
            this.gdcNoticeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcNoticeList.Location = new System.Drawing.Point(0, 30);
            this.gdcNoticeList.MainView = this.gridView1;
            this.gdcNoticeList.Name = "gdcNoticeList";
            this.gdcNoticeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnCheck,
            this.btnDelete});
            this.gdcNoticeList.Size = new System.Drawing.Size(900, 120);
            this.gdcNoticeList.TabIndex = 1;
            this.gdcNoticeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.公告标题,
            this.gridBand9});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colNoticeName,
            this.colCheck,
            this.colDelete});
            this.gridView1.GridControl = this.gdcNoticeList;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // 公告标题
            // 
            this.公告标题.Caption = "公告标题";
            this.公告标题.Columns.Add(this.colNoticeName);
            this.公告标题.Name = "公告标题";
            this.公告标题.Width = 700;
            // 
            // colNoticeName
            // 
            this.colNoticeName.Caption = "公告标题";
            this.colNoticeName.FieldName = "id";
            this.colNoticeName.Name = "colNoticeName";
            this.colNoticeName.OptionsColumn.AllowEdit = false;
            this.colNoticeName.Visible = true;
            this.colNoticeName.Width = 700;
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "操作";
            this.gridBand9.Columns.Add(this.colCheck);
            this.gridBand9.Columns.Add(this.colDelete);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Width = 200;
            // 
            // colCheck
            // 
            this.colCheck.Caption = "查看";
            this.colCheck.ColumnEdit = this.btnCheck;
            this.colCheck.Name = "colCheck";
            this.colCheck.Visible = true;
            this.colCheck.Width = 100;
            // 
            // btnCheck
            // 
            this.btnCheck.Caption = "查看";
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.NullText = "查看";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // colDelete
            // 
            this.colDelete.Caption = "删除";
            this.colDelete.ColumnEdit = this.btnDelete;
            this.colDelete.Name = "colDelete";
            this.colDelete.Visible = true;
            this.colDelete.Width = 100;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "删除";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NullText = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ucUploadFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.plFileHistry);
            this.Controls.Add(this.plNotice);
            this.Controls.Add(this.pnlUpload);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.pnlTip);
            this.Name = "ucUploadFile";
            this.Size = new System.Drawing.Size(900, 550);
            this.Load += new System.EventHandler(this.ucUploadFile_Load);
            this.pnlTip.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlUpload.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.plFileHistry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.plNotice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcNoticeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

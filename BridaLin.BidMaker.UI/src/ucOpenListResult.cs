/*
 * Shows a bid section's opening list as an editable two-column grid and writes each edit straight
 * back to disk. Init reads the item list from OpenList.xml and any saved answers from
 * OpenListResult.xml in one directory. It builds a DataTable with one row per item and passes it
 * to CreateGridControl, which rebuilds the banded view on the shared grid control and binds the
 * table. A CellValueChanged handler on that view re-reads OpenListResult.xml from the directory
 * held in OpenListDir at the moment of the edit, updates or adds the edited field's entry, and
 * saves the whole list. The list's quote unit is copied to both the unit label and the current bid
 * section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.Word.Utility;
using BridaLin.Model.Word;
using BridaLin.ViewModel;
using System.IO;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// The constructor only picks a default directory and leaves the grid panel empty. Each Init
    /// call replaces the grid contents with those of the directory it is given.
    /// </summary>
    public class ucOpenListResult : UserControl
    {
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// The save handler reads this field when an edit happens, not when the grid is built, so
        /// once Init switches directories, later edits are written to the new directory.
        /// </summary>
        private string OpenListDir = string.Empty;
        /// <summary>
        /// One grid control serves for the life of this control. CreateGridControl swaps its view
        /// and data source instead of creating a new grid.
        /// </summary>
        DevExpress.XtraGrid.GridControl gridc = new DevExpress.XtraGrid.GridControl();
        /// <summary>
        /// A fresh view replaces this one on every CreateGridControl call, and Init's CloseEditor
        /// acts on whichever view is current at that moment.
        /// </summary>
        DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
        private System.ComponentModel.IContainer components = null;

        public ucOpenListResult()
        {
            InitializeComponent();
            // The directory depends on the section type: BusinessSection for a business bid,
            // otherwise OneStageSection. Init replaces it with the path it is given.
            string openListDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID
               , "BidFiles");
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == (int)BidSectionTypeEnum.Business)
                {//商务标
                    OpenListDir = Path.Combine(openListDir, "BusinessSection");

                }
                else
                {//一标段（商务+技术）
                    OpenListDir = Path.Combine(openListDir, "OneStageSection");
                }
        }


        /// <summary>
        /// OpenListResult.xml is optional. When OpenList.xml is missing, the panel stays empty, and
        /// the unit label and the section unit keep their previous values.
        /// </summary>
        public void Init(string openListDir)
        {
            // Commits any open cell edit before OpenListDir changes, so the CellValueChanged
            // handler saves that edit under the old directory.
            gridView.CloseEditor();
            OpenListDir = openListDir;
            // The grid control is one reused instance, so it is removed here and added again once
            // the new table is built.
            this.pnlMain.Controls.Clear();
            List<OpenListResultVM> lstModel = new List<OpenListResultVM>();
            string bidItemPath = Path.Combine(openListDir, "OpenList.xml");
            string bidResultPath = Path.Combine(openListDir, "OpenListResult.xml");
            // Without OpenList.xml the panel is left empty and saved answers are ignored.
            if (File.Exists(bidItemPath))
            {
                if (File.Exists(bidResultPath))
                {
                    lstModel = XMLHelp.LoadFromXml<List<OpenListResultVM>>(bidResultPath);
                }
                OpeningList openingList = XMLHelp.LoadFromXml<OpeningList>(bidItemPath);


                // The unit falls back to 元 whenever OpenList.xml exists, before the null check, so
                // a list without QuoteUnit does not inherit an earlier section's unit.
                GlobalVariableEx.CurrentBidsection.Unit = "元";
                this.lblUnit.Text = "元";
                if (openingList == null)
                    return;

                // A non-empty QuoteUnit overrides the default for both the label and the section,
                // so the two always agree after Init.
                if (!string.IsNullOrEmpty(openingList.QuoteUnit))
                {
                    GlobalVariableEx.CurrentBidsection.Unit = openingList.QuoteUnit;
                    this.lblUnit.Text = openingList.QuoteUnit;
                }
                // All three columns keep DataColumn's default string type, so values travel as
                // text. FieldID is built here even though it is not displayed, because the save
                // handler needs it.
                DataTable dt = new DataTable();
                DataColumn col = new DataColumn();
                col.ColumnName = "FieldID";
                col.Caption = "字段序号";
                dt.Columns.Add(col);
                col = new DataColumn();
                col.ColumnName = "FieldName";
                col.Caption = "开标数据项";
                dt.Columns.Add(col);
                col = new DataColumn();
                col.ColumnName = "Values";
                col.Caption = "内容/值";
                dt.Columns.Add(col);
                // Rows are added in BidItems order, so grid row n, numbered n+1, is BidItems[n].
                // For example, an item with FieldID 3 and FieldName Total, plus a saved entry with
                // FieldID Total and Value 100, gives the row 3, Total, 100.
                foreach (var item in openingList.BidItems)
                {
                    string strValue = string.Empty;
                    // Saved entries keep the field name in FieldID and the field id in
                    // RealFieldID, so this match is by name. An item with no saved answer shows an
                    // empty cell.
                    OpenListResultVM savedResult = lstModel.Where(r => r.FieldID == item.FieldName).FirstOrDefault();
                    if (savedResult == null)
                    {
                        strValue = string.Empty;
                    }
                    else
                    {
                        strValue = savedResult.Value;
                    }

                    DataRow dr = dt.NewRow();
                    dr["FieldID"] = item.FieldID;
                    dr["FieldName"] = item.FieldName;
                    dr["Values"] = strValue;
                    dt.Rows.Add(dr);
                }
                // CreateGridControl returns gridc itself, so the same control instance is added
                // back to the panel that was just cleared.
                DevExpress.XtraGrid.GridControl childGrid = CreateGridControl(dt);
                childGrid.Dock = DockStyle.Fill;
                this.pnlMain.Controls.Add(childGrid);


            }
        }

        /// <summary>
        /// Returns null for a null table. Otherwise it rebuilds the view on gridc and binds dt,
        /// which must have FieldID, FieldName and Values columns because the save handler reads
        /// them by name.
        /// </summary>
        private DevExpress.XtraGrid.GridControl CreateGridControl(DataTable dt)
        {
            if (dt == null)
                return null;
            // Removing the previous view first leaves only the new view, with its own handlers, in
            // the grid's view collection.
            gridc.ViewCollection.Remove(gridView);
            gridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            // This clone only defines which columns are built. FieldID is removed from it so it is
            // not shown, but it stays in dt so the save handler can read it.
            DataTable shownColumns = dt.Clone();
            // Each edit rewrites OpenListResult.xml at once. Apart from the bound table, nothing
            // is held in memory between edits.
            gridView.CellValueChanged += (obj, e) =>
            {
                List<OpenListResultVM> lstModel = new List<OpenListResultVM>();
                int rowIndex = e.RowHandle;
                DataTable dtSource = gridc.DataSource as DataTable;
                if (dtSource == null)
                    return;
                string OpenListResultPath = Path.Combine(OpenListDir, "OpenListResult.xml");
                string OpenListPath = Path.Combine(OpenListDir, "OpenList.xml");
                // Edits are saved only while OpenList.xml still exists in the current directory.
                if (!File.Exists(OpenListPath))
                    return;

                OpeningList openingList = XMLHelp.LoadFromXml<OpeningList>(OpenListPath);



                // RowHandle is used directly as a DataTable row index. This only holds while the
                // view shows rows in table order, with no sorting or filtering.
                DataRow dr = dtSource.Rows[rowIndex];
                // All three values come from the bound row. For example, an edit at row handle 2
                // saves dt.Rows[2], with its FieldID stored as RealFieldID and its FieldName
                // stored as FieldID.
                string FieldID = dr["FieldID"].ToString();
                string FieldName = dr["FieldName"].ToString();
                string strValue = dr["Values"].ToString();
                if (File.Exists(OpenListResultPath))
                {
                    List<OpenListResultVM> lst = XMLHelp.LoadFromXml<List<OpenListResultVM>>(OpenListResultPath);
                    // Here the match is by RealFieldID, the field id, so an edit replaces that
                    // field's saved answer instead of adding a duplicate.
                    OpenListResultVM model = lst.Where(item => item.RealFieldID == FieldID).FirstOrDefault();
                    if(model==null)
                    {
                        OpenListResultVM newResult = new OpenListResultVM();
                        newResult.FieldID = FieldName;
                        newResult.Value = strValue;
                        newResult.RealFieldID = FieldID;
                        lst.Add(newResult);
                    }
                    else
                    {
                        model.Value = strValue;
                    }
                    // Every entry gets the current company id on each save, so the file always
                    // ends up with a single bidder.
                    lst.ForEach(openitem =>
                    {
                        openitem.BidderID =GlobalVariableEx.CurrentUser.Companyid;

                    });
                    // The whole list is written back, so entries for fields other than the edited
                    // one are kept as they were loaded.
                    XMLHelp.SaveToXML(OpenListResultPath, lst);
                }
                else
                {
                    // When no result file exists yet, the new file holds only the edited field.
                    OpenListResultVM newResult = new OpenListResultVM();
                    newResult.FieldID = FieldName;
                    newResult.Value = strValue;
                    newResult.RealFieldID = FieldID;
                    newResult.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                    lstModel.Add(newResult);
                    XMLHelp.SaveToXML(OpenListResultPath, lstModel);
                }
            };
            gridView.CustomDrawRowIndicator += (obj, e) =>
            {
                if (e.Info.IsRowIndicator)
                {
                    // RowHandle is zero-based, so handle 0 is numbered "1".
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(); 
                }
            };
            // Column headers are hidden, so the band captions below act as the headers.
            gridView.OptionsView.ShowColumnHeaders = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

            gridc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridView});
            gridView.OptionsView.AllowCellMerge = true;
            gridView.OptionsBehavior.Editable = true;

            gridView.Appearance.Row.Options.UseTextOptions = true;
            gridView.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            gridView.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gridView.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            gridView.OptionsView.RowAutoHeight = true;
            gridView.Appearance.BandPanel.BackColor = Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;

            gridView.RowHeight = 30;
            // A 40-pixel indicator column leaves room for the row numbers that the indicator
            // handler draws.
            gridView.IndicatorWidth = 40;
            gridView.Appearance.BandPanel.Font = new Font("微软雅黑", 10.5f);
            if(shownColumns.Columns.Contains("FieldID"))
                shownColumns.Columns.Remove("FieldID");
            // Bound columns.
            foreach (DataColumn column in shownColumns.Columns)
            {
                DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
                col.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
                col.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
                col.AppearanceCell.Options.UseFont = true;
                col.AppearanceCell.Options.UseForeColor = true;
                col.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
                col.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
                col.AppearanceHeader.Options.UseFont = true;
                col.AppearanceHeader.Options.UseForeColor = true;
                col.FieldName = column.ColumnName;
                col.Caption = column.Caption;

                col.Visible = true;
                col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                // A memo editor lets a cell hold multi-line text, and RowAutoHeight, set on the
                // view, lets rows grow to fit it.
                col.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                col.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                col.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                if (column.ColumnName == "FieldName")
                {
                    // Only Values can be edited. FieldName is a label the bidder cannot change.
                    col.OptionsColumn.AllowEdit = false;
                }
                else
                    col.OptionsColumn.AllowEdit = true;
                gridView.Columns.Add(col);
                // Create bands.
                DevExpress.XtraGrid.Views.BandedGrid.GridBand band = CreateGridBand(column.Caption);
                band.Columns.Add(col);
                gridView.Bands.Add(band);
                // Merging is turned off per column, which overrides AllowCellMerge on the view, so
                // equal adjacent values stay in separate cells.
                col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            }
            // MainView and the view's GridControl are set before the data source, so the columns
            // built above bind to dt's columns through their FieldName.
            gridc.MainView = gridView;
            gridView.GridControl = gridc;
            gridc.CreateControl();

            // Setting null first forces a full rebind even when gridc already had a source.
            gridc.DataSource = null;
            gridc.DataSource = dt;
            gridc.Refresh();
            return gridc;
        }

        // Create bands.
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand CreateGridBand(string Caption)
        {
            // Band headers are centred and drawn in the same grey as the cells. The band carries
            // only the caption, and the caller adds its column.
            DevExpress.XtraGrid.Views.BandedGrid.GridBand band = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            band.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
            band.AppearanceHeader.Options.UseForeColor = true;
            band.AppearanceHeader.Options.UseTextOptions = true;
            band.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            band.Caption = Caption;
            return band;
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a tip panel docked to the top, with a red warning on the left and the quote-unit
        /// caption plus lblUnit anchored top right. It also builds a main panel that fills the rest
        /// and receives the grid. pnlMain is added before pnlTip so that the top panel docks first
        /// and the fill panel takes only the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTip = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlTip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 43);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(750, 292);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlTip
            // 
            this.pnlTip.Controls.Add(this.label3);
            this.pnlTip.Controls.Add(this.lblUnit);
            this.pnlTip.Controls.Add(this.label1);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(750, 43);
            this.pnlTip.TabIndex = 1;
            // 
            // lblUnit
            //
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit.ForeColor = System.Drawing.Color.Red;
            this.lblUnit.Location = new System.Drawing.Point(702, 14);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(20, 17);
            this.lblUnit.TabIndex = 1;
            this.lblUnit.Text = "元";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(560, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "注意：项目开标时若电子开标一览表的内容与投标文件中相应内容不一致，则以开标一览表的内容为准！";
            // 
            // label3
            //
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(636, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "报价单位：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucOpenListResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTip);
            this.Name = "ucOpenListResult";
            this.Size = new System.Drawing.Size(750, 335);
            this.pnlTip.ResumeLayout(false);
            this.pnlTip.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

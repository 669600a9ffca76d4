/*
 * Shows the items of one evaluation step in a read-only DevExpress banded grid and keeps a
 * bidder's per-item responses in a MethodResponse.xml file in the document's XML folder. The
 * constructor stores the step view model, then LoadList builds the grid while a waiting dialog is
 * shown, using the step type to pick the table conversion and how many leading columns share the
 * "评审项" band. NoResponse and Attach each load the whole response list, change the entry for the
 * focused row's ID and save the list back. CustomDrawCell reads the same file while painting Memo
 * cells to show the saved book or reason.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using BridaLin.Model.Word;

using BridaLin.Common.Utility;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace BridaLin.BidMaker.UI
{
    public partial class ucMethod : UserControl
    {

        /// <summary>
        /// Assigned once in the constructor; LoadList reads StepType and the item lists from it,
        /// and NoResponse and Attach copy its StepID into saved responses.
        /// </summary>
        private EvalStepVM StepVM = null;


        public ucMethod(EvalStepVM stepVM)
        {
            InitializeComponent();
            StepVM = stepVM;
            // Must run after StepVM is assigned, since the load action reads it; it blocks the
            // constructor in a modal dialog until the grid is built.
            LoadList();
        }


        /// <summary>
        /// 加载方法
        /// </summary>
        private void LoadList()
        {
            frmWaiting frm = new frmWaiting(false, 30000);
            frm.ShowInTaskbar = false;
            try
            {
                this.Dock = DockStyle.Fill;

                frm.SetProgressText("正在加载请稍候...");
                // The grid is built inside frm.SafeInvoke because the work creates controls and
                // replaces this control's children.
                frm.DoAction += (bgw) =>
                {
                    bgw.ReportProgress(1, "正在加载请稍候...");
                    System.Threading.Thread.Sleep(200);
                    frm.SafeInvoke(() =>
                    {
                        DataTable dt = null;

                        GridControl gridControl = null;
                        // Only step types 1 and 2 build a grid; any other value leaves gridControl
                        // null, so the existing children stay and only the dialog closes.
                        if (StepVM.StepType == 1)
                        {
                            dt = CommonHelper.ToEvalConformTable(StepVM.ConformItemList, true);
                            // The index is the last column position, counted after ID is removed,
                            // that goes into the shared first band. For a conform table of 8
                            // columns including ID: index 5, so positions 0 to 5 share "评审项" and
                            // position 6 gets its own band.
                            gridControl = CreateGridControl(dt, dt != null ? dt.Columns.Count - 3 : 0);
                        }
                        else if (StepVM.StepType == 2)
                        {
                            dt = CommonHelper.ToEvalTechnologyTable(StepVM.TechnologyItemList, true);
                            // Technology tables keep one more trailing column out of the first
                            // band. With 8 columns including ID: index 4, so positions 0 to 4 are
                            // shared and positions 5 and 6 each get their own band.
                            gridControl = CreateGridControl(dt, dt != null ? dt.Columns.Count - 4 : 0);
                        }
                        if (gridControl != null)
                        {
                            this.Controls.Clear();
                            this.Controls.Add(gridControl);
                            gridControl.Dock = DockStyle.Fill;
                        }
                        // Closing the dialog from inside the action is what lets ShowDialog below
                        // return.
                        frm.Close();
                        frm.Dispose();
                    });
                };

                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so construction still finishes,
                // possibly with no grid.
                LogHelper.WriteException(ex);
                frm.Close();
                frm.Dispose();
            }
        }

        /// <summary>
        /// 创建GridControl
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private GridControl CreateGridControl(DataTable dt, int index)
        {
            // A null table gives no grid, and LoadList then leaves the control's contents as they
            // were.
            if (dt == null)
                return null;
            // Clone copies only the schema. It is used just to generate columns without ID, while
            // the unchanged dt, which still has ID, is bound so the click and drawing handlers can
            // read row["ID"].
            DataTable dtData = dt.Clone();
            if (dtData.Columns.Contains("ID"))
                dtData.Columns.Remove("ID");
            GridControl gridControl = new GridControl ();


            BandedGridView gridView = new BandedGridView();
            // Row numbers start at 1, so RowHandle 0 is shown as "1". IndicatorWidth 40 below
            // leaves room for them.
            gridView.CustomDrawRowIndicator += (obj, e) =>
            {
                if (e.Info.IsRowIndicator)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            };
            //单元格背景色处理
            gridView.CustomDrawCell += (sender, e) => { CustomDrawCell(sender, e); };

            // Column headers are hidden, so the band captions serve as the only headers.
            gridView.OptionsView.ShowColumnHeaders = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            // Cell merging is turned on for the view, but each column decides for itself below.
            // Only first-band columns merge equal adjacent values.
            gridView.OptionsView.AllowCellMerge = true;
            //编辑      
            gridView.OptionsBehavior.Editable = true;
            gridView.Appearance.Row.Options.UseTextOptions = true;
            gridView.Appearance.Row.TextOptions.WordWrap = WordWrap.Wrap;
            gridView.Appearance.Row.TextOptions.VAlignment = VertAlignment.Center;
            gridView.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Center;
            // With wrapping turned on, RowAutoHeight lets rows grow past the 30-pixel RowHeight
            // for long text.
            gridView.OptionsView.RowAutoHeight = true;
            gridView.RowHeight = 30;
            gridView.IndicatorWidth = 40;

            GridBand firstBand = CreateGridBand("评审项");
            gridView.Bands.Add(firstBand);


            int columnIndex = 0;
            foreach (DataColumn item in dtData.Columns)
            {
                BandedGridColumn column = new BandedGridColumn();
                column.FieldName = item.ColumnName;
                column.Caption = item.ColumnName;
                column.Visible = true;
                column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                column.ColumnEdit = new RepositoryItemMemoEdit();
                column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                column.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
                // Every generated column is read-only; the memo editor is used for wrapped display
                // of multi-line text.
                column.OptionsColumn.AllowEdit = false;
                gridView.Columns.Add(column);
                // Positions 0 to index go under the shared first band and merge. Each later column
                // gets a band captioned with its own name and a narrow width.
                if (columnIndex <= index)
                {
                    firstBand.Columns.Add(column);
                    column.OptionsColumn.AllowMerge = DefaultBoolean.True;
                }
                else
                {
                    //新建GridBand
                    GridBand band = CreateGridBand(item.ColumnName);
                    band.Columns.Add(column);
                    gridView.Bands.Add(band);
                    column.OptionsColumn.AllowMerge = DefaultBoolean.False;
                    column.Width = 25;
                }
                columnIndex++;
            }

            gridControl.MainView = gridView;
            gridView.GridControl = gridControl;
            // Memo is added to the bound table, which is also the caller's table, after the column
            // loop. So the loop creates no column for it, and its text comes from the XML through
            // CustomDrawCell, not from this empty field.
            if (!dt.Columns.Contains("Memo"))
                dt.Columns.Add("Memo");
            gridControl.DataSource = dt;
            return gridControl;
        }

        /// <summary>
        /// 创建备注Band
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridc"></param>
        private void CreateLastBand(BandedGridView gridView, GridControl gridControl)
        {
            // Builds a read-only Memo column of width 30 under a "备注" band, the column that
            // CustomDrawCell paints.
            BandedGridColumn memoColumn = new BandedGridColumn();
            memoColumn.Visible = true;
            memoColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            memoColumn.ColumnEdit = new RepositoryItemMemoEdit();
            memoColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            memoColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
            memoColumn.OptionsColumn.AllowEdit = false;
            memoColumn.Width = 30;
            memoColumn.FieldName = "Memo";
            GridBand band = CreateGridBand("备注");
            band.Columns.Add(memoColumn);
            gridView.Bands.Add(band);
        }

        /// <summary>
        /// 创建操作Band
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridControl"></param>
        private void CreateOperateBand(BandedGridView gridView, GridControl gridControl)
        {
            //不回应
            BandedGridColumn spacerColumn = new BandedGridColumn();
            // The spacer has no field or editor; it only takes the first slot of the operation
            // band.
            spacerColumn.Visible = true;
            //新建列
            BandedGridColumn noResponseColumn = new BandedGridColumn();
            noResponseColumn.Visible = true;
            //创建按钮
            RepositoryItemHyperLinkEdit noResponseLink = new RepositoryItemHyperLinkEdit();
            noResponseLink.NullText = "不响应";
            //点击处理程序
            noResponseLink.Click += (a, b) =>
            {
                NoResponse(gridView);
            };
            gridControl.RepositoryItems.Add(noResponseLink);
            noResponseColumn.ColumnEdit = noResponseLink;
            noResponseColumn.OptionsColumn.AllowMerge = DefaultBoolean.False;
            noResponseColumn.Width = 20;
            gridView.Columns.Add(noResponseColumn);
            //附件
            BandedGridColumn attachColumn = new BandedGridColumn();
            attachColumn.Visible = true;
            //创建按钮
            RepositoryItemHyperLinkEdit attachLink = new RepositoryItemHyperLinkEdit();
            attachLink.NullText = "附件";
            //点击处理程序
            attachLink.Click += (a, b) =>
            {
                Attach(gridView);
            };
            gridControl.RepositoryItems.Add(attachLink);
            attachColumn.ColumnEdit = attachLink;
            attachColumn.OptionsColumn.AllowMerge = DefaultBoolean.False;
            attachColumn.Width = 20;
            gridView.Columns.Add(attachColumn);
            //新建GridBand
            GridBand operateBand = CreateGridBand("操作");
            operateBand.Columns.Add(spacerColumn);
            operateBand.Columns.Add(noResponseColumn);
            operateBand.Columns.Add(attachColumn);
            // The band is 60 wide, with the two link columns set to 20 each beside the spacer.
            operateBand.Width = 60;
            gridView.Bands.Add(operateBand);
        }

        /// <summary>
        /// 不响应
        /// </summary>
        /// <param name="gridView"></param>
        private void NoResponse(BandedGridView gridView)
        {
            // Reads ID from the focused row of the bound table. This depends on dt, not the
            // ID-less clone, being the data source.
            string ID = gridView.GetDataRow(gridView.FocusedRowHandle)["ID"].ToString();
            frmReason frm = new frmReason(ID);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                string xmlPath = System.IO.Path.Combine(CommonHelper.GetDocXmlDir(GlobalVariable.Documentfile), "MethodResponse.xml");
                List<MethodResponse> lstResponse = XMLHelp.LoadFromXml<List<MethodResponse>>(xmlPath);
                // A null load result is treated as an empty list, so the first response creates
                // the file's list.
                if (lstResponse == null)
                    lstResponse = new List<MethodResponse>();
                var lst = lstResponse.Where(l => l.ItemID == ID);
                MethodResponse response = new MethodResponse();
                if (lst != null && lst.Count() > 0)
                {
                    // An existing entry is replaced by an updated Clone: the first match is
                    // removed and the new entry appended. This keeps one entry per ID as long as
                    // the file had no duplicates.
                    response = (MethodResponse)lst.FirstOrDefault().Clone();
                    lstResponse.Remove(lst.FirstOrDefault());
                }
                response.ItemID = ID;
                response.Reason = frm.Reason;
                // False marks a non-response, which CustomDrawCell shows as the Reason in red.
                response.bResponse = false;
                response.StepID = StepVM.StepID;
                response.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                lstResponse.Add(response);
                // The whole list is rewritten, not just the changed entry.
                XMLHelp.SaveToXML(xmlPath, lstResponse);
            }
        }

        /// <summary>
        /// 附件
        /// </summary>
        /// <param name="gridView"></param>
        private void Attach(BandedGridView gridView)
        {
            string ID = gridView.GetDataRow(gridView.FocusedRowHandle)["ID"].ToString();
            string xmlPath = System.IO.Path.Combine(CommonHelper.GetDocXmlDir(GlobalVariable.Documentfile), "MethodResponse.xml");
            List<MethodResponse> lstResponse = XMLHelp.LoadFromXml<List<MethodResponse>>(xmlPath);
            if (lstResponse == null)
                lstResponse = new List<MethodResponse>();
            var lst = lstResponse.Where(l => l.ItemID == ID);
            MethodResponse response = new MethodResponse();
            // A blank entry is added to the in-memory list before the dialog opens. If the dialog
            // is cancelled, the list is not saved and the blank entry is lost.
            if (lst == null || lst.Count() == 0)
            {
                response = new MethodResponse();
                lstResponse.Add(response);
            }
            else
            {
                // The existing entry is edited in place, so saving the list below persists the
                // changes.
                response = lst.FirstOrDefault();
            }
            // The dialog receives the entry object itself.
            frmAttach frm = new frmAttach(response);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                response.ItemID = ID;
                response.StepID = StepVM.StepID;
                // The attachment list is replaced by the dialog's result; bResponse is left as it
                // was.
                response.lsAttach = frm.Attachments;
                response.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                XMLHelp.SaveToXML(xmlPath, lstResponse);
            }
        }

        /// <summary>
        /// 创建Band
        /// </summary>
        /// <param name="Caption"></param>
        /// <returns></returns>
        private GridBand CreateGridBand(string caption)
        {
            // All bands share this look: a DodgerBlue caption, centred.
            GridBand band = new GridBand();
            band.AppearanceHeader.ForeColor = Color.DodgerBlue;
            band.AppearanceHeader.Options.UseForeColor = true;
            band.AppearanceHeader.Options.UseTextOptions = true;
            band.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            band.Caption = caption;
            return band;
        }

        /// <summary>
        /// 改变单元格颜色
        /// </summary>
        /// <param name="e"></param>
        private void CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            BandedGridView view = sender as BandedGridView;
            // Red text on white marks a non-response. responseAppearance gives black text on white
            // for a recorded response.
            AppearanceDefault noResponseAppearance = new AppearanceDefault(Color.Red, Color.White, Color.Empty, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            AppearanceDefault responseAppearance = new AppearanceDefault(Color.Black, Color.White, Color.Empty, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            // Only Memo cells are custom drawn; every other column keeps its default appearance.
            if (e.Column.FieldName == "Memo")
            {
                string ID = view.GetDataRow(e.RowHandle)["ID"].ToString();
                string xmlPath = System.IO.Path.Combine(CommonHelper.GetDocXmlDir(GlobalVariable.Documentfile), "MethodResponse.xml");
                // The XML file is loaded and parsed again for every Memo cell paint. Saves from
                // NoResponse or Attach therefore show on the next repaint, at a cost that grows
                // with the number of visible rows.
                List<MethodResponse> lstResponse = XMLHelp.LoadFromXml<List<MethodResponse>>(xmlPath);
                if (lstResponse == null)
                    lstResponse = new List<MethodResponse>();
                var lst = lstResponse.Where(l => l.ItemID == ID);
                if (lst != null && lst.Count() > 0)
                {
                    // A true flag shows the Book text in black; false shows the Reason in red. An
                    // ID with no saved entry leaves the cell unchanged.
                    if (lst.FirstOrDefault().bResponse)
                    {
                        AppearanceHelper.Apply(e.Appearance, responseAppearance);
                        e.DisplayText = lst.FirstOrDefault().Book;
                    }
                    else
                    {
                        e.DisplayText = lst.FirstOrDefault().Reason;
                        AppearanceHelper.Apply(e.Appearance, noResponseAppearance);
                    }
                }
            }
        }
    }
}

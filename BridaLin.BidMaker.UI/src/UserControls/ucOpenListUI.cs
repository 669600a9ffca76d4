/*
 * Builds an editable grid of opening-list items for the current bid section, backed by XML files
 * in a per-stage folder under the section's temporary document directory. On load, LoadUI creates
 * the stage tabs (two tabs for sections with IsSecondBid equal to 1, one hidden tab otherwise) and
 * sends tab clicks through DoAction, which sets bidStageType and calls LoadOpenList. LoadOpenList
 * picks the stage folder into openListDir and copies the section's OpenList.xml there when it is
 * absent. It then normalizes announce types, filters items by stage, merges saved values from
 * OpenListResult.xml and rebuilds the grid through CreateGridControl. Each cell edit writes back
 * to OpenListResult.xml and flags BidFileList.xml as edited, and CheckOpenListResult reads the
 * same files, so it depends on openListDir and bidStageType from an earlier LoadOpenList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 开标一览表界面
    /// </summary>
    public partial class ucOpenListUI : UserControl
    {
        /// <summary>
        /// Stays empty until LoadOpenList runs. The cell-change handler, CheckOpenListResult and
        /// SaveBidFileAtrr all build their file paths from this folder.
        /// </summary>
        private string openListDir = string.Empty;//开标一览表临时文件路径
        /// <summary>
        /// CreateGridControl replaces this view on every reload. DoAction and LoadOpenList call
        /// CloseEditor on the current view first, so a pending cell edit is committed before the
        /// grid is rebuilt.
        /// </summary>
        BandedGridView gridView = new BandedGridView();
        /// <summary>
        /// One GridControl is reused across reloads. CreateGridControl swaps its view and data
        /// source, and LoadOpenList re-adds it to pnlMain after clearing the panel.
        /// </summary>
        GridControl gridc = new GridControl();
        /// <summary>
        /// Selects both the stage folder and the AnnounceType filter used by LoadOpenList and
        /// CheckOpenListResult.
        /// </summary>
        BidStageType bidStageType = BidStageType.单阶段投标;
        public ucOpenListUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads twice on start. LoadUI already reaches LoadOpenList through DoAction, and the
        /// second call reloads whichever stage LoadUI left in bidStageType.
        /// </summary>
        private void ucOpenListUI_Load(object sender, EventArgs e)
        {
            lblTooltip.Text = "注意：项目开标时若电子开标一览表的内容与投标文件中相应内容不一致，则以开标一览表的内容为准！";

            LoadUI();
            LoadOpenList();
        }

        public void LoadUI()
        {
            // Embeds the tab control into plTop with Fill docking. Stage tabs replace the plain
            // title only when the control is visible.
            var ctrl = CommonHelperEx.getInstance<ucTabControl, Panel>(plTop, DockStyle.Fill, true);
            List<TabLabelVM> tabLabelList = new List<TabLabelVM>();
            // Removing the handler before adding it keeps DoAction attached once when LoadUI runs
            // again and the same tab control instance comes back.
            ctrl.ClickAction -= new Action<OperationMenuType, dynamic>(DoAction);
            ctrl.ClickAction += new Action<OperationMenuType, dynamic>(DoAction);
            // Sections with IsSecondBid equal to 1 get one tab per stage. LabelType 2 marks stage
            // one and LabelType 3 marks stage two; DoAction matches on LabelName.
            if ((GlobalVariableEx.CurrentBidsection != null) && (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1))
            {
                TabLabelVM tab = new TabLabelVM();
                tab.LabelID = Guid.NewGuid().ToString();
                tab.LabelKey = "填写一阶段开标项";
                tab.LabelName = "填写一阶段开标项";
                tab.LabelType = 2;
                tab.IsSelect = false;
                tabLabelList.Add(tab);

                tab = new TabLabelVM();
                tab.LabelID = Guid.NewGuid().ToString();
                tab.LabelKey = "填写二阶段开标项";
                tab.LabelName = "填写二阶段开标项";
                tab.LabelType = 3;
                tab.IsSelect = false;
                tabLabelList.Add(tab);

                // Only the stage-two tab starts selected, which matches the stage loaded last
                // below.
                tabLabelList.ForEach(item => {
                    if (item.LabelType == 3) {
                        item.IsSelect = true;
                    }
                });

                ctrl.Init(OperationMenuType.招标公告二技术部分, tabLabelList);

                // Loads stage one first and stage two second. The control therefore ends with
                // bidStageType at stage two and openListDir at BusinessSection, and the earlier
                // TechnologySection pass has already copied its template and written any defaults.
                bidStageType = BidStageType.一阶段投标;
                DoAction(OperationMenuType.招标公告二技术部分, tabLabelList.Where(item => item.LabelType == 2).First());

                bidStageType = BidStageType.二阶段投标;
                DoAction(OperationMenuType.招标公告二技术部分, tabLabelList.Where(item => item.LabelType == 3).First());
            }
            else
            {
                // A single-stage section keeps the tab control hidden, so the designer title stays
                // visible, and the one tab exists only to feed DoAction.
                ctrl.Visible = false;
                TabLabelVM tab = new TabLabelVM();
                tab.LabelID = Guid.NewGuid().ToString();
                tab.LabelKey = "填写开标项";
                tab.LabelName = "填写开标项";
                tab.LabelType = 1;
                tab.IsSelect = true;
                tabLabelList.Add(tab);

                ctrl.Init(OperationMenuType.招标公告二技术部分, tabLabelList);

                bidStageType = BidStageType.单阶段投标;
                // Passes 技术部分一 rather than the menu type given to Init, so that DoAction takes its
                // first case, which requires LabelName "填写开标项".
                DoAction(OperationMenuType.技术部分一, tab);
            }
        }

        /// <summary>
        /// Called by tab clicks and directly by LoadUI. The dynamic key must be a TabLabelVM. A
        /// failed cast or any exception from LoadOpenList is only logged, which can leave pnlMain
        /// empty because LoadOpenList clears it early.
        /// </summary>
        private void DoAction(OperationMenuType menuType, dynamic key)
        {
            try
            {
                gridView.CloseEditor();
                TabLabelVM tabLabelVM = (TabLabelVM)key;
                switch (menuType)
                {
                    case OperationMenuType.技术部分一:
                        if (tabLabelVM.LabelName == "填写开标项")
                        {
                            bidStageType = BidStageType.单阶段投标;
                            LoadOpenList();
                        }
                        break;
                    case OperationMenuType.招标公告二技术部分:
                        // A label that matches neither stage leaves bidStageType unchanged, so the
                        // reload below repeats the previous stage.
                        if (tabLabelVM.LabelName == "填写一阶段开标项") {
                            bidStageType = BidStageType.一阶段投标;
                        } else if (tabLabelVM.LabelName == "填写二阶段开标项") {
                            bidStageType = BidStageType.二阶段投标;
                        }
                        LoadOpenList();
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 加载开标一览表
        /// </summary>
        public void LoadOpenList()
        {
            // The stage folders sit under DocumentTemp/bidSectionID/BidFiles.
            string bidfiledir = Path.Combine(GlobalVariableEx.DocumentTemp,GlobalVariableEx.CurrentBidsection.bidSectionID,"BidFiles") ;
            if ((GlobalVariableEx.CurrentBidsection != null) && (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1))
            {
                // Stage one uses TechnologySection and stage two uses BusinessSection. When
                // loading stage two, the stage-one folder is also created so it exists even if
                // stage one was never opened. If the stage value is 单阶段投标 in this branch,
                // openListDir keeps its previous value.
                if (bidStageType == BidStageType.一阶段投标) {
                    openListDir = Path.Combine(bidfiledir, "TechnologySection");
                } else if (bidStageType == BidStageType.二阶段投标) {
                    string onestagepath = Path.Combine(bidfiledir, "TechnologySection");
                    if (!Directory.Exists(onestagepath))
                    {
                        Directory.CreateDirectory(onestagepath);
                    }
                    openListDir = Path.Combine(bidfiledir, "BusinessSection");
                }
            }
            else
            {
                // Sections that are not two-stage always use OneStageSection, whatever
                // bidStageType holds.
                openListDir = Path.Combine(bidfiledir, "OneStageSection");
            }

            if (!Directory.Exists(openListDir))
            {
                Directory.CreateDirectory(openListDir);
            }

            //拷贝页面模板到临时文件目录下
            string openListFile = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "OpenList.xml");
            // The section-level OpenList.xml is the template. Each stage folder keeps its own
            // copy, which is edited and read from here on.
            string openListDir_Copy = Path.Combine(openListDir, "OpenList.xml");
            //判断一下目录下是否存在开标一览表，如果不存在再进行拷贝
            if (!File.Exists(openListDir_Copy))
            {
                if (File.Exists(openListFile))
                {
                    // Copying only when the stage copy is missing keeps earlier normalization and
                    // additions in that copy from being overwritten on reload.
                    File.Copy(openListFile, openListDir_Copy, true);
                }
            }

            // Commits the open editor before the panel is cleared, so its value reaches the
            // cell-change handler while the old grid still exists.
            gridView.CloseEditor();
            //先清空这个面板
            this.pnlMain.Controls.Clear();
            List<OpenListResultVM> list = new List<OpenListResultVM>();
            string openListResultPath = Path.Combine(openListDir, "OpenListResult.xml");
            // If neither the stage copy nor the template exists, nothing is built and pnlMain
            // stays empty.
            if (File.Exists(openListDir_Copy))
            {
                if (File.Exists(openListResultPath))
                {
                    list = XMLHelp.LoadFromXml<List<OpenListResultVM>>(openListResultPath);
                }

                OpeningList serverModel = XMLHelp.LoadFromXml<OpeningList>(openListDir_Copy);

                // The unit resets to "元" on every load and is replaced further down only when the
                // list defines a non-empty QuoteUnit. The early return below keeps "元".
                GlobalVariableEx.CurrentBidsection.Unit = "元";

                if (serverModel == null || serverModel.BidItems==null)
                {
                    return;
                }

                if ((GlobalVariableEx.CurrentBidsection != null) && (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1))
                {
                    // Normalization is skipped only when IsTwoStage is non-zero and both markable
                    // strings are non-empty. For example, IsTwoStage 1 with OneStageMarkable "a"
                    // and TwoStageMarkable "" still runs it, and so does IsTwoStage 0.
                    if (!(serverModel.IsTwoStage != 0 && !string.IsNullOrEmpty(serverModel.OneStageMarkable)) || string.IsNullOrEmpty(serverModel.TwoStageMarkable))
                    {
                        //处理没有订制过开标项设置的数据
                        serverModel.BidItems.ForEach(b => {
                            // Items with announce type 否 or a blank announce name default to 公布,
                            // which is stage two. The display name is read from the first custom
                            // attribute on the enum field, taken as EnumDescriptionAttribute.
                            if (b.AnnounceType == AnnounceType.否 || string.IsNullOrWhiteSpace(b.AnnounceName))
                            {
                                b.AnnounceType = AnnounceType.公布;
                                var description = ((EnumDescriptionAttribute)b.AnnounceType.GetType().GetField(b.AnnounceType.ToString()).GetCustomAttributes(false)[0]).Description;
                                b.AnnounceName = description;
                            }
                        });

                        // This save updates only the stage copy. The template is rewritten only
                        // when the 启封 item below is added.
                        serverModel.IsTwoStage = 1;
                        XMLHelp.SaveToXML(openListDir_Copy, serverModel);

                        // Stage one shows only 启封 items, so a list without any gets a text item
                        // named 密封完整性. It is saved to both the stage copy and the template, so
                        // later stage copies made from the template include it.
                        int count = serverModel.BidItems.Where(b => b.AnnounceType == AnnounceType.启封).Count();
                        if (count <= 0)
                        {//以前具有二阶段的开标项，需自动补充该字段
                            BidItem bidItem = new BidItem();
                            bidItem.FieldID = Guid.NewGuid().ToString();
                            bidItem.IsCheck = true;
                            bidItem.FieldName = "密封完整性";
                            bidItem.FieldType = FieldType.文字;
                            bidItem.AnnounceType = AnnounceType.启封;
                            var description = ((EnumDescriptionAttribute)bidItem.AnnounceType.GetType().GetField(bidItem.AnnounceType.ToString()).GetCustomAttributes(false)[0]).Description;
                            bidItem.AnnounceName = description;
                            bidItem.FieldTypeName = "描述/备注";
                            serverModel.BidItems.Add(bidItem);
                            XMLHelp.SaveToXML(openListDir_Copy, serverModel);
                            XMLHelp.SaveToXML(openListFile, serverModel);
                        }
                    }
                }
                else
                {
                    //处理没有订制过开标项设置的数据
                    serverModel.BidItems.ForEach(b => {
                        // In single-stage mode, unset items default to 开标, the only type shown
                        // below. Both files are rewritten on every load, even when nothing
                        // changed.
                        if (b.AnnounceType == AnnounceType.否 || string.IsNullOrWhiteSpace(b.AnnounceName))
                        {
                            b.AnnounceType = AnnounceType.开标;
                            var description = ((EnumDescriptionAttribute)b.AnnounceType.GetType().GetField(b.AnnounceType.ToString()).GetCustomAttributes(false)[0]).Description;
                            b.AnnounceName = description;
                        }
                    });
                    XMLHelp.SaveToXML(openListDir_Copy, serverModel);
                    XMLHelp.SaveToXML(openListFile, serverModel);
                }


                // The filter by announce type decides which items become rows: 启封 for stage one,
                // 公布 for stage two and 开标 for a single stage.
                List<BidItem> bidItemList = new List<BidItem>();
                if ((GlobalVariableEx.CurrentBidsection != null) && (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1))
                {
                    if (bidStageType == BidStageType.一阶段投标) {
                        bidItemList = serverModel.BidItems.Where(item => item.AnnounceType == AnnounceType.启封).ToList();
                    } else if (bidStageType == BidStageType.二阶段投标) {
                        bidItemList = serverModel.BidItems.Where(item => item.AnnounceType == AnnounceType.公布).ToList();
                    }
                }
                else
                {
                    bidItemList = serverModel.BidItems.Where(item => item.AnnounceType == AnnounceType.开标).ToList();
                }

                //添加报价的货币单位
                if (!string.IsNullOrEmpty(serverModel.QuoteUnit))
                {
                    GlobalVariableEx.CurrentBidsection.Unit = serverModel.QuoteUnit;
                }


                // The row keeps FieldID and FieldName for the edit handler. CreateGridControl
                // drops both from the visible columns, so only ShowName and Values appear.
                DataTable table = new DataTable();
                DataColumn dataColumn = new DataColumn();
                dataColumn.ColumnName = "FieldID";
                dataColumn.Caption = "字段序号";
                table.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.ColumnName = "ShowName";
                dataColumn.Caption = "显示名称";
                table.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.ColumnName = "FieldName";
                dataColumn.Caption = "开标数据项";
                table.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.ColumnName = "Values";
                dataColumn.Caption = "内容/值";
                table.Columns.Add(dataColumn);

                // Rows follow SortNum ascending, not file order.
                bidItemList = bidItemList.OrderBy(t => t.SortNum).ToList();

                foreach (BidItem item in bidItemList)
                {
                    // A seal item that has no saved result under either name gets a default result
                    // "完整". It is saved at once, so the grid shows it pre-filled and
                    // CheckOpenListResult sees it as answered.
                    if (item.FieldName == "密封情况" || item.FieldName=="密封完整性")
                    {
                        int count = list.Where(r => r.FieldID == "密封情况" || r.FieldID=="密封完整性").Count();
                        if (count == 0)
                        {
                            OpenListResultVM openListResultVM = new OpenListResultVM();
                            openListResultVM.FieldID = item.FieldName;
                            openListResultVM.Value = "完整";
                            openListResultVM.RealFieldID = item.FieldID;
                            openListResultVM.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                            list.Add(openListResultVM);
                            XMLHelp.SaveToXML(openListResultPath, list);
                        }
                    }

                    string fieldValue = string.Empty;
                    //根据老数据中的FieldID取，没有取到就根据数据字典中的FieldID取
                    OpenListResultVM openListResult = list.Where(r => r.FieldID == item.FieldName).FirstOrDefault();
                    if (openListResult == null)
                    {
                        openListResult = list.Where(r => r.RealFieldID == item.FieldID).FirstOrDefault();
                        if (openListResult == null)
                        {
                            fieldValue = string.Empty;
                        }
                        else
                        {
                            fieldValue = openListResult.Value;
                        }
                    }
                    else
                    {
                        fieldValue = openListResult.Value;
                    }

                    DataRow dr = table.NewRow();
                    dr["FieldID"] = item.FieldID;
                    dr["FieldName"] = item.FieldName;
                    dr["ShowName"] = item.FieldName;
                    dr["Values"] = fieldValue;
                    // Non-text fields that have a unit show it in the label. For example,
                    // FieldName "报价" with Unit "万元" becomes "报价【 单位:万元】", while FieldName keeps
                    // the bare name for saving.
                    if (item.FieldType != FieldType.文字)
                    {
                        if (!string.IsNullOrEmpty(item.Unit))
                        {
                            dr["ShowName"] = string.Format("{0}【 单位:{1}】",item.FieldName, item.Unit);
                        }
                    }

                    table.Rows.Add(dr);

                }

                // Returns the shared gridc, which is re-added to the just-cleared panel. Focus
                // then moves to the first editable cell.
                var grid = CreateGridControl(table);
                grid.Dock = DockStyle.Fill;
                pnlMain.Controls.Add(grid);
                GetGridViewFocus();
            }

        }

        /// <summary>
        /// 判断投标文件是否存在
        /// </summary>
        public bool CheckExistBidFile() {
            // Returns false if any expected bid PDF under the section's BidFiles folder is
            // missing. In two-stage mode both stage files are checked, and a tip is shown for each
            // missing one.
            bool IsExist = true;
            if ((GlobalVariableEx.CurrentBidsection != null) && (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1))
            {
                var path_list = new List<string>();
                string bidfilepath_1 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection", "投标文件（技术标）.pdf");
                string bidfilepath_2 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection", "投标文件（商务标）.pdf");
                path_list.Add(bidfilepath_1);
                path_list.Add(bidfilepath_2);
                path_list.ForEach(l => {
                    if (!File.Exists(l)) {
                        IsExist = false;
                        MessageBoxWin.ShowTip(string.Format("未导入{0}", Path.GetFileNameWithoutExtension(l)));
                    }
                });
            } else {
                string bidfilepath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection", "投标文件.pdf");
                if (!File.Exists(bidfilepath)) {
                    IsExist = false;
                    MessageBoxWin.ShowTip(string.Format("未导入{0}", Path.GetFileNameWithoutExtension(bidfilepath)));
                }
            }
            return IsExist;
        }
        /// <summary>
        /// 判断开标一览表是否完成
        /// </summary>
        /// <returns></returns>
        public bool CheckOpenListResult()
        {
            // Reads the files in the current openListDir. Without a prior LoadOpenList the folder
            // is empty, and the method returns false when either file is missing.
            string openListResultPath = Path.Combine(openListDir, "OpenListResult.xml");
            if (!File.Exists(openListResultPath))
                return false;

            string openListPath = Path.Combine(openListDir, "OpenList.xml");
            if (!File.Exists(openListPath))
                return false;

            OpeningList serviceModel = XMLHelp.LoadFromXml<OpeningList>(openListPath);
            var openlistresult = XMLHelp.LoadFromXml<List<OpenListResultVM>>(openListResultPath);

            List<BidItem> bidItemList = new List<BidItem>();
            // Starts from every item. The stage filter applies only when the stage copy has
            // IsTwoStage 1, so in other cases every item in the copy must have a value, whatever
            // its announce type.
            bidItemList.AddRange(serviceModel.BidItems);
            if (serviceModel.IsTwoStage == 1) {
                if (bidStageType == BidStageType.二阶段投标) {
                    bidItemList = serviceModel.BidItems.Where(item => item.AnnounceType == AnnounceType.公布).ToList();
                } else if (bidStageType == BidStageType.一阶段投标) {
                    bidItemList = serviceModel.BidItems.Where(item => item.AnnounceType == AnnounceType.启封).ToList();
                }
            }
            
            foreach (BidItem model in bidItemList)
            {
                // Matches only by RealFieldID, unlike LoadOpenList, which tries the field name
                // first. A result saved under the name alone does not count here.
                OpenListResultVM modelvm = openlistresult.Where(item=>item.RealFieldID==model.FieldID).FirstOrDefault();
                if (modelvm == null)
                    return false;
                string value = modelvm.Value;
                // A value that is empty after trimming counts as not filled in.
                if (string.IsNullOrEmpty(value.Trim()))
                    return false;

                // Numeric fields must also parse as decimal. For example, "12.5" passes and "abc"
                // returns false.
                if (model.FieldType == FieldType.数值)
                {
                    decimal floatvalue = 0;
                    if (!decimal.TryParse(modelvm.Value, out floatvalue))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #region 构建GridControl
        /// <summary>
        /// 根据传入的DataTable创建GridControl
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private GridControl CreateGridControl(DataTable dt)
        {
            // The view is rebuilt on every call, and the caller adds the returned control to
            // pnlMain.
            if (dt == null)
                return null;

            // Detaching and replacing the view drops the handlers attached on earlier loads along
            // with the old view, so each edit is saved once.
            this.gridc.ViewCollection.Remove(this.gridView);
            this.gridView = new BandedGridView();
            // Only the schema is needed to build columns, so the clone carries no rows.
            DataTable columnTable = dt.Clone();

            this.gridView.CellValueChanged += new CellValueChangedEventHandler((sender, e) =>
            {
                try
                {
                    List<OpenListResultVM> list = new List<OpenListResultVM>();
                    // The row handle is used as the index into the bound DataTable.
                    int rowHandle = e.RowHandle;
                    DataTable table = this.gridc.DataSource as DataTable;
                    if (table == null)
                        return;
                    string openListResultPath = Path.Combine(openListDir, "OpenListResult.xml");
                    string openListDir_Copy = Path.Combine(openListDir, "OpenList.xml");
                    // An edit is not saved when the stage copy of OpenList.xml is missing.
                    if (!File.Exists(openListDir_Copy))
                        return;
                    OpeningList serverModel = XMLHelp.LoadFromXml<OpeningList>(openListDir_Copy);

                    DataRow row = table.Rows[rowHandle];
                    string FieldID = row["FieldID"].ToString();
                    string FieldName = row["FieldName"].ToString();
                    string ShowName = row["ShowName"].ToString();
                    string Values = row["Values"].ToString();

                    // Results are upserted by RealFieldID: an existing record gets the new value,
                    // otherwise one is appended. Every record is then stamped with the current
                    // user's company id before saving.
                    if (File.Exists(openListResultPath))
                    {
                        List<OpenListResultVM> openlistresult = XMLHelp.LoadFromXml<List<OpenListResultVM>>(openListResultPath);
                        //根据FieldID判断是否已经存在，如果存在则用新的记录覆盖，如果不存在则增加新的记录
                        OpenListResultVM result = openlistresult.Where(item => item.RealFieldID == FieldID).FirstOrDefault();
                        if (result == null)
                        {
                            OpenListResultVM newResult = new OpenListResultVM();
                            newResult.FieldID = FieldName;
                            newResult.Value = Values;
                            newResult.RealFieldID = FieldID;
                            openlistresult.Add(newResult);
                        }
                        else
                        {
                            result.Value = Values;
                        }
                        openlistresult.ForEach(openitem => { openitem.BidderID = GlobalVariableEx.CurrentUser.Companyid; });
                        XMLHelp.SaveToXML(openListResultPath, openlistresult);
                    }
                    else
                    {
                        // The first edit creates the result file holding this single record.
                        OpenListResultVM outmodel = new OpenListResultVM();
                        outmodel.FieldID = FieldName;
                        outmodel.Value = Values;
                        outmodel.RealFieldID = FieldID;
                        outmodel.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                        list.Add(outmodel);
                        XMLHelp.SaveToXML(openListResultPath, list);
                    }
                    // Every saved edit marks the bid file list as edited.
                    SaveBidFileAtrr(true);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            });

            this.gridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler((sender, e) =>
            {
                if (e.Info.IsRowIndicator)
                {
                    // Row handles start at 0, so the indicator shows 1 for the first row.
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            });
            this.gridView.RowCellStyle += GridView_RowCellStyle;
            // Column headers are hidden, so each band header created below shows the column
            // caption.
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.BorderStyle = BorderStyles.NoBorder;
            this.gridc.ViewCollection.AddRange(new BaseView[] { this.gridView });


            this.gridView.OptionsView.AllowCellMerge = true;
            this.gridView.OptionsBehavior.Editable = true;
            this.gridView.Appearance.Row.Options.UseTextOptions = true;
            this.gridView.Appearance.Row.TextOptions.WordWrap = WordWrap.Wrap;
            this.gridView.Appearance.Row.TextOptions.VAlignment = VertAlignment.Center;
            this.gridView.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridView.OptionsView.RowAutoHeight = true;
            this.gridView.Appearance.BandPanel.BackColor = Color.White;
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.RowHeight = 30;
            this.gridView.IndicatorWidth = 40;
            this.gridView.Appearance.BandPanel.Font = new Font("微软雅黑", 10.5f);
            // The grid becomes read-only only when import editing is off and the current stage's
            // results are complete. btnReEdit_Click turns import editing on to unlock it.
            if (!Program.IsImportEditable && CheckOpenListResult())
            {
                this.gridView.OptionsBehavior.Editable = false;
            }
            else {
                this.gridView.OptionsBehavior.Editable = true;
            }



            //gridView数据预处理
            if (columnTable.Columns.Contains("FieldID")) columnTable.Columns.Remove("FieldID");
            if (columnTable.Columns.Contains("FieldName")) columnTable.Columns.Remove("FieldName");
            foreach (DataColumn dc in columnTable.Columns)
            {
                BandedGridColumn dg = new BandedGridColumn();
                dg.AppearanceCell.Font = new Font("微软雅黑", 9.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                dg.AppearanceCell.ForeColor = Color.Black;
                dg.AppearanceCell.Options.UseFont = true;
                dg.AppearanceCell.Options.UseForeColor = true;
                dg.AppearanceHeader.Font = new Font("微软雅黑", 9.5f);
                dg.AppearanceHeader.ForeColor = Color.Black;
                dg.AppearanceHeader.Options.UseFont = true;
                dg.AppearanceHeader.Options.UseForeColor = true;
                dg.FieldName = dc.ColumnName;
                dg.Caption = dc.Caption;
                dg.Visible = true;
                dg.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                // A memo editor lets long values wrap across lines.
                dg.ColumnEdit = new RepositoryItemMemoEdit();
                dg.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                dg.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
                // Only the value column can be edited, and the label column stays fixed.
                if (dc.ColumnName == "ShowName")
                {
                    dg.OptionsColumn.AllowEdit = false;
                }
                else
                {
                    dg.OptionsColumn.AllowEdit = true;
                }

                this.gridView.Columns.Add(dg);

                // Each column gets its own band, captioned with the column caption.
                GridBand gridband = CreateGridBand(dc.Caption);
                gridband.Columns.Add(dg);
                this.gridView.Bands.Add(gridband);
                dg.OptionsColumn.AllowMerge = DefaultBoolean.False;
            }
            this.gridc.MainView = this.gridView;
            this.gridView.GridControl = this.gridc;
            this.gridc.CreateControl();
            // Setting the source to null first forces the grid to rebind even though the same
            // control is reused.
            this.gridc.DataSource = null;
            this.gridc.DataSource = dt;
            this.gridc.Refresh();

            return this.gridc;
        }
        /// <summary>
        /// 将焦点定位到第一个可编辑的单元格
        /// </summary>
        public void GetGridViewFocus()
        {
            // The first column with AllowEdit is Values, because ShowName comes first and is
            // locked. Row 0 is focused and its editor opened, and an empty grid has no row 0 to
            // show.
            foreach (BandedGridColumn dc in this.gridView.Columns)
            {
                if (dc.OptionsColumn.AllowEdit == true)
                {
                    this.gridView.FocusedColumn = dc;
                    this.gridView.FocusedRowHandle = 0;
                    this.gridView.ShowEditor();
                    break;
                }
            }
        }

        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Matches the value column by its caption "内容/值" and sets only its secondary
            // background colour.
            if (e.Column.Caption == "内容/值")
            {
                e.Appearance.BackColor2 = System.Drawing.Color.LightCyan;
            }
        }


        private void SaveBidFileAtrr(bool IsEdit = false)
        {
            // Sets the program-wide edit flag and stores the same flag in BidFileList.xml inside
            // openListDir.
            Program.IsEdit = IsEdit;
            string bidFileAtrrPath = Path.Combine(openListDir, "BidFileList.xml");
            BidFileList model = XMLHelp.LoadFromXml<BidFileList>(bidFileAtrrPath);
            // A missing file yields a new model stamped with the current time. An existing file
            // keeps its LastUpdateTime.
            if (model == null)
            {
                model = new BidFileList();
                model.LastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            model.bFileEdit = IsEdit;
            XMLHelp.SaveToXML(bidFileAtrrPath, model);
        }

        /// <summary>
        /// 创建列带
        /// </summary>
        /// <param name="Caption"></param>
        /// <returns></returns>
        private GridBand CreateGridBand(string Caption)
        {
            GridBand gridband = new GridBand();
            gridband.AppearanceHeader.ForeColor = Color.Black;
            gridband.AppearanceHeader.Options.UseForeColor = true;
            gridband.AppearanceHeader.Options.UseTextOptions = true;
            gridband.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridband.Caption = Caption;
            return gridband;
        }

        #endregion  返回GridControl

        private void btnReEdit_Click(object sender, EventArgs e)
        {
            // Cancelling the prompt leaves everything unchanged. Confirming turns import editing
            // on, so the reload below builds an editable grid even when the results are already
            // complete.
            if (!MessageBoxWin.ShowQuestion("修改开标项内容需重新进行签章操作,是否继续?", BridaLin.Base.Utility.ConfirmButtonType.OkCancel, false, this.FindForm())) return;
            Program.IsImportEditable = true;
            LoadOpenList();

        }
    }
}

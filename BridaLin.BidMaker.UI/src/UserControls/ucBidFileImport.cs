/*
 * Checks and prepares a bid section's imported bid files and opening-list entries, and hosts the
 * import and opening-list panels that show them. Every path is built from
 * GlobalVariableEx.DocumentTemp plus the current bid section's ID, with IsSecondBid == 1 choosing
 * two section folders (technical and business) over the single one-stage folder. On load, the
 * control first writes a missing BidFileList.xml for any PDF already in place, then fills the
 * designer panels with import and opening-list controls for the current mode. GetOpenListResult
 * and CheckExistBidFile are public checks that show a tip and return false at the first problem
 * they meet. ConvertToChinese is a standalone static helper that writes an amount in Chinese
 * uppercase numerals.
 */
using DevExpress.XtraEditors.Repository;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.ViewModel;
using BridaLin.IBLL;
namespace BridaLin.BidMaker.UI.UserControls
{
    public partial class ucBidFileImport : UserControl
    {
        public ucBidFileImport()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Maps each announce type of the current section to its folder under
        /// DocumentTemp\{bidSectionID}\BidFiles. A two-stage section yields two entries
        /// (TechnologySection and BusinessSection) and any other section yields one OneStageSection
        /// entry, so callers loop over one or two folders.
        /// </summary>
        private Dictionary<AnnounceType, string> GetOpenListResultDirPath()
        {
            var result = new Dictionary<AnnounceType, string>();
            // Only the exact value 1 counts as two-stage; any other value, including 0, falls to
            // the one-stage branch.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                var techBidFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection");
                var busBidFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection");
                result.Add(AnnounceType.TwoStage_Tech, techBidFilePath);
                result.Add(AnnounceType.TwoStage_Bussiness, busBidFilePath);
            }
            else
            {
                var oneStageFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection");
                result.Add(AnnounceType.OneStage, oneStageFilePath);
            }
            return result;
        }

        /// <summary>
        /// Validates the filled-in opening list for every section folder and returns true only if
        /// each required item has a usable value. It stops at the first failure, showing one tip
        /// owned by the parent form, so at most one message appears per call.
        /// </summary>
        public bool GetOpenListResult()
        {
            var dicDirPath = GetOpenListResultDirPath();
            foreach (KeyValuePair<AnnounceType, string> section in dicDirPath)
            {
                string openListFilePath = Path.Combine(section.Value, "OpenList.xml");
                // A missing template or result file fails the whole check at once, before the
                // remaining folders are examined.
                if (!File.Exists(openListFilePath))
                {
                    MessageBoxWin.ShowTip("无开标一览表!", ConfirmButtonType.OK, this.FindForm());
                    return false;
                }
                string openListResultFilePath = Path.Combine(section.Value, "OpenListResult.xml");
                if (!File.Exists(openListResultFilePath))
                {
                    MessageBoxWin.ShowTip("请填写开标项!", ConfirmButtonType.OK, this.FindForm());
                    return false;
                }

                var openListModel = XMLHelp.LoadFromXml<OpeningList>(openListFilePath);
                var openListResultListModel = XMLHelp.LoadFromXml<List<OpenListResultVM>>(openListResultFilePath);
                // Only bid items whose announce type matches this folder's key are checked, so a
                // two-stage template listing both stages is validated per stage.
                var lstBidItem = openListModel.BidItems.Where(item => item.AnnounceType == section.Key).ToList();
                // In two-stage mode this check also rewrites the folder's OpenList.xml to keep
                // only this stage's items. The save happens before any value is checked, so it
                // takes effect even when the check later returns false.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    openListModel.BidItems = lstBidItem;
                    XMLHelp.SaveToXML(openListFilePath, openListModel);
                }
                foreach (var model in lstBidItem)
                {
                    // Results are matched to template items by RealFieldID equal to FieldID,
                    // taking the first match; an item with no matching result fails the check.
                    OpenListResultVM openListResultModel = openListResultListModel.Where(item => item.RealFieldID == model.FieldID).FirstOrDefault();
                    if (openListResultModel == null)
                    {
                        MessageBoxWin.ShowTip(string.Format("开标项[{0}],未填写!", model.FieldName),
                        ConfirmButtonType.OK, this.FindForm());
                        return false;
                    }
                    string txtInputResult = openListResultModel.Value;
                    // Whitespace-only values count as empty; Trim is called on Value directly, so
                    // the value must be non-null at this point.
                    if (string.IsNullOrEmpty(txtInputResult.Trim()))
                    {
                        MessageBoxWin.ShowTip(string.Format("开标项[{0}],未填写!", model.FieldName),
                            ConfirmButtonType.OK, this.FindForm());
                        return false;
                    }
                    else if (model.FieldType == FieldType.TYPE_PRICE)
                    {
                        // Price values are rejected outright if they contain a comma, before
                        // parsing, so "1,000" fails even though a culture-aware decimal parse
                        // could accept it, while "1000.50" passes.
                        if (openListResultModel.Value.Contains(","))
                        {
                            MessageBoxWin.ShowTip(string.Format("报价开标项[{0}]必须为数字,包含特殊符号,请检查!", model.FieldName),
                            ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                        decimal price = 0;
                        if (!decimal.TryParse(openListResultModel.Value, out price))
                        {
                            MessageBoxWin.ShowTip(string.Format("报价开标项[{0}]必须为数字!", model.FieldName),
                            ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                    else if (model.FieldType == FieldType.TYPE_DOWNRATE)
                    {
                        // Downward-float rate, fee rate and duration items need only parse as a
                        // decimal; unlike price, no comma check is made, and the parsed value is
                        // discarded.
                        decimal downRate = 0;
                        if (!decimal.TryParse(openListResultModel.Value, out downRate))
                        {
                            MessageBoxWin.ShowTip(string.Format("下浮率开标项[{0}]必须为数字!", model.FieldName),
                            ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                    else if (model.FieldType == FieldType.TYPE_RATE)
                    {
                        decimal rate = 0;
                        if (!decimal.TryParse(openListResultModel.Value, out rate))
                        {
                            MessageBoxWin.ShowTip(string.Format("费率开标项[{0}]必须为数字!", model.FieldName),
                            ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                    else if (model.FieldType == FieldType.TYPE_AGING)
                    {
                        decimal aging = 0;
                        if (!decimal.TryParse(openListResultModel.Value, out aging))
                        {
                            MessageBoxWin.ShowTip(string.Format("工期开标项[{0}]必须为数字!", model.FieldName),
                             ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Checks that the expected bid PDF exists in each section folder of the current section
        /// and returns false if any is missing.
        /// </summary>
        public bool CheckExistBidFile()
        {
            bool IsExist = true;
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                List<string> lstFilePath = new List<string>();
                var path1 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection", "投标文件（技术标）.pdf");
                var path2 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection", "投标文件（商务标）.pdf");
                lstFilePath.Add(path1);
                lstFilePath.Add(path2);
                // Both paths are always checked, so with both files absent two tips are shown in
                // turn and the result is still just false.
                lstFilePath.ForEach(l =>
                {
                    if (!File.Exists(l))
                    {
                        IsExist = false;
                        // The missing file is identified by its name fragment to pick the message:
                        // the technical PDF reports the first stage and the business PDF the
                        // second.
                        if (l.Contains("投标文件（技术标）"))
                        {
                            MessageBoxWin.ShowTip(string.Format("未导入一阶段文件"), ConfirmButtonType.OK);
                        }
                        else if (l.Contains("投标文件（商务标）"))
                        {
                            MessageBoxWin.ShowTip(string.Format("未导入二阶段文件"), ConfirmButtonType.OK);
                        }
                    }
                });
            }
            else
            {
                // One-stage mode expects exactly 投标文件.pdf; the tip text is built from that file
                // name without its extension.
                string filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection", "投标文件.pdf");
                if (!File.Exists(filePath))
                {
                    IsExist = false;
                    MessageBoxWin.ShowTip(string.Format("未导入{0}", Path.GetFileNameWithoutExtension(filePath)), ConfirmButtonType.OK);
                }

            }
            return IsExist;
        }
        //适配导入投标迁移逻辑。暂时采用先判断是否File存在，不存在，再添加投标文件
        public bool LoadForeVersionBidFile()
        {
            // Each folder is handled on its own: a BidFileList.xml that already exists is never
            // touched, and a list is written only when the list is missing and the PDF is present.
            // If both are missing, nothing is written. The method always returns true.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                string techPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection");
                string xmlBidFileList1Path = Path.Combine(techPath, "BidFileList.xml");

                if (!File.Exists(xmlBidFileList1Path))
                {
                    var techFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection", "投标文件（技术标）.pdf");
                    if (File.Exists(techFilePath))
                    {
                        // The file's creation time, formatted to the minute, becomes the import
                        // time, and the entry is marked with the uploaded status using the current
                        // user's company ID and name.
                        var fileInfo = new FileInfo(techFilePath);
                        var bidfileAttr = new BidFileAttr()
                        {
                            BidFileID = Guid.NewGuid().ToString(),
                            FileName = Path.GetFileNameWithoutExtension(techFilePath),
                            FilePath = techFilePath,
                            OperatorCode = GlobalVariableEx.CurrentUser.Companyid,
                            Operator = GlobalVariableEx.CurrentUser.UserName,
                            ImportTime = fileInfo.CreationTime.ToString("yyyy-MM-dd HH:mm"),
                            UploadStatus = "已上传",
                        };
                        // Writes a new list holding just this one entry, with a fresh GUID as its
                        // ID.
                        SaveBidFileAtrr(xmlBidFileList1Path, new List<BidFileAttr>() { bidfileAttr });
                    }
                }
                string busPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection");
                string xmlBidFileList2Path = Path.Combine(busPath, "BidFileList.xml");
                if (!File.Exists(xmlBidFileList2Path))
                {
                    var busFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection", "投标文件（商务标）.pdf");
                    if (File.Exists(busFilePath))
                    {
                        var fileInfo = new FileInfo(busFilePath);
                        var bidfileAttr = new BidFileAttr()
                        {
                            BidFileID = Guid.NewGuid().ToString(),
                            FileName = Path.GetFileNameWithoutExtension(busFilePath),
                            FilePath = busFilePath,
                            OperatorCode = GlobalVariableEx.CurrentUser.Companyid,
                            Operator = GlobalVariableEx.CurrentUser.UserName,
                            ImportTime = fileInfo.CreationTime.ToString("yyyy-MM-dd HH:mm"),
                            UploadStatus = "已上传",
                        };
                        SaveBidFileAtrr(xmlBidFileList2Path, new List<BidFileAttr>() { bidfileAttr });
                    }
                }
            }
            else
            {
                var oneStagePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection");
                string xmlBidFileListPath = Path.Combine(oneStagePath, "BidFileList.xml");
                if (!File.Exists(xmlBidFileListPath))
                {
                    var filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection", "投标文件.pdf");
                    if (File.Exists(filePath))
                    {
                        var fileInfo = new FileInfo(filePath);
                        var bidfileAttr = new BidFileAttr()
                        {
                            BidFileID = Guid.NewGuid().ToString(),
                            FileName = Path.GetFileNameWithoutExtension(filePath),
                            FilePath = filePath,
                            OperatorCode = GlobalVariableEx.CurrentUser.Companyid,
                            Operator = GlobalVariableEx.CurrentUser.UserName,
                            ImportTime = fileInfo.CreationTime.ToString("yyyy-MM-dd HH:mm"),
                            UploadStatus = "已上传",
                        };
                        SaveBidFileAtrr(xmlBidFileListPath, new List<BidFileAttr>() { bidfileAttr });
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 保存投标文件属性
        /// </summary>
        private void SaveBidFileAtrr(string xmlBidFileListPath, List<BidFileAttr> lstTempAttr)
        {
            // Builds a fresh list model from only the given entries, so saving replaces any
            // earlier list at that path instead of appending to it. The update time is stamped to
            // the second and the edit flag is reset to false.
            var model = new BidFileList();
            model.lstBidFileAttr = lstTempAttr;
            model.LastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.bFileEdit = false;
            XMLHelp.SaveToXML(xmlBidFileListPath, model);
        }
        /// <summary>
        /// 转换为大写字母
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string ConvertToChinese(decimal number)
        {
            // Any exception during formatting or replacement is swallowed and an empty string is
            // returned, so callers cannot tell a failure from empty output.
            try
            {
                // The custom numeric format prints the digits with marker letters between them and
                // a fixed two-digit fraction after the point, leaving placeholders for unit
                // characters.
                var chineseNum = number.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");
                // The regex drops leading non-significant characters and collapses runs of zeros
                // and their unit markers, keeping a single zero only where a nonzero digit follows
                // within the same group.
                var compacted = System.Text.RegularExpressions.Regex.Replace(chineseNum, "((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\\.]|$))))", "${b}${z}");
                // Each remaining character is mapped by its code offset from '-' into the lookup
                // string: '-' becomes 负, '.' becomes 元 and '0' becomes 零, with '1' to '9'
                // following in order, and later positions hold the unit characters for the marker
                // letters.
                var chinese = System.Text.RegularExpressions.Regex.Replace(compacted, ".", m => "负元空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万亿兆京垓秭穰"[m.Value[0] - '-'].ToString());
                return chinese;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs LoadForeVersionBidFile before any child control is created, so a list file it
        /// writes is already on disk when the import controls are set up.
        /// </summary>
        private void ucBidFileImport_Load(object sender, EventArgs e)
        {
            LoadForeVersionBidFile();
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                string oneStageMarkable = string.Empty, twoStageMarkable = string.Empty;
                // The stage captions are read from the OpenList.xml at the section root, not from
                // a stage folder, and only when it exists and IsTwoStage is 1; otherwise both stay
                // empty strings.
                string xmlOpenListPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "OpenList.xml");
                if (File.Exists(xmlOpenListPath))
                {
                    var openListModel = XMLHelp.LoadFromXml<OpeningList>(xmlOpenListPath);
                    if (openListModel.IsTwoStage == 1)
                    {
                        oneStageMarkable = openListModel.OneStageMarkable;
                        twoStageMarkable = openListModel.TwoStageMarkable;
                    }
                }
                // The technical import control goes in the first file panel and the business
                // control in the second, and both raise the same re-edit handler.
                var techFile = new ucImportFile();
                techFile.SetImportFileType(EmBidFileType.TechBidFile, oneStageMarkable);
                techFile.ReEditBidFileEvt += UcBidFile_ReEditBidFileEvt;
                techFile.Dock = DockStyle.Fill;
                plBidFile1.Controls.Add(techFile);

                var busFile = new ucImportFile();
                busFile.SetImportFileType(EmBidFileType.BusBidFile, twoStageMarkable);
                busFile.ReEditBidFileEvt += UcBidFile_ReEditBidFileEvt;
                busFile.Dock = DockStyle.Fill;
                plBidFile2.Controls.Add(busFile);

                ucOpenListUI openList = new ucOpenListUI();
                openList.Dock = DockStyle.Fill;
                plOpenList.Controls.Add(openList);
                // The project-list panel is hidden in both modes; one-stage mode also hides the
                // second file panel, since only one import control is added.
                plProjectList.Visible = false;
            }
            else
            {
                var bidFile = new ucImportFile();
                bidFile.SetImportFileType(EmBidFileType.BidFile, "");
                bidFile.ReEditBidFileEvt += UcBidFile_ReEditBidFileEvt;
                bidFile.Dock = DockStyle.Fill;
                plBidFile1.Controls.Add(bidFile);

                ucOpenListUI openList = new ucOpenListUI();
                openList.Dock = DockStyle.Fill;
                plOpenList.Controls.Add(openList);
                plBidFile2.Visible = false;
                plProjectList.Visible = false;
            }
        }
        /// <summary>
        /// After a file is re-edited, this reloads the opening list and then redraws the import
        /// controls in panel order. It returns at the first panel lookup that yields null, so in
        /// one-stage mode, where the second file panel has no control, only the first import
        /// control is refreshed.
        /// </summary>
        private void UcBidFile_ReEditBidFileEvt()
        {
            ucOpenListUI openList = CommonHelperEx.getExistControls<ucOpenListUI, Panel>(plOpenList);
            if (openList == null)
            {
                return;
            }
            openList.LoadOpenList();
            ucImportFile ucBidFile1 = CommonHelperEx.getExistControls<ucImportFile, Panel>(plBidFile1);
            if (ucBidFile1 == null)
            {
                return;
            }
            ucBidFile1.RefreshGraphics();
            ucImportFile ucBidFile2 = CommonHelperEx.getExistControls<ucImportFile, Panel>(plBidFile2);
            if (ucBidFile2 == null)
            {
                return;
            }
            ucBidFile2.RefreshGraphics();
        }
    }
}

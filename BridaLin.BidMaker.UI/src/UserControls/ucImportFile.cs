/*
 * Lets the user import a bid document and its PDF attachments into a working folder for the
 * current bid section, list them in a grid, and keep that list in BidFileList.xml. The main
 * document may be Word or PDF and is always stored as a PDF. Attachments must be PDFs and are
 * copied into the same folder. SetImportFileType sets the mode and captions, and GetCurrentDirPath
 * turns the mode plus the global section into the folder that import, save and load all share. The
 * Load event restores the saved list and locks row edits through Program.IsImportEditable, and the
 * re-edit button unlocks them and raises ReEditBidFileEvt.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using Aspose.Words;
using DevExpress.XtraGrid.Views.Base;

namespace BridaLin.BidMaker.UI.UserControls
{
    public partial class ucImportFile : UserControl
    {

        /// <summary>
        /// 导入文件附件列表
        /// </summary>
        private List<BidFileAttr> lstBidFileAttr = new List<BidFileAttr>();
        /// <summary>
        /// 导入文件类型
        /// </summary>
        private EmBidFileType emBidFileType = EmBidFileType.BidFile;
        /// <summary>
        /// Optional text placed inside the heading for two-stage sections; SetDefaultParam strips
        /// its line breaks first.
        /// </summary>
        private string ImportFileTitle { get; set; }
        public ucImportFile()
        {
            // The attach button stays disabled and the re-edit button hidden until an import or a
            // saved list turns them on.
            InitializeComponent();
            InitDisableLinkEdit();
            btnAddAttach.Enabled = false;
            btnReEditFile.Visible = false;
        }

        /// <summary>
        /// Set this before the Load event for two-stage sections, because GetCurrentDirPath reads
        /// emBidFileType. With the default BidFile type it returns an empty string, and the list
        /// file is then looked up by a relative path.
        /// </summary>
        public void SetImportFileType(EmBidFileType BidFileType, string title = "")
        {
            emBidFileType = BidFileType;
            ImportFileTitle = title;
            SetDefaultParam();
        }

        /// <summary>
        /// 初始化禁止编辑按钮
        /// </summary>
        private void InitDisableLinkEdit()
        {
            // Each handler is removed before it is added, so calling this more than once still
            // leaves exactly one subscription per link.
            this.repositoryItemHyperLinkEditReUpload.Click -= RepositoryItemHyperLinkEditReUpload_Click;
            this.repositoryItemHyperLinkEditDel.Click -= RepositoryItemHyperLinkEditDel_Click;
            this.repositoryItemHyperLinkEditView.Click -= RepositoryItemHyperLinkEditView_Click;
            this.repositoryItemHyperLinkEditReUpload.Click += RepositoryItemHyperLinkEditReUpload_Click;
            this.repositoryItemHyperLinkEditDel.Click += RepositoryItemHyperLinkEditDel_Click;
            this.repositoryItemHyperLinkEditView.Click += RepositoryItemHyperLinkEditView_Click;

            // Builds a centered, grey, fixed-height link editor with the same caption and null
            // text as the delete link.
            DisableLinkEdit = new RepositoryItemMyHyperLinkEdit();
            DisableLinkEdit.Appearance.Options.UseTextOptions = true;
            DisableLinkEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            DisableLinkEdit.Appearance.ForeColor = Color.Gray;
            DisableLinkEdit.AutoHeight = false;
            DisableLinkEdit.Caption = "删除";
            DisableLinkEdit.NullText = "删除";
        }

        /// <summary>
        /// 禁止编辑按钮
        /// </summary>
        private RepositoryItemMyHyperLinkEdit DisableLinkEdit = null;

        /// <summary>
        /// 禁止编辑按钮
        /// </summary>
        private void DisableLinkEdit_Click(object sender, EventArgs e)
        {
            MessageBoxWin.ShowTip("不可编辑,需要重新导入投标文件请点击[重新编制投标文件]按钮", this.FindForm());
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            // Attachments are PDF only. Each is checked by AddInputFile, copied into the section
            // folder under its own file name, listed with a new GUID, and then the whole list is
            // saved.
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "pdf文件|*.pdf";
            if (oFile.ShowDialog(this) == DialogResult.OK)
            {
                if (!AddInputFile(oFile.FileName)) return;

                string currentDir = GetCurrentDirPath();
                // Example: choosing D:\x\附件1.pdf in a one-stage section gives
                // DocumentTemp\<bidSectionID>\BidFiles\OneStageSection\附件1.pdf, listed as 附件1.
                string copyProjFileName = Path.Combine(currentDir, Path.GetFileName(oFile.FileName));

                string FileNameTemp = Path.GetFileNameWithoutExtension(copyProjFileName);
                // Entries are compared by name without extension and by path, before the copy, so
                // a file that would replace a listed one (such as the main document's PDF under its
                // display name) is neither copied nor listed.
                if (lstBidFileAttr.Where(item => item.FileName == FileNameTemp || item.FilePath == copyProjFileName).Any()) return;
                // Overwrite is allowed here, because the duplicate check above has already run.
                File.Copy(oFile.FileName, copyProjFileName, true);

                BidFileAttr bAttr = new BidFileAttr();
                bAttr.BidFileID = System.Guid.NewGuid().ToString();
                bAttr.FileName = FileNameTemp;
                bAttr.FilePath = copyProjFileName;
                // OperatorCode holds the user's company id, not a user id.
                bAttr.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
                bAttr.Operator = GlobalVariableEx.CurrentUser.UserName;
                bAttr.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                bAttr.UploadStatus = "已上传";

                lstBidFileAttr.Add(bAttr);
                btnAddAttach.Enabled = true;
                // Setting DataSource to null first makes the grid rebind the same list instance,
                // so the new row shows.
                this.gridControl1.DataSource = null;
                this.gridControl1.DataSource = lstBidFileAttr;
                this.gridControl1.Visible = true;
                // Saving with IsEdit true also sets Program.IsEdit to true.
                SaveBidFileAtrr(lstBidFileAttr, true);
            }
        }

        /// <summary>
        /// 设置默认导入参数(根据当前导入类型)
        /// </summary>
        private void SetDefaultParam()
        {
            // IsSecondBid == 1 marks a two-stage section. The ?. operator makes a null section
            // take the else branch.
            if (GlobalVariableEx.CurrentBidsection?.IsSecondBid == 1)
            {
                // Line breaks are removed so the title fits on the single-line heading label.
                if (ImportFileTitle != null)
                    ImportFileTitle = ImportFileTitle.Replace("\n", "").Replace("\r", "");
                // TechBidFile maps to stage one and pb_importFile1, and BusBidFile maps to stage
                // two and pb_importFile2. In a two-stage section, any other type leaves the
                // captions and pictures as they were.
                if (emBidFileType == EmBidFileType.TechBidFile)
                {
                    lblTile.Text = "导入一阶段文件(建议导入PDF格式文件)";
                    if (!string.IsNullOrEmpty(ImportFileTitle))
                    {
                        lblTile.Text = $"导入一阶段文件 ({ImportFileTitle},建议导入PDF格式文件)";
                    }
                    btn_ImportBidFile.Text = "导入一阶段投标文件";
                    pb_importFile1.Visible = true;
                    pb_importFile2.Visible = false;
                    pb_importFile0.Visible = false;

                    // The visible picture acts as a second import button. Removing the handler
                    // before adding it keeps repeated SetImportFileType calls from firing the
                    // import twice.
                    pb_importFile1.Click -= btn_ImportBidFile_Click;
                    pb_importFile1.Click += btn_ImportBidFile_Click;
                }
                else if (emBidFileType == EmBidFileType.BusBidFile)
                {
                    lblTile.Text = "导入二阶段文件(建议导入PDF格式文件)";
                    if (!string.IsNullOrEmpty(ImportFileTitle))
                    {
                        lblTile.Text = $"导入二阶段文件 ({ImportFileTitle},建议导入PDF格式文件)";
                    }
                    btn_ImportBidFile.Text = "导入二阶段投标文件";
                    pb_importFile1.Visible = false;
                    pb_importFile2.Visible = true;
                    pb_importFile0.Visible = false;

                    pb_importFile2.Click -= btn_ImportBidFile_Click;
                    pb_importFile2.Click += btn_ImportBidFile_Click;
                }
            }
            else
            {
                lblTile.Text = "导入投标文件(建议导入PDF格式文件)";
                btn_ImportBidFile.Text = "导入投标文件";
                pb_importFile1.Visible = false;
                pb_importFile2.Visible = false;
                pb_importFile0.Visible = true;

                // IsPrePart is compared as the string "1". When it matches, the pre-qualification
                // captions replace the bid captions.
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    lblTile.Text = "导入资格预审文件(建议导入PDF格式文件)";
                    btn_ImportBidFile.Text = "导入资格预审文件";
                }
                pb_importFile0.Click -= btn_ImportBidFile_Click;
                pb_importFile0.Click += btn_ImportBidFile_Click;
            }
        }

        /// <summary>
        /// 获取当前文件目录路径
        /// </summary>
        private string GetCurrentDirPath()
        {
            // Example: a two-stage section with TechBidFile gives
            // DocumentTemp\<bidSectionID>\BidFiles\TechnologySection. A one-stage section always
            // uses OneStageSection, whatever the type.
            string currentDir = "";
            if (GlobalVariableEx.CurrentBidsection?.IsSecondBid == 1)
            {
                if (emBidFileType == EmBidFileType.TechBidFile)
                    currentDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection");
                else if (emBidFileType == EmBidFileType.BusBidFile)
                    currentDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection");
            }
            else
            {
                currentDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection");
            }
            return currentDir;
        }

        /// <summary>
        /// 导入投标文件(标)
        /// </summary>
        private void btn_ImportBidFile_Click(object sender, EventArgs e)
        {
            // Always imports with the control's own type, so the button and the pictures behave
            // the same way.
            ImportBidFile(emBidFileType);
        }

        /// <summary>
        /// 校验导入的PDF文件是否可用
        /// </summary>
        /// <param name="file"></param>
        public bool AddInputFile(String file)
        {
            // Only a name whose extension contains "pdf" in any case is tested by Combiner. A .doc
            // or .docx returns true without any check.
            if (Path.GetExtension(file).ToLower().Contains("pdf"))
            {
                Combiner.SourceTestResult testResult = Combiner.TestSourceFile(file);
                switch (testResult)
                {
                    // Only OK passes. An encrypted PDF and a damaged PDF both show the same
                    // prompt.
                    case Combiner.SourceTestResult.OK: return true;
                    case Combiner.SourceTestResult.FileNotFound:
                        break;
                    case Combiner.SourceTestResult.FileProtect:
                        MessageBoxWin.ShowTip("请检查PDF文件是否已加密！", this.FindForm());
                        return false;
                    case Combiner.SourceTestResult.FileHasError:
                        MessageBoxWin.ShowTip("请检查PDF文件是否已加密！", this.FindForm());
                        return false;
                }
                // FileNotFound, and any result not listed above, ends here and returns false
                // without a message.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 导入文档
        /// </summary>
        /// <param name="fileType">导入文件类型</param>
        /// <param name="IsReUpload">是否重新导入</param>
        /// <param name="BidFileInfo">导入原文件对象</param>
        public void ImportBidFile(EmBidFileType fileType = EmBidFileType.BidFile, bool IsReUpload = false, BidFileAttr BidFileInfo = null)
        {
            // Needs a selected section. Picks a Word or PDF file, checks it, writes it as a PDF to
            // a fixed name for the section and type, and then either updates the timestamp of an
            // existing entry (re-upload) or adds a new entry.
            string pdfTempPath = "";//pdf文档临时生成目录
            if (GlobalVariableEx.CurrentBidsection == null)
            {
                MessageBoxWin.ShowTip("未选择项目,请先选择项目", this.FindForm());
                return;
            }
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "word或pdf文件|*.doc*;*.pdf";
            if (oFile.ShowDialog(this) != DialogResult.OK)
                return;
            if (!AddInputFile(oFile.FileName)) return;

            // The global document name is built from the project name, project id and the picked
            // extension, for example 名称_123.docx. The target path below does not use it.
            string fileName = GlobalVariableEx.CurrentProject.TendProjectName + "_" + GlobalVariableEx.CurrentProject.TendProjectId + Path.GetExtension(oFile.FileName);
            GlobalVariableEx.Documentfile = fileName;

            string tempPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            // Example: BusBidFile in a two-stage section writes
            // BidFiles\BusinessSection\投标文件（商务标）.pdf, and a one-stage section writes
            // BidFiles\OneStageSection\投标文件.pdf.
            if (GlobalVariableEx.CurrentBidsection?.IsSecondBid == 1)
            {
                if (fileType == EmBidFileType.TechBidFile)
                    pdfTempPath = Path.Combine(tempPath, "TechnologySection", "投标文件（技术标）.pdf");
                else if (fileType == EmBidFileType.BusBidFile)
                    pdfTempPath = Path.Combine(tempPath, "BusinessSection", "投标文件（商务标）.pdf");
            }
            else
            {
                pdfTempPath = Path.Combine(tempPath, "OneStageSection", "投标文件.pdf");
            }

            // The copy or conversion is handed to frmWaiting as DoAction, which receives a
            // BackgroundWorker for progress text. ShowDialog returns after the dialog closes, and
            // the code that follows then checks the output file.
            frmWaiting frm = new frmWaiting(true, 30000);
            frm.DoAction += (BackgroundWorker bkw) =>
            {
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    bkw.ReportProgress(0, "正在处理资格预审文件,请稍等...");
                }
                else
                {
                    bkw.ReportProgress(0, "正在处理投标文件,请稍等...");
                }
                string pdfDic = Path.GetDirectoryName(pdfTempPath);
                // The section folder may not exist on the first import, so it is created before
                // the write.
                if (!Directory.Exists(pdfDic))
                {
                    Directory.CreateDirectory(pdfDic);
                }

                if (Path.GetExtension(oFile.FileName).ToLower() == ".pdf")
                {
                    // A PDF is copied as is and overwrites any earlier output at the same fixed
                    // path.
                    File.Copy(oFile.FileName, pdfTempPath, true);
                }
                else
                {
                    try
                    {
                        // Word files go through PdfHelper first. If it throws, Aspose.Words loads
                        // the document and saves it as a PDF to the same path.
                        PdfHelper.Word2PDF(oFile.FileName, pdfTempPath);
                    }
                    catch (Exception)
                    {
                        Document doc = new Document(oFile.FileName);
                        doc.Save(pdfTempPath, Aspose.Words.SaveFormat.Pdf);
                    }
                }
            };
            frm.ShowDialog();
            frm.Dispose();

            // On re-upload the new PDF has already replaced the file at the same fixed path, so
            // only the entry matched by BidFileID gets a new timestamp.
            if (IsReUpload)
            {
                BidFileAttr file = lstBidFileAttr.Where(item => item.BidFileID == BidFileInfo.BidFileID).FirstOrDefault();
                file.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                this.btn_ImportBidFile.Visible = false;
                SaveBidFileAtrr(lstBidFileAttr, true);
            }
            else
            {
                // The display name follows the output path. For example, a path containing
                // 投标文件（技术标） becomes 一阶段投标文件, and a pre-qualification section always becomes
                // 资格预审文件.
                var displayName = "投标文件";
                if (pdfTempPath.Contains("投标文件（技术标）"))
                {
                    displayName = "一阶段投标文件";
                }
                else if (pdfTempPath.Contains("投标文件（商务标）"))
                {
                    displayName = "二阶段投标文件";
                }
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    displayName = "资格预审文件";
                }

                // An entry is added only if the PDF exists after the waiting form closes. If the
                // conversion produced nothing, no row is added, but the grid still rebinds below.
                if (File.Exists(pdfTempPath))
                {
                    BidFileAttr bAttr = new BidFileAttr();
                    bAttr.BidFileID = System.Guid.NewGuid().ToString();
                    bAttr.FileName = displayName;
                    bAttr.FilePath = pdfTempPath;
                    bAttr.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
                    bAttr.Operator = GlobalVariableEx.CurrentUser.UserName;
                    bAttr.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    bAttr.UploadStatus = "已上传";

                    lstBidFileAttr.Add(bAttr);
                    btn_ImportBidFile.Visible = false;
                    //设置有附件导入,允许重新导入
                    btnAddAttach.Enabled = true;
                    // The picture box is picked by the control's own type, not by fileType.
                    if (emBidFileType == EmBidFileType.TechBidFile)
                    {
                        pb_importFile1.Visible = false;
                    }
                    else if (emBidFileType == EmBidFileType.BusBidFile)
                    {
                        pb_importFile2.Visible = false;
                    }
                    else if (emBidFileType == EmBidFileType.BidFile)
                    {
                        pb_importFile0.Visible = false;
                    }
                    SaveBidFileAtrr(lstBidFileAttr, true);
                }
            }
            // This runs on every path, including re-upload and a missing output. It shows the grid
            // and the re-edit button.
            this.gridControl1.DataSource = null;
            this.gridControl1.DataSource = lstBidFileAttr;
            this.gridControl1.Visible = true;
            this.btnReEditFile.Visible = true;
        }

        private void ucImportFile_Load(object sender, EventArgs e)
        {
            // A non-empty saved list means the files were imported before. The list is restored
            // with every import control hidden and row edits locked until the re-edit button is
            // pressed. An empty list leaves the constructor's state as it is.
            List<BidFileAttr> lstTempAttr = LoadBidFileAttr();
            if (lstTempAttr.Any())
            {
                
                lstBidFileAttr = lstTempAttr;
                this.gridControl1.DataSource = null;
                this.gridControl1.DataSource = lstTempAttr;
                this.gridControl1.Visible = true;
                this.btn_ImportBidFile.Visible = false;
                this.btnAddAttach.Enabled = false;
                this.btnReEditFile.Visible = true;
                this.pb_importFile0.Visible = false;
                this.pb_importFile1.Visible = false;
                this.pb_importFile2.Visible = false;
                Program.IsImportEditable = false;
            }
        }

        /// <summary>
        /// 保存投标文件附件列表
        /// </summary>
        private void SaveBidFileAtrr(List<BidFileAttr> lstTempAttr, bool IsEdit = false)
        {
            // Writes the field lstBidFileAttr, not the argument, together with the save time and
            // the edit flag. The flag is mirrored into Program.IsEdit.
            Program.IsEdit = IsEdit;
            string currentDir = GetCurrentDirPath();
            string savePath = Path.Combine(currentDir, "BidFileList.xml");

            BidFileList bfList = new BidFileList();
            bfList.lstBidFileAttr = lstBidFileAttr;
            bfList.LastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            bfList.bFileEdit = IsEdit;
            XMLHelp.SaveToXML(savePath, bfList);
        }

        /// <summary>
        /// 加载附件列表
        /// </summary>
        private List<BidFileAttr> LoadBidFileAttr()
        {
            // A missing XML file gives an empty list and leaves Program.IsEdit unchanged.
            // Otherwise Program.IsEdit is restored from the saved flag.
            List<BidFileAttr> lstTempAttr = new List<BidFileAttr>();
            string currentDir = GetCurrentDirPath();
            string readPath = Path.Combine(currentDir, "BidFileList.xml");
            if (File.Exists(readPath))
            {
                BidFileList bfList= XMLHelp.LoadFromXml<BidFileList>(readPath);
                lstTempAttr = bfList.lstBidFileAttr;
                Program.IsEdit = bfList.bFileEdit;
            }
            return lstTempAttr;
        }

        /// <summary>
        /// 预览文件
        /// </summary>
        private void RepositoryItemHyperLinkEditView_Click(object sender, EventArgs e)
        {
            // FocusedRowHandle is used directly as the index into the bound list.
            List<BidFileAttr> lstTempAttr = gridControl1.DataSource as List<BidFileAttr>;
            if (lstTempAttr == null) return;
            BidFileAttr bAttr = lstTempAttr[bandedGridView1.FocusedRowHandle];
            FrmPdfView frm = new FrmPdfView(bAttr.FilePath, "投标文件预览", false);
            frm.ShowInTaskbar = false;
            frm.MaximizeBox = true;
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        private void RepositoryItemHyperLinkEditDel_Click(object sender, EventArgs e)
        {
            // Edits are refused until btnReEditFile_Click sets Program.IsImportEditable. The Load
            // event clears it when a saved list exists.
            if (!Program.IsImportEditable)
            {
                MessageBoxWin.ShowTip("文件已上传,如需操作,请点击【重新编制投标文件】按钮！");
                return;
            }

            List<BidFileAttr> lstTempAttr = gridControl1.DataSource as List<BidFileAttr>;
            if (lstTempAttr == null) return;

            // Row 0 holds the main document, the first entry added. It can only be uploaded again,
            // never deleted.
            if (bandedGridView1.FocusedRowHandle == 0)
            {
                MessageBoxWin.ShowTip("投标文件只允许重新上传,不允许删除！", this.FindForm());
                return;
            }

            if (!MessageBoxWin.ShowQuestion("是否确认删除?", this.FindForm()))
                return;

            BidFileAttr bAttr = lstTempAttr[bandedGridView1.FocusedRowHandle];
            if (File.Exists(bAttr.FilePath))
            {
                // The file on disk is deleted before its entry is removed from the list.
                File.Delete(bAttr.FilePath);
            }
            // The grid's DataSource is always the lstBidFileAttr instance, so removing the entry
            // here also removes it from the field that is saved below.
            lstTempAttr.Remove(bAttr);
            this.gridControl1.DataSource = null;
            this.gridControl1.DataSource = lstBidFileAttr;

            SaveBidFileAtrr(lstBidFileAttr,true);
        }

        /// <summary>
        /// 重新导入文件
        /// </summary>
        private void RepositoryItemHyperLinkEditReUpload_Click(object sender, EventArgs e)
        {
            if (!Program.IsImportEditable)
            {
                MessageBoxWin.ShowTip("文件已上传,如需操作,请点击【重新编制投标文件】按钮！");
                return;
            }

            List<BidFileAttr> lstTempAttr = gridControl1.DataSource as List<BidFileAttr>;
            if (lstTempAttr == null) return;
            BidFileAttr focusedFile = lstTempAttr[bandedGridView1.FocusedRowHandle];
            // Row 0 goes back through ImportBidFile, which accepts Word or PDF and keeps the fixed
            // output name. Other rows go through ReImportFile, which accepts PDF only.
            if (bandedGridView1.FocusedRowHandle == 0)
            {
                ImportBidFile(emBidFileType, true, focusedFile);
            }
            else
            {
                ReImportFile(focusedFile);

            }
        }

        /// <summary>
        /// 重新导入文件
        /// </summary>
        /// <param name="fileAttr"></param>
        private void ReImportFile(BidFileAttr fileAttr)
        {
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "pdf文件|*.pdf";
            if (oFile.ShowDialog(this) == DialogResult.OK)
            {
                string currentDir = GetCurrentDirPath();
                // New content is written over the entry's existing path, so its listed name stays
                // the same. For example, choosing 新.pdf for the entry 附件1 overwrites ...\附件1.pdf.
                string updateProjFileName = Path.Combine(currentDir, Path.GetFileName(fileAttr.FilePath));

                // This rejects a chosen file whose name appears in another listed path.
                if (lstBidFileAttr.Where(item => item.BidFileID != fileAttr.BidFileID && item.FilePath.Contains(oFile.SafeFileName)).Any())
                {
                    MessageBoxWin.ShowTip("无法上传相同的文件！", this.FindForm());
                    return;
                }
                File.Copy(oFile.FileName, updateProjFileName, true);

                BidFileAttr file = lstBidFileAttr.Where(item => item.BidFileID == fileAttr.BidFileID).FirstOrDefault();
                file.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                SaveBidFileAtrr(lstBidFileAttr, true);
                this.gridControl1.DataSource = null;
                this.gridControl1.DataSource = lstBidFileAttr;
                this.gridControl1.Visible = true;
                return;
            }
        }

        public void RefreshGraphics()
        {
            // Reloading the list also refreshes Program.IsEdit, but the grid is not rebound here.
            // With any saved entries, the import button is hidden, attachments are enabled and the
            // re-edit button is hidden.
            List<BidFileAttr> lstTempAttr = this.LoadBidFileAttr();
            if (lstTempAttr.Any())
            {
                this.btn_ImportBidFile.Visible = false;
                this.btnAddAttach.Enabled = true;
                this.btnReEditFile.Visible = false;
            }
        }

        private void bandedGridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Row handles start at 0, so handle 0 is shown as 1.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 重新编辑投标文件时调用
        /// </summary>
        public event Action ReEditBidFileEvt = null;

        /// <summary>
        /// 重新编辑投标文件
        /// </summary>
        private void btnReEditFile_Click(object sender, EventArgs e)
        {
            // After the user confirms, unlocking sets Program.IsImportEditable. The grid and the
            // control are then redrawn, attachments are enabled, this button is hidden, and
            // ReEditBidFileEvt tells subscribers that re-editing has started.
            if (!MessageBoxWin.ShowQuestion("重新导入投标文件需要重新进行签章操作,是否继续?", this.FindForm()))
                return;

            Program.IsImportEditable = true;
            this.bandedGridView1.RefreshData();
            this.Refresh();
            this.btnAddAttach.Enabled = true;
            this.btnReEditFile.Visible = false;
            ReEditBidFileEvt?.Invoke();
        }

        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

        }
    }
}

/*
 * Hosts an ActiveX PDF viewer for signing bid documents, and builds the PDFs it shows. Create
 * merges the PDFs listed in each section's BidFileList.xml and, when CA is in use, appends an
 * open-list confirmation letter rendered from a Word template with Aspose.Words. It writes the
 * results under BidFilesCreate and leaves "_打印版" copies in the source folders, which RunPrint
 * zips. When the bid section's IsSecondBid is not 1 one merged file is shown; otherwise InitUI
 * builds a two-step panel whose labels switch the viewer, through ClickAction, between the
 * technology and business files. The constructor must build the designer panels, then the viewer,
 * then InitUI; the signing methods log in before sending any command to the viewer.
 */
using CSharp.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using PdfMerge = BridaLin.Common.Utility.PdfMerge;
using Bookmark = Aspose.Words.Bookmark;
using Document = Aspose.Words.Document;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 签章界面
    /// </summary>
    public class ucNewSignBidFileEx : UserControl
    {
        /// <summary>
        /// The viewer is created in code by LoadPDFControl, not by InitializeComponent. ClosePDF
        /// disposes it and sets it to null; AxHWPostil1_HandleDestroyed and IsEleSign check for
        /// null before using it.
        /// </summary>
        private AxHWPOSTILLib.AxHWPostil axHWPostil1;
        private System.Windows.Forms.Panel plForm;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Filled at run time by InitUI, only in the second stage, with one icon and one label per
        /// step and a thin connector panel between them.
        /// </summary>
        private System.Windows.Forms.Panel pnlNode;
        /// <summary>
        /// Receives the viewer in LoadPDFControl, which also copies this panel's size before
        /// docking the viewer to fill it.
        /// </summary>
        private System.Windows.Forms.Panel plMain;

        /// <summary>
        /// Raised by ClickAction with a null node and the step tag string ("TechnologyBid" or
        /// "BusinessBid") as the second argument.
        /// </summary>
        public event Action<SystemNodeVM, object> subPageChanged;

        private string outPdfPath = string.Empty;

        private List<FileChapterVM> listFileChapterVM = new List<FileChapterVM>();

        private string saveXmlPath = string.Empty;
        /// <summary>
        /// 当前节点
        /// </summary>
        private SystemNodeVM CurrentNode = null;

        /// <summary>
        /// 当前图标
        /// </summary>
        PictureBox _picBox = null;

        /// <summary>
        /// 当前标签
        /// </summary>
        Label _lab = null;

        /// <summary>
        /// 查找界面对象
        /// </summary>
        frmSearch searchDlg = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of the three calls matters: LoadPDFControl reads plMain, which
        /// InitializeComponent creates, and InitUI closes and loads documents in the viewer that
        /// LoadPDFControl creates.
        /// </summary>
        public ucNewSignBidFileEx()
        {
            InitializeComponent();
            LoadPDFControl(false);
            InitUI();
        }

        /// <summary>
        /// 加载华为Pdf控件
        /// </summary>
        /// <param name="isReadOnly"></param>
        private void LoadPDFControl(bool isReadOnly = false)
        {
            // The viewer's saved OcxState is read from the resource file of the PDFPreviewEx type,
            // under the key "axHWPostil1.OcxState", not from this control's own resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFPreviewEx));
            this.axHWPostil1 = new AxHWPOSTILLib.AxHWPostil();
            ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).BeginInit();
            // The property setup, including OcxState, happens between BeginInit and EndInit,
            // before the control is added to plMain and gets its window.
            this.axHWPostil1.Enabled = true;
            this.axHWPostil1.Size = plMain.Size;
            this.axHWPostil1.Name = "axHWPostil1";
            this.axHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axHWPostil1.OcxState")));
            this.axHWPostil1.TabIndex = 4;
            this.axHWPostil1.Visible = true;
            this.axHWPostil1.Dock = DockStyle.Fill;
            // Removing the handler before adding it keeps one subscription if this method runs
            // again on the same viewer instance.
            this.axHWPostil1.HandleDestroyed -= AxHWPostil1_HandleDestroyed;
            this.axHWPostil1.HandleDestroyed += AxHWPostil1_HandleDestroyed;
            this.plMain.Controls.Add(this.axHWPostil1);
            ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).EndInit();
            // Both branches set the same values, so the toolbar and default menu stay hidden
            // whatever isReadOnly is.
            if (isReadOnly)
            {
                this.axHWPostil1.ShowToolBar = 0;
                this.axHWPostil1.ShowDefMenu = 0;
            }
            else
            {
                this.axHWPostil1.ShowToolBar = 0;
                this.axHWPostil1.ShowDefMenu = 0;
            }
        }
        /// <summary>
        /// 释放函数，保存pdf中的签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxHWPostil1_HandleDestroyed(object sender, EventArgs e)
        {
            // note stays 0 when the viewer is null, so nothing is saved and PathName is never
            // read.
            int note = 0;
            if (axHWPostil1 != null)
            {
                note = axHWPostil1.GetNoteNum(3);
            }
            if (note > 0)
            {
                string path = Path.Combine(Path.GetDirectoryName(axHWPostil1.PathName), Path.GetFileNameWithoutExtension(axHWPostil1.PathName) + ".pdf");
                axHWPostil1.SaveTo(path, "pdf", 1);
            }
        }
        /// <summary>
        ///  关闭当前文指定文档
        /// </summary>
        public void ClosePDF()
        {
            try
            {
                if (axHWPostil1 != null)
                {
                    string path = Path.Combine(Path.GetDirectoryName(axHWPostil1.PathName), Path.GetFileNameWithoutExtension(axHWPostil1.PathName) + ".pdf");
                    axHWPostil1.SaveTo(path, "pdf", 1);
                    axHWPostil1.CloseDoc(1);//(Document)
                    axHWPostil1.Dispose();
                    // After this the field is null, so a later IsEleSign returns false.
                    axHWPostil1 = null;
                    //文件流不及时关闭会报错，因此手动关闭
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 生成投标文件
        /// </summary>
        /// <returns></returns>
        public bool Create()
        {
            bool res = false;
            if (GlobalVariableEx.CurrentBidsection == null) return res;
            //源文件路径
            string SourceFilesDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            string CreateFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            frmWaiting waiting = new frmWaiting(false, 30000);
            // Every path through this callback ends by closing the waiting form through
            // SafeInvoke, which is what lets ShowDialog below return.
            waiting.DoAction += bgw =>
            {
                try
                {
                    string dirPath = string.Empty;
                    // The stage is chosen here. Any IsSecondBid value other than 1 takes the
                    // one-stage path, which builds one file in BasicBid. The value 1 builds
                    // separate TechBid and BusBid files.
                    if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        bgw.ReportProgress(1, $"正在生成投标文件");
                        //投标文件（函）
                        string BidLetterSource = Path.Combine(SourceFilesDir, "OneStageSection");

                        string openDocPath = string.Empty;
                        string bidLetterDir = string.Empty;//投标文件（函）
                        string CreateFilePath = string.Empty;
                        //创建目录
                        if (!Directory.Exists(Path.Combine(CreateFilesPath, "BasicBid")))
                        {
                            Directory.CreateDirectory(Path.Combine(CreateFilesPath, "BasicBid"));
                        }
                        // The one-stage output always has the fixed name 投标文件.pdf, which InitUI
                        // later loads from the same folder.
                        CreateFilePath = Path.Combine(CreateFilesPath, "BasicBid", "投标文件.pdf");
                        //判断是不是使用ca
                        bool isUseCA = CommonHelperEx.getIsUseCAByAgencyID();
                        // With CA, the letter is written next to CreateFilePath, inside BasicBid,
                        // and bidLetterDir receives its path. Without CA, bidLetterDir stays
                        // empty, the merge below skips that non-existent path, and the output
                        // holds only the listed PDFs.
                        if (isUseCA)
                        {
                            //创建签名列表
                            res = CreateOpenListDoc(AnnounceType.BidLetter, CreateFilePath, ref bidLetterDir);
                        }
                        //生成一阶段投标文件
                        MergeBidFile(BidLetterSource, bidLetterDir, CreateFilePath);
                        // The section's XML files are copied beside the merged PDF. The extension
                        // test is an ordinal, case-sensitive comparison with ".xml", so a file
                        // ending in ".XML" is not copied.
                        dirPath = Path.Combine(SourceFilesDir, "OneStageSection");
                        var files = Directory.GetFiles(dirPath);
                        for (int i = 0; i < files.Length; i++)
                        {
                            if (Path.GetExtension(files[i]) == ".xml")
                            {
                                string destXml = Path.Combine(CreateFilesPath, "BasicBid", Path.GetFileName(files[i]));
                                IOHelper.CopyFileTo(files[i], destXml);
                            }
                        }
                        // When the letter fails, the merged PDF and XML copies are already
                        // written; returning here skips "res = true", so Create returns false.
                        if (isUseCA && !res)
                        {
                            waiting.SafeInvoke(() =>
                            {
                                waiting.Close();
                            });
                            return;
                        }
                    }
                    else
                    {
                        bgw.ReportProgress(1, $"正在生成技术标投标文件");
                        //创建目录 商务标 技术标
                        String TechBidDir = Path.Combine(CreateFilesPath, "TechBid");
                        if (!Directory.Exists(TechBidDir))
                            Directory.CreateDirectory(TechBidDir);
                        String BusBidDir = Path.Combine(CreateFilesPath, "BusBid");
                        if (!Directory.Exists(BusBidDir))
                            Directory.CreateDirectory(BusBidDir);

                        // Business XML files go to BusBid and technology XML files go to TechBid,
                        // both before any merging starts.
                        dirPath = Path.Combine(SourceFilesDir, "BusinessSection");
                        var files = Directory.GetFiles(dirPath);

                        for (int i = 0; i < files.Length; i++)
                        {
                            if (Path.GetExtension(files[i]) == ".xml")
                            {
                                string destXml = Path.Combine(CreateFilesPath, "BusBid", Path.GetFileName(files[i]));
                                IOHelper.CopyFileTo(files[i], destXml);
                            }
                        }
                        dirPath = Path.Combine(SourceFilesDir, "TechnologySection");
                        files = Directory.GetFiles(dirPath);
                        for (int i = 0; i < files.Length; i++)
                        {
                            if (Path.GetExtension(files[i]) == ".xml")
                            {
                                string destXml = Path.Combine(CreateFilesPath, "TechBid", Path.GetFileName(files[i]));
                                IOHelper.CopyFileTo(files[i], destXml);
                            }
                        }
                        //技术标
                        String technologyDirPath = Path.Combine(SourceFilesDir, "TechnologySection");
                        String TempOutFilePath_Te = string.Empty;
                        // Merges the technology list into a GUID-named temporary PDF inside
                        // TechnologySection. If BidFileList.xml is missing, the out path is still
                        // set but no file is written, and the merge loop below skips that path.
                        MergeBidFile(technologyDirPath, out TempOutFilePath_Te);
                        //技术标文件输出目录
                        String OutFile_Tech = Path.Combine(CreateFilesPath, "TechBid", "投标文件（技术标）.pdf");

                        //开标一览表
                        //技术标开标一览表
                        String OpenList_OutPutDocPath = string.Empty;
                        String OpenListDocPath = string.Empty;
                        // The CA setting is read again on this path; it decides whether either
                        // letter is made.
                        bool isUseCA = CommonHelperEx.getIsUseCAByAgencyID();
                        if (isUseCA)
                        {
                            // The technology letter lands in TechnologySection, the folder of the
                            // temporary file. Its result is overwritten by the business letter
                            // call further down, so the final check reflects only the business
                            // letter.
                            res = CreateOpenListDoc(AnnounceType.Technology, TempOutFilePath_Te, ref OpenList_OutPutDocPath);
                        }
                        //合并技术标和开标一览表文件（合并后保存）
                        List<String> mergeOpenList = new List<string>()
                            {
                        TempOutFilePath_Te,
                        OpenList_OutPutDocPath
                            };
                        // The technology PDF and then its letter are combined into OutFile_Tech.
                        // Paths that do not exist, such as an empty letter path without CA, are
                        // skipped, and the loop stops at the first AddFile that returns false.
                        bool isSuccess = false;
                        using (var combiner = new PdfMerge.Combiner(OutFile_Tech))
                        {
                            foreach (String item in mergeOpenList)
                            {
                                if (!File.Exists(item))
                                {
                                    continue;
                                }
                                isSuccess = combiner.AddFile(item);
                                if (!isSuccess)
                                {
                                    break;
                                }
                            }
                        }
                        // This copy is the file RunPrint looks for in the second stage, so its
                        // name and folder must stay in step with RunPrint.
                        String technologyNewFileName = Path.Combine(technologyDirPath, "一阶段投标文件_打印版.pdf");
                        File.Copy(OutFile_Tech, technologyNewFileName, true);
                        // 删除暂生成的临时文件 
                        try
                        {
                            // Only the GUID temporary file is removed. A failed delete is logged
                            // and the build continues.
                            File.Delete(TempOutFilePath_Te);
                        }
                        catch (Exception exp)
                        {
                            LogHelper.WriteException(exp);
                        }

                        bgw.ReportProgress(1, $"正在生成商务标投标文件");
                        //商务标
                        String businessDirPath = Path.Combine(SourceFilesDir, "BusinessSection");
                        //商务标开标一览表
                        String OpenListDocPath_Bos = string.Empty;
                        String OpenList_OutPutDocPath_Bos = string.Empty;
                        //商务标文件输出目录
                        String BusinessOutFile = Path.Combine(CreateFilesPath, "BusBid", "投标文件（商务标）.pdf");
                        if (isUseCA)
                        {
                            // The business letter is written into BusBid, the directory of
                            // BusinessOutFile.
                            res = CreateOpenListDoc(AnnounceType.Business, BusinessOutFile, ref OpenList_OutPutDocPath_Bos);
                        }
                        // The three-argument overload appends the business letter after the listed
                        // files and writes BusinessOutFile. Because that path contains "商务标", it
                        // also leaves 二阶段投标文件_打印版.pdf in BusinessSection for RunPrint.
                        MergeBidFile(businessDirPath, OpenList_OutPutDocPath_Bos, BusinessOutFile);
                        if (isUseCA && !res)
                        {
                            waiting.SafeInvoke(() =>
                            {
                                waiting.Close();
                            });
                            return;
                        }
                    }
                    // res becomes true only when every step above finished without throwing and,
                    // with CA, the confirmation letter was made.
                    res = true;
                }
                catch (Exception ex)
                {
                    // An exception from any step makes Create return false; the waiting form is
                    // still closed just below.
                    res = false;
                    LogHelper.WriteException(ex);
                }
                // The waiting form is closed through SafeInvoke because this callback is handed a
                // progress reporter and runs away from the form's own call.
                waiting.SafeInvoke(() =>
                {
                    waiting.Close();
                });
            };
            // Blocks until the callback closes the waiting form, so res is final when it is
            // returned.
            waiting.ShowDialog(this);
            return res;
        }

        /// <summary>
        /// 合并文件
        /// </summary>
        /// <param name="MergeBidFileDir">Pdf列表文件目录</param>
        /// <param name="MergeFilePath">输出Pdf文件路径</param>
        /// <returns></returns>
        private bool MergeBidFile(String MergeBidFileDir, out String MergeFilePath)
        {
            bool res = false;
            // The out path is assigned before the existence check, so the caller always receives a
            // path even when no file is produced.
            MergeFilePath = Path.Combine(MergeBidFileDir, Guid.NewGuid().ToString() + ".pdf");
            String listPath = Path.Combine(MergeBidFileDir, "BidFileList.xml");
            if (!File.Exists(listPath)) return res;
            BidFileList fileList = Common.Utility.XMLHelp.LoadFromXml<BidFileList>(listPath);
            List<BidFileAttr> bidFileAttrList = fileList.lstBidFileAttr;
            String[] InMergeFileArray = bidFileAttrList.Select(item => item.FilePath).ToArray();
            using (PdfMerge.Combiner combiner = new PdfMerge.Combiner(MergeFilePath))
            {
                foreach (String item in InMergeFileArray)
                {
                    // res holds the result of the last AddFile. An empty list leaves it false, and
                    // the first failure stops the loop.
                    res = combiner.AddFile(item);
                    if (!res)
                    {
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// 合并输出
        /// </summary>
        /// <param name="MergeBidFileDir">文件目录</param>
        /// <param name="OpenListDocPath">开标一览表文件</param>
        /// <param name="outMergeFilePath">输出文件</param>
        /// <returns></returns>
        private bool MergeBidFile(String MergeBidFileDir, String OpenListDocPath, String outMergeFilePath)
        {
            bool res = false;
            String MergeFilePath = Path.Combine(MergeBidFileDir, Guid.NewGuid().ToString() + ".pdf");
            String listPath = Path.Combine(MergeBidFileDir, "BidFileList.xml");
            // With no list file nothing is written: neither the output nor the print copy.
            if (!File.Exists(listPath)) return res;
            BidFileList fileList = Common.Utility.XMLHelp.LoadFromXml<BidFileList>(listPath);
            List<BidFileAttr> bidFileAttrList = fileList.lstBidFileAttr;
            List<String> InMergeFileArray = bidFileAttrList.Select(item => item.FilePath).ToList();
            // The letter is appended last, so its pages follow all the listed files; an empty or
            // missing path is skipped in the loop.
            InMergeFileArray.Add(OpenListDocPath);
            using (var combiner = new PdfMerge.Combiner(MergeFilePath))
            {
                foreach (String item in InMergeFileArray)
                {
                    if (!File.Exists(item))
                    {
                        continue;
                    }
                    res = combiner.AddFile(item);
                    if (!res)
                    {
                        break;
                    }
                }
            }
            // The destination is overwritten if it exists.
            File.Copy(MergeFilePath, outMergeFilePath, true);
            if (outMergeFilePath.Contains("商务标"))
            {
                // Only the file-name part matters for the print copy. For example,
                // "...\BasicBid\投标文件.pdf" gives 投标文件_打印版.pdf, while any path containing "商务标" is
                // renamed to 二阶段投标文件_打印版.pdf. Both copies land in MergeBidFileDir.
                outMergeFilePath = "二阶段投标文件";
            }
            String printFilePath = Path.Combine(MergeBidFileDir, Path.GetFileNameWithoutExtension(outMergeFilePath) + "_打印版" + ".pdf");
            File.Copy(MergeFilePath, printFilePath, true);
            // 删除暂生成的临时文件 
            try
            {
                // The catch rethrows, so a failed delete reaches Create's handler and makes Create
                // return false.
                File.Delete(MergeFilePath);
            }
            catch (Exception)
            {
                throw;
            }
            return res;
        }

        /// <summary>
        /// 制作开标一览表确认函
        /// </summary>
        /// <param name="OpenListAnnounceType"></param>
        /// <param name="DestPdfPath"></param>
        /// <param name="OpenListDocPath"></param>
        /// <returns></returns>
        private bool CreateOpenListDoc(AnnounceType OpenListAnnounceType, String DestPdfPath, ref String OpenListDocPath)
        {
            bool res = false;
            string fileName = "开标一览表确认函.pdf";
            String templatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"WordTemplate", "OpenList.doc");
            if (!File.Exists(templatePath))
            {
                MessageBoxWin.ShowTip("缺少开标一览表确认函模版！", ConfirmButtonType.Cancel, this.FindForm());
                return res;
            }
            // Only the folder of DestPdfPath is used. For example, "...\BusBid\投标文件（商务标）.pdf"
            // gives "...\BusBid\开标一览表确认函.pdf".
            String InitOpenListDocPath = Path.Combine(Path.GetDirectoryName(DestPdfPath), fileName);
            try
            {
                Document doc = new Document(templatePath);
                if (doc != null)
                {
                    Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                    //设置书签
                    //标段名称
                    SetBookMarkValue(doc, "ProjectName", GlobalVariableEx.CurrentBidsection.bidSectionName);
                    //标段编码
                    SetBookMarkValue(doc, "ProjectNum", GlobalVariableEx.CurrentBidsection.bidSectionCode);
                    //当前时间
                    SetBookMarkValue(doc, "dateTime", GlobalVariableEx.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // An empty tender name leaves the template's own text in the tenderName
                    // bookmark.
                    if (!String.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderName))
                    {
                        //投标人名称
                        SetBookMarkValue(doc, "tenderName", GlobalVariableEx.CurrentBidsection.TenderName);
                    }
                    //开标一览表书签
                    Bookmark OpenListTableBook = doc.Range.Bookmarks["OpenListTable"];
                    if (OpenListTableBook != null)
                    {
                        // The bookmark is emptied first so that the table imported below is its
                        // only content.
                        OpenListTableBook.Text = "";
                    }
                    // A table with no rows, including the column-less table returned when an XML
                    // file is missing, leaves the rate bookmarks and the table bookmark untouched
                    // apart from the clearing above.
                    DataTable dataTable = GetOpenResult(OpenListAnnounceType);
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {                       
                        #region 设置报价费率
                        //报价费率
                        SetBookMarkValue(doc, "Rate", "");
                        //下浮率
                        SetBookMarkValue(doc, "FloatingRate", "");

                        //单位后面的提示文字
                        SetBookMarkValue(doc, "UnitTip", "");
                        //单位
                        SetBookMarkValue(doc, "Unit", "");
                        #endregion


                        // The type column is only needed while the rows are built. Removing it
                        // leaves the imported table with two columns: 开标数据项 and 内容/值.
                        dataTable.Columns.Remove("开标字段类型");
                        builder.ImportTableFromDataTable(dataTable, true, "OpenListTable");
                    }
                    doc.BuiltInDocumentProperties.Title = "开标一览表确认函";
                    //生成pdf
                    Aspose.Words.Saving.PdfSaveOptions pdfOps = new Aspose.Words.Saving.PdfSaveOptions();
                    // HeadingsOutlineLevels = 3 puts headings down to level 3 into the PDF
                    // outline.
                    pdfOps.PrettyFormat = true;
                    pdfOps.HeadingsOutlineLevels = 3;
                    pdfOps.SaveFormat = Aspose.Words.SaveFormat.Pdf;
                    doc.Save(InitOpenListDocPath, pdfOps);
                    // The path is handed back only after Save succeeds, so on failure the caller
                    // keeps its earlier value.
                    OpenListDocPath = InitOpenListDocPath;
                }
                res = true;
            }
            catch (Exception ex)
            {
                // Any failure is logged. The method returns false and OpenListDocPath keeps its
                // earlier value.
                res = false;
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// 检测上传文件大小
        /// </summary>
        /// <param name="lstCharterVM"></param>
        /// <returns></returns>
        private bool IsFileOverSize(List<FileChapterVM> lstCharterVM)
        {
            string PdfDir = string.Empty;
            List<FileChapterVM> FileCharterVM = lstCharterVM;
            List<string> FileDirList = new List<string>();
            // The loop walks lstCharterVM in the order it was given.
            FileCharterVM.OrderBy(l => l.SortNum);
            long Size = 0;//"计算文夹大小"
            bool isFinish = false;
            foreach (var item in FileCharterVM)
            {
                PdfDir = item.FilePath;
                FileDirList.Add(PdfDir);
                FileInfo finfo = new FileInfo(item.FilePath);
                Size += finfo.Length;
                // Integer division truncates. 315,621,376 bytes is 301 MiB and stops the loop,
                // while 315,621,375 bytes still counts as 300 and continues.
                if (Size / 1024 / 1024 > 300)
                {
                    isFinish = true;
                    break;
                }
            }
            if (isFinish)
            {
                string tip = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审文件暂不支持200M以上的文件！" : "投标文件暂不支持200M以上的文件！";
                // The dialog's answer is not read; the method returns true whatever the user
                // picks.
                this.SafeInvoke(() =>
                {
                    MessageBoxWin.ShowQuestion(tip, ConfirmButtonType.OKCancel, false, this.FindForm());
                });
                return true;
            }
            return false;
        }
        /// <summary>
        /// 密封商务标
        /// </summary>
        public void GotoSealBusinessBid()
        {
            var node =
                GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)EvalNodeType.Node_SignPage).FirstOrDefault();  //投标文件
            // The children are sorted by SortNum so that lstNode[0] is the lowest-numbered step.
            var lstNode = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == node.ID).ToList(); //投标文件子节点
            lstNode = lstNode.OrderBy(a => a.SortNum).ToList();
            // This runs before the icon refresh below, so the icons are drawn after the node has
            // been finished.
            CommonHelperEx.FinishSysNode(lstNode[0]); //完成制作 投标文件
            Label lastLabel = new Label();
            PictureBox lastPicBox = new PictureBox();
            // Every label is reset to black. The loop leaves lastLabel and lastPicBox on the last Label
            // and PictureBox in pnlNode, which is the second step InitUI adds (Tag "BusinessBid").
            foreach (var item in pnlNode.Controls)
            {
                if (item is Label)
                {
                    var lab = item as Label;
                    lab.ForeColor = Color.Black;
                    lastLabel = lab;
                }
                if (item is PictureBox)
                {
                    var pictureBox = item as PictureBox;
                    // InitUI stores each step's node ID in AccessibleDescription, which is how a
                    // picture is matched back to its node.
                    var currentNode = GlobalVariableEx.lstSystemNode.Where(a => a.ID == pictureBox.AccessibleDescription).FirstOrDefault();
                    lastPicBox = pictureBox;
                    UpdatePictureBox(currentNode, pictureBox);
                }
            }
            this._lab = lastLabel;
            this._picBox = lastPicBox;
            // The same orange that InitUI and the click handler use for the selected step.
            lastLabel.ForeColor = Color.FromArgb(255, 108, 38);
            // The Tag of the last label is "BusinessBid", so this shows the business PDF and
            // raises subPageChanged.
            ClickAction(lastLabel, lastLabel.Tag.ToString());
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="node"></param>
        /// <param name="pic"></param>
        private void UpdatePictureBox(SystemNodeVM node, PictureBox pic)
        {
            if (node.SysNodeState == (int)BidFlowNodeState.Ready)
            {
                pic.Image = global::BridaLin.BidMaker.UI.Properties.Resources.NotStart;
            }
            else if (node.SysNodeState == (int)BidFlowNodeState.Processing)
            {
                pic.Image = global::BridaLin.BidMaker.UI.Properties.Resources.processing;
            }
            else if (node.SysNodeState == (int)BidFlowNodeState.Finish)
            {
                pic.Image = global::BridaLin.BidMaker.UI.Properties.Resources.NavigationSeparator;
            }
            else
            {
                pic.Image = global::BridaLin.BidMaker.UI.Properties.Resources.NotStart;
            }
        }

        /// <summary>
        /// 判断是否可以下一步
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        private bool CanGoNext(string step)
        {
            SystemNodeVM node = null;
            // SealBid nodes are ordered by SortNum: the first stands for the technology step and
            // the last for the business step. Any state other than Ready makes the step clickable.
            // An unknown step returns false.
            var lstNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == ExtensionMethod.ToInt32(EvalNodeType.SealBid)).ToList();
            // A node list with no SealBid entries makes every step unavailable.
            if (lstNode == null || !(lstNode.Count > 0)) return false;
            if (step == "TechnologyBid")
            {
                // For example, with SealBid nodes of SortNum 2 and 1, the technology step reads
                // SortNum 1 and the business step reads SortNum 2. With a single node, both steps
                // read that same node.
                lstNode = lstNode.OrderBy(a => a.SortNum).ToList();
                node = lstNode.FirstOrDefault();
                if (node.SysNodeState == ExtensionMethod.ToInt32(BidFlowNodeState.Ready))
                {
                    return false;
                }
                else
                    return true;
            }
            else if (step == "BusinessBid")
            {
                lstNode = lstNode.OrderBy(a => a.SortNum).ToList();
                node = lstNode.LastOrDefault();
                if (node.SysNodeState == ExtensionMethod.ToInt32(BidFlowNodeState.Ready))
                {
                    return false;
                }
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitUI()
        {
            try
            {
                var node = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)EvalNodeType.Node_SignPage).FirstOrDefault();
                // The children are taken in list order without sorting; the icon of step i gets
                // the ID of child i.
                var lstNode = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == node.ID).ToList();
                if (GlobalVariableEx.CurrentBidsection?.IsSecondBid != 1)
                {
                    //第一阶段：pdf 预览功能；
                    pnlLeft.Visible = false;
                    // The current document is closed first, so a missing folder below leaves the
                    // viewer empty instead of showing an older file.
                    this.axHWPostil1.CloseDoc(1);
                    string path = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                    string dirPath = Path.Combine(path, "BidFilesCreate", "BasicBid");
                    // The folder exists only after Create has run for this bid section.
                    if (!Directory.Exists(dirPath)) return;
                    String bidPath = Path.Combine(dirPath, "投标文件.pdf");
                    this.axHWPostil1.LoadFile(bidPath);
                }
                else
                {
                    pnlLeft.Visible = true;
                    //第二阶段：双栏自动签章工具预览
                    int height = 37; //高度
                    int index = 0; //下标  具体内容以这个为准 按钮文字
                    // Key is the label text and Value is the tag that CanGoNext and ClickAction
                    // compare against.
                    DictionaryEntry techStep = new DictionaryEntry() { Key = "一阶段投标文件签章", Value = "TechnologyBid" };
                    DictionaryEntry busStep = new DictionaryEntry() { Key = "二阶段投标文件签章", Value = "BusinessBid" };
                    ArrayList steps = new ArrayList() { techStep, busStep };
                    foreach (DictionaryEntry item in steps)
                    {
                        #region 图标
                        PictureBox picBox = new PictureBox();
                        picBox.Size = new System.Drawing.Size(16, 17);
                        picBox.Image = Properties.Resources.NotStart;
                        this.pnlNode.Controls.Add(picBox);
                        picBox.Location = new Point(35, 20 + index * height);
                        // With fewer than two child nodes, lstNode[index] throws
                        // ArgumentOutOfRangeException. The outer catch logs it and leaves the
                        // panel with only some rows.
                        picBox.AccessibleDescription = lstNode[index].ID;
                        #endregion

                        #region 绑定当前事件
                        Label lab = new Label();
                        lab.AutoSize = true;
                        lab.Text = item.Key.ToString();
                        lab.Tag = item.Value;
                        lab.ForeColor = Color.Black;
                        lab.Font = new Font("微软雅黑", 13f, GraphicsUnit.Pixel);
                        this.pnlNode.Controls.Add(lab);
                        lab.Location = new Point(picBox.Location.X + 20, picBox.Location.Y);
                        // Each handler captures its own lab and picBox. A step whose node is still
                        // Ready only shows a tip. Otherwise the previously selected label turns
                        // black, this one turns orange, _lab and _picBox are updated, and the
                        // step's document is loaded.
                        lab.Click += (sender, e) =>
                        {
                            bool canGo = CanGoNext(lab.Tag as string);
                            if (!canGo)
                            {
                                MessageBoxWin.ShowTip("此步骤尚未开始！", ConfirmButtonType.Cancel, this.FindForm());
                                return;
                            }
                            if (lab.Enabled)
                            {
                                lab.Enabled = false;
                                if (_lab != null) _lab.ForeColor = Color.Black;
                                _lab = lab;
                                _picBox = picBox;
                                lab.ForeColor = Color.FromArgb(255, 108, 38);
                                lab.Enabled = true;
                                // sender is the clicked label itself, because the handler is
                                // attached to lab.Click.
                                ClickAction(null, (sender as Label).Tag);
                            }
                        };
                        lab.Cursor = System.Windows.Forms.Cursors.Hand;
                        #endregion

                        #region 箭头图标
                        // With two steps, only the first row gets a connector below it.
                        if (index < steps.Count - 1)
                        {
                            Panel pnlLine = new Panel();
                            pnlLine.Size = new Size(1, 18);
                            pnlLine.BackColor = Color.FromArgb(199, 203, 212);
                            this.pnlNode.Controls.Add(pnlLine);
                            pnlLine.Location = new Point(42, 35 + index * height);
                        }
                        #endregion
                        // The first step starts selected, matching the ClickAction call after the
                        // loop.
                        if (index == 0)
                        {
                            lab.ForeColor = Color.FromArgb(255, 108, 38);
                            _picBox = picBox;
                            _lab = lab;
                        }
                        index++;
                    }
                    // Icons are refreshed only after all rows exist, since each lookup needs the
                    // ID set in AccessibleDescription.
                    foreach (var item in pnlNode.Controls)
                    {
                        if (!(item is PictureBox)) continue;
                        var pic = item as PictureBox;
                        var currentNode = GlobalVariableEx.lstSystemNode.Where(a => a.ID == pic.AccessibleDescription).FirstOrDefault();
                        UpdatePictureBox(currentNode, pic);
                    }
                    ClickAction(null, ((DictionaryEntry)steps[0]).Value.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="stepTag"></param>
        private void ClickAction(object sender, object stepTag)
        {
            string DocumentPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            String step = stepTag.ToString();
            if (step == "TechnologyBid")
            {
                //一阶段双栏自动签章工具预览
                Task.Factory.StartNew(() =>
                {
                    this.SafeInvoke(() =>
                    {
                        //需要判断技术标和商务标是否已经生成
                        this.axHWPostil1.CloseDoc(1);
                        string dirPath = Path.Combine(DocumentPath, "BidFilesCreate", "TechBid");
                        // The document was already closed above, so a missing folder leaves the
                        // viewer empty.
                        if (!Directory.Exists(dirPath)) return;
                        String bidPath = Path.Combine(dirPath, "投标文件（技术标）.pdf");
                        this.axHWPostil1.LoadFile(bidPath);
                    });
                });
            }
            else
            {
                //二阶段双栏自动签章工具预览
                Task.Factory.StartNew(() =>
                {
                    this.SafeInvoke(() =>
                    {
                        //需要判断技术标和商务标是否已经生成
                        this.axHWPostil1.CloseDoc(1);
                        string dirPath = Path.Combine(DocumentPath, "BidFilesCreate", "BusBid");
                        if (!Directory.Exists(dirPath)) return;
                        String bidPath = Path.Combine(dirPath, "投标文件（商务标）.pdf");
                        this.axHWPostil1.LoadFile(bidPath);
                    });
                });
            }
            // The first argument is always null here; listeners get only the step string.
            subPageChanged?.Invoke(null, step);
        }
        /// <summary>
        /// 赋值Aspose Word书签
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SetBookMarkValue(Document doc, string key, string value)
        {
            Bookmark bookmark = doc.Range.Bookmarks[key];
            if (bookmark != null)
            {
                bookmark.Text = value;
            }
        }
        /// <summary>
        /// 获取数据开经能表查询结果内容
        /// </summary>
        /// <param name="OpenListAnnounceType"></param>
        /// <returns></returns>
        private DataTable GetOpenResult(AnnounceType OpenListAnnounceType)
        {
            DataTable dataTable = new DataTable();
            List<String> primaryKeys = new List<string>();
            String DescDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            String BidDir = string.Empty;
            // In the second stage, a BidLetter request matches neither branch, so BidDir stays
            // empty and OpenListResult.xml is looked up relative to the working folder.
            if (GlobalVariableEx.CurrentBidsection?.IsSecondBid == 1)
            {
                //技术标
                if (OpenListAnnounceType == AnnounceType.Technology)
                {
                    BidDir = Path.Combine(DescDir, "TechnologySection");
                }
                //商务
                else if (OpenListAnnounceType == AnnounceType.Business)
                {
                    BidDir = Path.Combine(DescDir, "BusinessSection");
                }
            }
            else
            {
                BidDir = Path.Combine(DescDir, "OneStageSection");
            }
            List<OpenListResultVM> OpenListResultList = new List<OpenListResultVM>();
            String OpenListResultPath = Path.Combine(BidDir, "OpenListResult.xml");
            if (!File.Exists(OpenListResultPath)) return dataTable;
            List<OpenListResultVM> TempOpenList = XMLHelp.LoadFromXml<List<OpenListResultVM>>(OpenListResultPath);
            OpenListResultList.AddRange(TempOpenList);
            //获取保存开标数据
            String OpenListStoreDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            String OpenListStorePath = Path.Combine(OpenListStoreDirPath, "OpenList.xml");
            if (!File.Exists(OpenListStorePath)) return dataTable;
            Model.Word.OpeningList openingList = XMLHelp.LoadFromXml<Model.Word.OpeningList>(OpenListStorePath);
            //过滤数据
            if (OpenListAnnounceType == AnnounceType.BidLetter)
            {
                // BidLetter keeps every item, sorted by SortNum. Technology and Business keep only
                // items of their own AnnounceType.
                openingList.BidItems = openingList.BidItems.OrderBy(o => o.SortNum).ToList();
            }
            else if (OpenListAnnounceType == AnnounceType.Technology)
            {
                openingList.BidItems = openingList.BidItems.Where(item => item.AnnounceType == AnnounceType.Technology).OrderBy(o => o.SortNum).ToList();
            }
            else if (OpenListAnnounceType == AnnounceType.Business)
            {
                openingList.BidItems = openingList.BidItems.Where(item => item.AnnounceType == AnnounceType.Business).OrderBy(o => o.SortNum).ToList();
            }
            DataColumn column = null;
            //创建数据表头
            column = new DataColumn();
            column.ColumnName = "开标数据项";
            column.Caption = "开标数据项";
            dataTable.Columns.Add(column);
            column = new DataColumn();
            column.ColumnName = "开标字段类型";
            column.Caption = "开标字段类型";
            dataTable.Columns.Add(column);
            column = new DataColumn();
            column.ColumnName = "内容/值";
            column.Caption = "内容/值";
            dataTable.Columns.Add(column);
            foreach (var item in openingList.BidItems)
            {
                string value = string.Empty;
                // Values are matched on RealFieldID equal to FieldID. With duplicates the first
                // match wins, and an item with no match gets an empty value.
                OpenListResultVM OpenListResult = OpenListResultList.Where(r => r.RealFieldID == item.FieldID).FirstOrDefault();
                if (OpenListResult == null)
                {
                    value = string.Empty;
                }
                else
                {
                    value = OpenListResult.Value;
                }
                DataRow dr = dataTable.NewRow();
                dr["开标数据项"] = item.FieldName;
                // A unit suffix is added to every field except Text, ApplyPoints and Bool. For
                // example, FieldName "总价" with Unit "万元" becomes "总价【单位：万元】".
                if ((item.FieldType != FieldType.Text && item.FieldType != FieldType.ApplyPoints) && item.FieldType != FieldType.Bool)
                {
                    if (!String.IsNullOrEmpty(item.Unit))
                    {
                        dr["开标数据项"] = String.Format("{0}【单位：{1}】", item.FieldName, item.Unit);
                    }
                }
                dr["内容/值"] = value;
                // The field type is stored as its integer value; CreateOpenListDoc removes this
                // column before the table reaches the document.
                dr["开标字段类型"] = (int)item.FieldType;
                dataTable.Rows.Add(dr);
            }
            return dataTable;
        }
        /// <summary>
        /// 电子签章
        /// </summary>
        public void RunEleSignature()
        {
            try
            {
                int sign = axHWPostil1.IsLogin();
                if (sign == 0)   //检测是否已登录，登录返回1，否则0
                {
                    frmPassWord pwdFrm = new frmPassWord(null);
                    pwdFrm.SetTitle("文件签章");
                    if (pwdFrm.ShowDialog(this) != DialogResult.OK)  //输入密码确认
                    {
                        return;
                    }
                    // The password typed in the dialog is the only value here that varies; the
                    // other arguments are fixed.
                    axHWPostil1.Login("", 1, 65535, pwdFrm.PassWord, "");
                    if (axHWPostil1.IsLogin() == 0)
                    {
                        MessageBoxWin.ShowTip("请先插入CA!", ConfirmButtonType.Cancel, this.FindForm());
                        return;
                    }
                    else
                    {
                        axHWPostil1.RunCommand(0, 32885, 0);
                    }
                }
                else
                {
                    axHWPostil1.RunCommand(0, 32885, 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 批量电子签章
        /// </summary>
        public void RunEleBatchSign()
        {
            try
            {
                int sign = axHWPostil1.IsLogin();
                if (sign == 0)   //检测是否已登录，登录返回1，否则0
                {
                    frmPassWord pwdFrm = new frmPassWord(null);
                    pwdFrm.SetTitle("文件签章");
                    if (pwdFrm.ShowDialog(this) != DialogResult.OK)  //输入密码确认
                    {
                        return;
                    }
                    this.axHWPostil1.Login("", 1, 65535, pwdFrm.PassWord, "");
                    if (axHWPostil1.IsLogin() == 0)
                    {
                        MessageBoxWin.ShowTip("请先插入CA!", ConfirmButtonType.Cancel, this.FindForm());
                        return;
                    }
                    else
                    {
                        this.axHWPostil1.CurrAction = 4360;
                    }
                }
                else
                {
                    this.axHWPostil1.CurrAction = 4360;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }


        /// <summary>
        /// 查找
        /// </summary>
        public void RunSearch()
        {
            //弹出查询窗口
            if (searchDlg == null)
            {
                searchDlg = new frmSearch();
                searchDlg.SearchTextEvt += SearchDlg_SearchTextEvt;
                searchDlg.FormClosed += SearchDlg_FormClosed;
            }
            searchDlg.StartPosition = FormStartPosition.CenterScreen;
            searchDlg.Show();
            searchDlg.BringToFront();
        }

        private void SearchDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            searchDlg = null;
        }

        /// <summary>
        /// Each search request from the window is passed directly to the viewer's SearchText.
        /// </summary>
        private void SearchDlg_SearchTextEvt(string text)
        {
            this.axHWPostil1.SearchText(text, 1, 1);
        }
        /// <summary>
        /// 打印
        /// </summary>
        public void RunPrint()
        {
            List<String> lstPath = new List<string>();
            string DescDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            //判断是否是第二阶段
            if (GlobalVariableEx.CurrentBidsection?.IsSecondBid == 1)
            {
                string OneBidDir = Path.Combine(DescDir, "TechnologySection", "一阶段投标文件_打印版.pdf");
                string TwoBidDir = Path.Combine(DescDir, "BusinessSection", "二阶段投标文件_打印版.pdf");
                lstPath.Add(OneBidDir);
                lstPath.Add(TwoBidDir);
            }
            else
            {
                string BidDir = Path.Combine(DescDir, "OneStageSection", "投标文件_打印版.pdf");
                lstPath.Add(BidDir);
            }
            bool isSuccess = true;
            lstPath.ForEach(l =>
            {
                // Every missing file gets its own tip. Any missing file stops the method before
                // the save dialog appears.
                if (!File.Exists(l))
                {
                    MessageBoxWin.ShowTip(String.Format("文件不存在:{0}", Path.GetFileName(l)), ConfirmButtonType.Cancel, null);
                    isSuccess = false;
                }
            });
            if (!isSuccess) return;
            SaveFileDialog dialog = new SaveFileDialog();
            // The filter offers only .zip, and the suggested name is 投标文件.
            dialog.Filter = String.Format("投标文件|*{0}", ".zip");
            dialog.FileName = "投标文件";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK) return;
            frmWaiting waiting = new frmWaiting(true, 30000);
            try
            {
                waiting.DoAction += bkg =>
                {
                    bkg.ReportProgress(0, "正在压缩文件...");
                    // Runs inside the waiting form's callback; the success or failure message is
                    // marshalled back through SafeInvoke.
                    bool result = FileHelp.CreateZipFile(dialog.FileName, "投标文件", lstPath.ToArray(), null);
                    this.SafeInvoke(() =>
                    {
                        if (result)
                        {
                            MessageBoxWin.Show("保存成功！");
                        }
                        else
                        {
                            MessageBoxWin.ShowTip("保存失败", ConfirmButtonType.Cancel, this.FindForm());
                        }
                    });
                };
                waiting.ShowDialog();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                waiting.Dispose();
                waiting.Close();
            }
        }

        /// <summary>
        /// 保存位置
        /// </summary>
        public void SavePosition()
        {
            String pos = axHWPostil1.GetCurrPagePos(1);
            string docPath = axHWPostil1.PathName;
            //添加字典中            
            if (GlobalInI.BidFilePosition.ContainsKey(docPath))
            {
                GlobalInI.BidFilePosition[docPath] = pos;
            }
            else
            {
                GlobalInI.BidFilePosition.Add(docPath, pos);
            }
        }
        /// <summary>
        /// 设置位置
        /// </summary>
        public void SetPosition()
        {
            string docPath = axHWPostil1.PathName;
            if (GlobalInI.BidFilePosition.ContainsKey(docPath))
            {
                if (!string.IsNullOrEmpty(GlobalInI.BidFilePosition[docPath]))
                {
                    string[] items = GlobalInI.BidFilePosition[docPath].Split(',');
                    if (items != null && items.Count() == 3)
                    {
                        int iPos = Int32.Parse(items[0]);
                        int iXBase = Int32.Parse(items[1]);
                        int iYBase = Int32.Parse(items[2]);

                        this.axHWPostil1.GotoPosition(4, "", iPos, iXBase, iYBase);
                    }
                }
            }
        }

        /// <summary>
        /// 检测是否电子签章
        /// </summary>
        /// <returns>是否电子签章</returns>
        public bool IsEleSign()
        {
            int note = 0;
            if (axHWPostil1 != null)
            {
                String NewDocPath = Path.Combine(Path.GetDirectoryName(axHWPostil1.PathName), Path.GetFileNameWithoutExtension(axHWPostil1.PathName) + ".pdf");
                axHWPostil1.SaveTo(NewDocPath, "pdf", 0);
                note = axHWPostil1.GetNoteNum(3);
            }
            return note > 0;
        }

        private void ucNewSignBidFileEx_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// base.Dispose also disposes child controls, including the viewer added to plMain when it
        /// has not already been released by ClosePDF.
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
        /// Designer layout. plForm fills the control; pnlLeft is docked left, 217 px wide, with a
        /// 30 px blue header holding the title label above pnlNode. plMain fills the remaining
        /// space and later hosts the viewer.
        /// </summary>
        private void InitializeComponent()
        {
            this.plForm = new System.Windows.Forms.Panel();
            this.plMain = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNode = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.plForm.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // plForm
            // 
            this.plForm.Controls.Add(this.plMain);
            this.plForm.Controls.Add(this.pnlLeft);
            this.plForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plForm.Location = new System.Drawing.Point(0, 0);
            this.plForm.Name = "plForm";
            this.plForm.Size = new System.Drawing.Size(803, 479);
            this.plForm.TabIndex = 40;
            // 
            // plMain
            // 
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(217, 0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(586, 479);
            this.plMain.TabIndex = 41;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(235, 243, 254);
            this.pnlLeft.Controls.Add(this.pnlNode);
            this.pnlLeft.Controls.Add(this.panel3);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(217, 479);
            this.pnlLeft.TabIndex = 40;
            // 
            // pnlNode
            // 
            this.pnlNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNode.Location = new System.Drawing.Point(0, 30);
            this.pnlNode.Name = "pnlNode";
            this.pnlNode.Size = new System.Drawing.Size(217, 449);
            this.pnlNode.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(217, 30);
            this.panel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(44, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "电子签章";
            // 
            // ucNewSignBidFileEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plForm);
            this.Name = "ucNewSignBidFileEx";
            this.Size = new System.Drawing.Size(803, 479);
            this.Load += new System.EventHandler(this.ucNewSignBidFileEx_Load);
            this.plForm.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

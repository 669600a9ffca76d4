/*
 * Export and preview handlers for the upload-file user control. All paths are built under
 * GlobalVariableEx.DocumentTemp and the current bid section's bidSectionID. btnSaveDoc_Click
 * merges chapter Word files into one or two .doc files and zips them. btnPrintFile_Click zips
 * print-version PDFs that already exist. btt_ViewBidFile_Click opens a generated PDF in
 * FrmPdfView. The IsSecondBid flag selects a single-part layout (BasicBid, OneStageSection) or a
 * technical/business split (TechBid and BusBid, TechnologySection and BusinessSection), and long
 * work runs in frmWaiting's DoAction callback while that form is shown modally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using CefSharp;
using DevExpress.XtraEditors;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        /// <summary>
        /// Asks for the zip target before any merging, so cancelling the dialog leaves every file
        /// untouched.
        /// </summary>
        private void btnSaveDoc_Click(object sender, EventArgs e)
        {
            var defaultFileName = CommonHelperEx.GetDefaultFileName();
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "zip 压缩文件(*.zip)|*.zip|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            // The default name only swaps the extension; for example, "A.pdf" becomes "A.zip".
            saveFileDialog.FileName = defaultFileName.Replace(".pdf", ".zip");
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            var filePath = saveFileDialog.FileName;
            var BidFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            // A null IsSecondBid or any value other than 1 is treated as a single-part bid; only
            // exactly 1 reaches the branch below.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid==null|| GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                var localPath = Path.Combine(BidFilesPath, "BasicBid", "投标文件.doc");
                var docTemp = Path.Combine(BidFilesPath, "BasicBid", GlobalVariableEx.XmlFileChapter);
                List<FileChapterVM> listChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(docTemp);
                // Only chapters with FileChapterType 0 are merged, and SortNum sets their order
                // rather than their position in the XML.
                listChapterVM = listChapterVM.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();
                var waitingForm = new frmWaiting(true, 30000);
                waitingForm.DoAction += (bkw) =>
                {
                    bkw.ReportProgress(0, "正在合并文档,请稍等...");
                    PdfHelper.MergeWordFile(listChapterVM, localPath);
                    bkw.ReportProgress(0, "正在进行文档压缩,请稍等...");
                    // The zip is written only if the merge produced the .doc; otherwise the dialog
                    // closes and nothing is saved.
                    if (File.Exists(localPath))
                    {
                        List<string> lsData = new List<string> { localPath };
                        var result = FileHelp.CreateZipFile(filePath, "", lsData.ToArray());
                    }
                };
                waitingForm.ShowDialog();
                waitingForm.Dispose();
            }
            else if (GlobalVariableEx.CurrentBidsection.IsSecondBid== 1)
            {
                var lstData = new List<String>();
                var busPath = Path.Combine(BidFilesPath, "BusBid", "投标文件（商务标）.doc");
                var techPath = Path.Combine(BidFilesPath, "TechBid", "投标文件（技术标）.doc");
                var waitingForm = new frmWaiting(true, 30000);
                waitingForm.DoAction += (bkw) =>
                {
                    bkw.ReportProgress(0, "正在合并文档,请稍等...");
                    // Both chapter lists are loaded inside the callback, the technical list first
                    // and then the business list, each from the chapter XML in its own folder.
                    var docTemp = Path.Combine(BidFilesPath, "TechBid", GlobalVariableEx.XmlFileChapter);
                    List<FileChapterVM> listChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(docTemp);
                    listChapterVM = listChapterVM.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();
                    PdfHelper.MergeWordFile(listChapterVM, techPath);
                    docTemp = Path.Combine(BidFilesPath, "BusBid", GlobalVariableEx.XmlFileChapter);
                    listChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(docTemp);
                    listChapterVM = listChapterVM.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();
                    PdfHelper.MergeWordFile(listChapterVM, busPath);
                    bkw.ReportProgress(0, "正在进行文档压缩,请稍等...");
                    // Both merged files must exist; if either merge fails, no zip is created at
                    // all.
                    if (File.Exists(techPath)&&File.Exists(busPath))
                    {
                        List<string> lsData = new List<string> { busPath, techPath };
                        var result = FileHelp.CreateZipFile(filePath, "投标文件", lsData.ToArray());
                    }
                };
                waitingForm.ShowDialog();
                waitingForm.Dispose();
            }
        }

        /// <summary>
        /// 导出打印版投标文件
        /// </summary>
        private void btnPrintFile_Click(object sender, EventArgs e)
        {
            // Collects the print-version PDFs that must already exist for this bid section; this
            // method generates none of them.
            List<string> lstPath = new List<string>();
            var creatFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            frmWaiting waitingForm;
            // Only an IsSecondBid of exactly 1 expects two stage files; null and every other value
            // expect the single OneStageSection file.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid==1)
            {
                var firstStagePath = Path.Combine(creatFilePath, "TechnologySection", "一阶段投标文件_打印版.pdf");
                var secondStagePath = Path.Combine(creatFilePath, "BusinessSection", "二阶段投标文件_打印版.pdf");
                lstPath.Add(firstStagePath);
                lstPath.Add(secondStagePath);
            }
            else
            {
                var oneStagePath = Path.Combine(creatFilePath, "OneStageSection", "投标文件_打印版.pdf");
                lstPath.Add(oneStagePath);
            }

            //判断文件是否存在
            var isSuccess = true;
            // Every path is checked, and each missing file gets its own tip before the method
            // returns; the lambda clears the captured isSuccess flag.
            lstPath.ForEach(l =>
            {
                if (!File.Exists(l))
                {
                    MessageBoxWin.ShowTip($"文件不存在:{Path.GetFileName(l)}", ConfirmButtonType.OnlyCancel);
                    isSuccess = false;
                }
            });
            if (!isSuccess) return;


            var dialog = new SaveFileDialog();
            dialog.Filter = $"投标文件|*{".zip"}";
            dialog.FileName = "投标文件";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // The waiting form is created before the try block so that the catch block can dispose
            // of it.
            waitingForm = new frmWaiting(true, 30000);
            try
            {
                waitingForm.DoAction += (bkg) =>
                {
                    bkg.ReportProgress(0, "正在压缩文件...");
                    //压缩文件
                    var result = FileHelp.CreateZipFile(dialog.FileName, "投标文件", lstPath.ToArray());
                    // The result message is shown through SafeInvoke because it is raised from
                    // inside the waiting form's callback.
                    this.SafeInvoke(() =>
                    {
                        if (result)
                        {
                            MessageBoxWin.Show("保存成功！");
                        }
                        else
                        {
                            MessageBoxWin.ShowTip("保存失败", ConfirmButtonType.OnlyCancel, this.FindForm());
                        }
                    });
                };
                waitingForm.ShowDialog();
                waitingForm.Dispose();
            }
            catch (Exception ex)
            {
                // Errors from the waiting form are logged and the form is released; no message is
                // shown to the user.
                LogHelper.WriteException(ex);
                waitingForm.Dispose();
                waitingForm.Close();
            }
        }


        /// <summary>
        /// 预览文件
        /// </summary>
        private void btt_ViewBidFile_Click(object sender, EventArgs e)
        {
            var creatFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            // Single-part bids preview the BasicBid PDF. Split bids preview only the technical
            // PDF, and the third FrmPdfView argument differs between the two cases.
            if (GlobalVariableEx.CurrentBidsection!=null&&(GlobalVariableEx.CurrentBidsection.IsSecondBid == null || GlobalVariableEx.CurrentBidsection.IsSecondBid != 1))
            {
                // The preview reads the .pdf in BidFilesCreate, whereas btnSaveDoc_Click writes
                // .doc files to the same folders.
                var localPath = Path.Combine(creatFilePath, "BasicBid", "投标文件.pdf");
                var viewTitleName = "投标文件预览";
                // IsPrePart is compared as the string "1", and that value alone switches the title
                // to the prequalification application preview.
                if (GlobalVariableEx.CurrentBidsection.IsPrePart=="1")
                {
                    viewTitleName = "资格预审申请文件预览";
                }

                FrmPdfView frmPdf = new FrmPdfView(localPath, viewTitleName, false);
                frmPdf.ShowInTaskbar = false;
                frmPdf.MaximizeBox = true;
                frmPdf.ShowDialog(this);
            }
            else
            {
                var localPath = Path.Combine(creatFilePath, "TechBid", "投标文件（技术标）.pdf");
                var viewTitleName = "投标文件预览";
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    viewTitleName = "资格预审申请文件预览";
                }

                FrmPdfView frmPdf = new FrmPdfView(localPath, viewTitleName, true);
                frmPdf.ShowInTaskbar = false;
                frmPdf.MaximizeBox = true;
                frmPdf.ShowDialog(this);
            }
        }

        private void ucUploadFile_Load(object sender, EventArgs e)
        {
            // The tooltip states that btnSaveToLocal saves an unencrypted .bzc bid file.
            this.toolTip1.SetToolTip(this.btnSaveToLocal, "保存未加密的.bzc投标文件");
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, not during
        /// finalization, and the base class cleanup always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

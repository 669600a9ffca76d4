/*
 * Bundles the static helpers behind a bid-document desktop tool. They convert Word chapters to PDF
 * with Aspose.Words, merge PDFs with iTextSharp, and pack a working folder into a zip archive.
 * They also keep a server-synced clock, step a tree of workflow nodes through completion states,
 * send SignalR notices and wrap certificate envelope encryption. Almost every method reads or
 * writes shared static state on GlobalVariableEx, such as the current user, project, bid section,
 * chapter list, temp folders and time base, so that state must be filled in before these methods
 * run. GetNetTime and GetCurrentTime work as a pair: the first stores a base time and resets a
 * seconds offset, and the second adds the offset back. Most methods catch exceptions, log them and
 * return a default value instead of rethrowing.
 */
namespace BridaLin.BidMaker.UI
{
    using Aspose.Words;
    using CryptoKitLib;
    using CSharp.Common;
    using iTextSharp.text.pdf;
    using Microsoft.AspNet.SignalR.Client;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using VELTATEC.Model;
    using VELTATEC.Model.Synchronous;
    using BridaLin.Base.Utility;
    using BridaLin.Common.Utility;
    using BridaLin.Common.Utility.PdfMerge;
    using BridaLin.Common.Utility.Signalr;
    using BridaLin.Interface.Utility;
    using BridaLin.IBLL;
    using BridaLin.Log.Utility;
    using BridaLin.Model;
    using BridaLin.Model.Word;
    using BridaLin.Proxy.Utility;
    using BridaLin.QueryDTO;
    using BridaLin.ViewModel;
    using BridaLin.Word.Utility;
    using System.Windows.Forms;
    using System.Drawing;
    using BridaLin.Model.BLL;

    public class CommonHelperEx
    {
        /// <summary>
        /// Binds the Win32 ShellExecute export from shell32 so a caller can open or launch a file
        /// with a verb such as "open". nShowCmd sets how the resulting window is shown.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern IntPtr ShellExecute(
            IntPtr hwnd,
            string lpOperation,
            string lpFile,
            string lpParameters,
            string lpDirectory,
            ShowCommands nShowCmd);

        /// <summary>
        /// Detects a lock by trying to open the file exclusively. Any failure counts as "in use",
        /// including a missing file, a bad path or denied access, so a nonexistent path returns
        /// true.
        /// </summary>
        public static bool IsFileInUse(string fileName)
        {
            bool inUse = true;

            FileStream fs = null;
            try
            {
                // FileShare.None makes the open fail whenever another handle is already open on
                // the file, and that failure is the signal this check relies on.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);

                inUse = false;
            }
            catch
            {
                inUse = true;
            }
            finally
            {
                // Closes the probe handle at once so the check itself does not leave the file
                // locked for the caller.
                if (fs != null)
                    fs.Close();
            }
            return inUse;//true表示正在使用,false没有使用  
        }
        /// <summary>
        /// Password that ReplaceBookMark uses to put read-only protection back on documents that
        /// were protected when it loaded them.
        /// </summary>
        private static string ProtectPassword = "<document-protect-password>";

        /// <summary>
        /// 批量转换文件为pdf
        /// </summary>
        /// <param name="lstPath"></param>
        public static void BatchTransformPdf(List<string> lstPath)
        {
            try
            {
                foreach (var path in lstPath)
                {
                    // Places the PDF beside the source with the extension swapped, for example
                    // "D:\bid\ch1.docx" becomes "D:\bid\ch1.pdf". An existing PDF with that name
                    // is overwritten by Save.
                    string pdfPath = path.Replace(Path.GetExtension(path), ".pdf");
                    // ReadWrite sharing lets the source be read even while another process, such
                    // as an open editor, holds it.
                    using (FileStream FS = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        Document doc = new Document(FS);
                        doc.Save(pdfPath, SaveFormat.Pdf);
                        FS.Close();
                    }
                }

                //更新文件状态
                GlobalVariableEx.lstFileChapters.ForEach(file =>
                 {
                     if (!File.Exists(file.FilePath))
                     {
                         file.IsTransform = "未转换";
                     }
                     else
                     {
                         file.IsTransform = "已转换";
                     }
                 });
            }
            catch (Exception ex)
            {
                // One failing file ends the whole batch. Later files are not converted and the
                // status pass above is skipped, and the error is only logged.
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 合并pdf文件
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="outMergeFile"></param>
        public static void MergePDFFiles(List<string> fileList, string outMergeFile)
        {
            try
            {
                // Appends every page of each source PDF in list order and adds one top-level
                // outline entry per source file, titled with the file name and pointing to that
                // file's first page. For example, a.pdf with 3 pages followed by b.pdf with 2
                // pages gives outline "a" at page 1 and "b" at page 4.
                PdfReader reader;
                iTextSharp.text.Document document = new iTextSharp.text.Document();
                using (FileStream fs = new FileStream(outMergeFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    PdfWriter writer = PdfWriter.GetInstance(document, fs);
                    // The writer must be bound to the document by GetInstance before Open, and
                    // Open must run before any page content is written.
                    document.Open();
                    PdfContentByte cb = writer.DirectContent;
                    PdfImportedPage newPage;
                    PdfOutline root = cb.RootOutline;
                    int pageIndex = 1;
                    foreach (var file in fileList)
                    {
                        reader = new PdfReader(file);
                        int pageCount = reader.NumberOfPages;
                        string title = Path.GetFileNameWithoutExtension(file);
                        for (int i = 1; i <= pageCount; i++)
                        {
                            // A fresh page is started before each imported page so each source
                            // page lands on its own output page. The page is placed at origin 0,0
                            // and uses the output document's default page size, not the source
                            // page's size.
                            document.NewPage();
                            newPage = writer.GetImportedPage(reader, i);
                            cb.AddTemplate(newPage, 0f, 0f);
                        }
                        // pageIndex still holds this file's first output page here, because it is
                        // only advanced after the outline entry is created.
                        PdfAction action = PdfAction.GotoLocalPage(pageIndex, new PdfDestination(PdfDestination.FIT), writer);
                        PdfOutline outline = new PdfOutline(root, action, title);
                        pageIndex += pageCount;
                    }
                    // Closing the document finishes and writes the PDF; the writer and stream are
                    // closed after it.
                    document.Close();
                    writer.Close();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // On error the exception is logged and a partly written output file may remain at
                // outMergeFile.
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 合并word文件
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="outMergeFile"></param>
        public static void MergeWordFile(List<string> fileList, string outMergeFile)
        {
            try
            {
                // Loads every Word file first, so one unreadable file aborts the merge before
                // anything is written.
                List<Aspose.Words.Document> lstDocument = new List<Aspose.Words.Document>();
                foreach (var file in fileList)
                {
                    Document doc = new Document(file);
                    lstDocument.Add(doc);
                }
                Document resultDoc = new Document();
                // With an empty list nothing is saved. Otherwise files 2..n are appended onto the
                // first document with their own formatting kept, and the combined result is
                // written through OfficeWordHelper.SaveAsPdf.
                if (lstDocument.Count > 0)
                {
                    resultDoc = lstDocument[0];
                    for (int i = 1; i < lstDocument.Count; i++)
                    {
                        resultDoc.AppendDocument(lstDocument[i], ImportFormatMode.KeepSourceFormatting);
                    }
                    OfficeWordHelper.SaveAsPdf(resultDoc, outMergeFile);
                }
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 根据标段实例获取标段信息
        /// </summary>
        /// <param name="Bidsection"></param>
        /// <returns></returns>
        public static TenderViewModel GetTendProjectByBidSection(ToolBidSectionInfoDto Bidsection)
        {
            // Copies the fields of a bid-section DTO onto a new TenderViewModel and returns null
            // when the input is null.
            TenderViewModel model = null;
            try
            {
                if (Bidsection != null)
                {
                    model = new TenderViewModel();
                    // BidSectionID is first taken from bidSectionCode and then overwritten below
                    // with bidSectionID, so the returned model carries bidSectionID.
                    model.BidSectionID = Bidsection.bidSectionCode;
                    model.BidSectionName = Bidsection.bidSectionName;
                    model.Agency = Bidsection.tenderAgencyName;
                    model.DepositAmount = Bidsection.DepositAccount;
                    model.OpenAddress = Bidsection.bidOpeningAddress;
                    model.OpenDate = Bidsection.bidOpeningTime;
                    model.ProjectManager = Bidsection.pmName;
                    model.ProjectName = Bidsection.projectName;
                    model.ProjectNumber = Bidsection.projectCode;
                    model.ProjectType = Bidsection.ProjectTypeCode;
                    // Tender and TenderName both receive the DTO's TenderName.
                    model.Tender = Bidsection.TenderName;
                    model.TenderName = Bidsection.TenderName;
                    model.BidRange = Bidsection.tenderContent;
                    model.TendProjectNo = Bidsection.tenderProjectCode;
                    model.TendProjectName = Bidsection.tenderProjectName;
                    model.IsPreQual = Bidsection.IsPrePart;
                    model.TendProjectId = Bidsection.TenderProjectID;
                    model.BidSectionID = Bidsection.bidSectionID;
                }
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
                return model;
            }
            return model;
        }

        /// <summary>
        /// 获取默认文件名称
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultFileName()
        {
            // Picks the name in priority order. If the user has a Companyid, the name uses the
            // user's company, for example "投标文件（ACME）.pdf". Otherwise, if the project has a
            // tender-project name, it becomes that name plus "（投标文件）.pdf". Otherwise the plain
            // default is kept.
            string fileName = "投标文件.pdf";
            if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
            {
                fileName = string.Format("投标文件（{0}）.pdf", GlobalVariableEx.CurrentUser.UserCompany);
            }
            else if (GlobalVariableEx.CurrentProject != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentProject.TendProjectName))
            {
                fileName = GlobalVariableEx.CurrentProject.TendProjectName + "（投标文件）.pdf";
            }
            return fileName;
        }

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="outPdfPath"></param>
        /// <param name="filePath"></param>
        public static bool CreateFile(string pwd, string outPdfPath, string filePath, bool IsSetPwd = false, bool IsSavedfromBtn = false, Form frm = null)
        {
            // Builds the bid package on the waiting form's background worker. It merges the
            // chapter PDFs, writes descriptor XML files into DocumentTemp and zips every top-level
            // file in that folder to filePath. success is captured by the lambda and read only
            // after ShowDialog returns.
            bool success = false;
            frmWaiting _frmWaiting = new frmWaiting(true, 30000);
            try
            {
                _frmWaiting.DoAction += (bgw) =>
                {
                    // IsPrePart "1" marks a prequalification submission, which only changes the
                    // progress text shown.
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        bgw.ReportProgress(1, "正在生成资格预审文件...");
                    }
                    else
                    {
                        bgw.ReportProgress(1, "正在生成投标文件...");
                    }
                    List<string> lstPath = new List<string>();
                    GlobalVariableEx.lstFileChapters.OrderBy(l => l.SortNum);
                    foreach (var file in GlobalVariableEx.lstFileChapters)
                    {
                        string filePathTemp = file.FilePath;
                        lstPath.Add(filePathTemp);
                    }
                    // Both PdfHelper merges write the shared chapter list to the same outPdfPath.
                    // The second one runs last, so its output is what the existence check and
                    // backup copy below see.
                    PdfHelper.MergePDFFilesByiTextSharp(GlobalVariableEx.lstFileChapters, outPdfPath);
                    PdfHelper.MergePDFFiles(GlobalVariableEx.lstFileChapters, outPdfPath);

                    // A missing merged PDF stops the build only when the call came from the save
                    // button. Otherwise packaging continues without the PDF.
                    if (!File.Exists(outPdfPath))
                    {
                        if (IsSavedfromBtn)
                        {
                            success = false;
                            MessageBoxWin.Show("请先生成投标文档！");
                            return;
                        }
                    }
                    else
                    {
                        //文件备案到根目录，供第二阶段投标文件时获取内容用
                        string tempFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, "投标文件Temp000.pdf");
                        // Keeps a copy under a fixed name in DocumentTemp. Because the zip below
                        // takes every file in that folder, this copy also ends up in the archive.
                        IOHelper.CopyFileTo(outPdfPath, tempFilePath);
                    }

                    bgw.ReportProgress(1, "正在生成用户信息...");
                    //生成用户信息
                    BidInfo bidInfo = new BidInfo();
                    // The timestamp comes from the server-synced clock in GetCurrentTime, not from
                    // the local clock alone. IP, MAC and disk ID identify the machine that
                    // produced the package.
                    bidInfo.CreateTime = GetCurrentTime().ToDbString();
                    bidInfo.IP = GetSystemInfo.GetOutIP();
                    bidInfo.MAC = GetSystemInfo.GetNetCardMAC();
                    bidInfo.HDNumber = GetSystemInfo.GetHardDiskID();
                    bidInfo.FileVersion = GlobalVariableEx.FileVersion;
                    bidInfo.BidFileTimeStamp = GlobalVariableEx.BidFileTimeStamp.ToString("yyyy-MM-dd HH:mm:ss");
                    string projectInfoXmlPath = Path.Combine(GlobalVariableEx.DocumentTemp, "ProjectInfo.xml");
                    // Writes the current bid section to ProjectInfo.xml and reads it back. The
                    // bid-section ID stored in BidInfo therefore comes from the XML round trip,
                    // and the XML file itself is packaged.
                    XMLHelp.SaveToXML(projectInfoXmlPath, GlobalVariableEx.CurrentBidsection);
                    var projectInfo = XMLHelp.LoadFromXml<VELTATEC.Model.Synchronous.ToolBidSectionInfoDto>(projectInfoXmlPath);

                    bidInfo.BidSectionid = projectInfo.bidSectionID;
                    // BidderID stays unset when no user is logged in.
                    if (GlobalVariableEx.CurrentUser != null)
                    {
                        bidInfo.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                    }
                    XMLHelp.SaveToXML(Path.Combine(GlobalVariableEx.DocumentTemp, "BidInfo.xml"), bidInfo);
                    string xmlFile = Path.Combine(GlobalVariableEx.DocumentTemp, "FileChapter.xml");
                    XMLHelp.SaveToXML(xmlFile, GlobalVariableEx.lstFileChapters);

                    // Only files directly inside DocumentTemp are collected, not subfolders. The
                    // three XML files written just above are included.
                    DirectoryInfo dir = new DirectoryInfo(GlobalVariableEx.DocumentTemp);
                    List<string> tempDirFiles = new List<string>();
                    foreach (FileInfo info in dir.GetFiles())
                    {
                        tempDirFiles.Add(info.FullName);
                    }
                    bgw.ReportProgress(1, "正在压缩文件...");
                    // A password is passed only when IsSetPwd is true; null creates the archive
                    // without one.
                    if (IsSetPwd)
                    {
                        success = FileHelp.CreateZipFile(filePath, Path.GetFileNameWithoutExtension(filePath), tempDirFiles.ToArray(), pwd);
                    }
                    else
                    {
                        success = FileHelp.CreateZipFile(filePath, Path.GetFileNameWithoutExtension(filePath), tempDirFiles.ToArray(), null);
                    }
                };
                if (frm != null)
                {
                    _frmWaiting.Owner = frm;
                }

                // Blocks until the waiting form closes, so success below reflects the worker's
                // result.
                _frmWaiting.ShowDialog();
            }
            catch (Exception ex)
            {
                // Handles exceptions raised while wiring up or showing the dialog. It closes and
                // disposes the form, and the method then returns whatever success holds.
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
                _frmWaiting.Close();
                _frmWaiting.Dispose();
            }
            return success;
        }

        /// <summary>
        /// 创建投标资料
        /// </summary>
        public static void CreateBidInfo()
        {
            // Writes BidInfo.xml into the per-section folder DocumentTemp\<bidSectionID>, which
            // CompressFileDirToLocal packages. CurrentBidsection and CurrentUser must both be
            // non-null.
            BidInfo bidInfo = new BidInfo();

            bidInfo.CreateTime = GetCurrentTime().ToDbString();
            bidInfo.IP = GetSystemInfo.GetOutIP();
            bidInfo.MAC = GetSystemInfo.GetNetCardMAC();
            bidInfo.HDNumber = GetSystemInfo.GetHardDiskID();
            bidInfo.FileVersion = GlobalVariableEx.FileVersion;
            bidInfo.BidFileTimeStamp = GlobalVariableEx.BidFileTimeStamp.ToString("yyyy-MM-dd HH:mm:ss");
            bidInfo.BidSectionid = GlobalVariableEx.CurrentBidsection.bidSectionID;
            bidInfo.BidderID = GlobalVariableEx.CurrentUser.Companyid;

            XMLHelp.SaveToXML(Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidInfo.xml"), bidInfo);
        }

        /// <summary>
        /// 保存文件到本地
        /// </summary>
        public static void SaveFileToLocal()
        {
            // The merged PDF goes to the Document folder under the default name, and the archive
            // gets the same name with ".pdf" replaced by ".bzc".
            string defaultFileName = GetDefaultFileName();
            string outPdfPath = Path.Combine(GlobalVariableEx.Document, defaultFileName);

            SaveFileDialog save = new SaveFileDialog();
            save.Filter = string.Format("投标文件|*{0}", ".bzc");
            save.FileName = defaultFileName.Replace(".pdf", ".bzc");

            if (save.ShowDialog() != DialogResult.OK) return;

            // Packages without a password (empty pwd, IsSetPwd false). IsSavedfromBtn defaults to
            // false, so a missing merged PDF does not stop the save.
            if (CreateFile("", outPdfPath, save.FileName))
            {
                MessageBoxWin.Show("保存成功！");
            }
        }

        /// <summary>
        /// Zips one bid section's working folder. It selects files from the folder root, adds
        /// whitelisted subfolders of BidFiles and BidFilesCreate under relative keys, and returns
        /// false after logging any exception. CreateBidInfo runs first so a fresh BidInfo.xml is in
        /// the root when files are picked.
        /// </summary>
        public static bool CompressFileDirToLocal(string pwd, string fileDir, string savePath, ref string errMsg, bool IsSetPwd = false)
        {
            bool isSuccess = false;

            try
            {
                CreateBidInfo();

                DirectoryInfo dir = new DirectoryInfo(Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID));
                List<string> rootFiles = new List<string>();
                #region 1. 压缩为文件
                foreach (FileInfo info in dir.GetFiles())
                {
                    // Root files are kept if their extension is exactly ".xml" (case-sensitive),
                    // if "投标文件" appears after the first character, or if the name contains
                    // "Temp_000.pdf". For example "甲公司投标文件.pdf" is kept, but "投标文件.pdf" is not,
                    // because IndexOf returns 0.
                    if (Path.GetExtension(info.Name) == ".xml" || info.Name.IndexOf("投标文件") > 0 || info.Name.IndexOf("Temp_000.pdf") >= 0)
                    {
                        rootFiles.Add(info.FullName);
                    }
                }
                #endregion 1. 压缩为文件结束

                #region 2. 压缩目录文件
                Dictionary<string, List<string>> lstDir = new Dictionary<string, List<string>>();
                List<string> fileDict = new List<string>();
                // IsSecondBid 1 selects the two-stage folder set; any other value selects the
                // one-stage set.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    fileDict.Add("BusinessSection");
                    fileDict.Add("TechnologySection");
                    fileDict.Add("TechBid");
                    fileDict.Add("BusBid");
                }
                else
                {
                    fileDict.Add("OneStageSection");
                    fileDict.Add("BasicBid");
                }
                string bidFileDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
                if (Directory.Exists(bidFileDir))
                {
                    var directory = new DirectoryInfo(bidFileDir);
                    DirectoryInfo[] dirArr = directory.GetDirectories();
                    foreach (DirectoryInfo NextDir in dirArr)
                    {
                        // Only subfolders whose name exactly matches a whitelisted name are taken,
                        // and only the files directly inside them; deeper folders are ignored.
                        if (fileDict.Where(item => item == NextDir.Name).Count() > 0)
                        {
                            List<string> lstFile = new List<string>();
                            foreach (FileInfo info in NextDir.GetFiles())
                            {
                                lstFile.Add(info.FullName);
                            }
                            // The key is a relative path such as "BidFiles\TechBid", handed to
                            // CreateZipFileByDir together with that folder's files.
                            string key = Path.Combine("BidFiles", Path.GetFileNameWithoutExtension(NextDir.FullName));
                            // Dictionary.Add throws on a duplicate key. Keys stay unique because
                            // sibling folder names differ and the two roots use different
                            // prefixes.
                            lstDir.Add(key, lstFile);
                        }
                    }
                }

                //生成文档文件
                string createFileDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                // Same whitelist scan for generated documents, with keys prefixed "BidFilesCreate"
                // so they cannot collide with BidFiles keys.
                if (Directory.Exists(createFileDir))
                {
                    var directory = new DirectoryInfo(createFileDir);
                    DirectoryInfo[] dirArr = directory.GetDirectories();
                    foreach (DirectoryInfo NextDir in dirArr)
                    {
                        if (fileDict.Where(item => item == NextDir.Name).Count() > 0)
                        {
                            List<string> lstFile = new List<string>();
                            foreach (FileInfo info in NextDir.GetFiles())
                            {
                                lstFile.Add(info.FullName);
                            }
                            string key = Path.Combine("BidFilesCreate", Path.GetFileNameWithoutExtension(NextDir.FullName));
                            lstDir.Add(key, lstFile);
                        }
                    }
                }
                #endregion 2. 压缩目录文件

                // A password is applied only when IsSetPwd is true.
                if (IsSetPwd)
                {
                    isSuccess = FileHelp.CreateZipFileByDir(savePath, Path.GetFileNameWithoutExtension(savePath), rootFiles.ToArray(), lstDir, pwd);
                }
                else
                {
                    isSuccess = FileHelp.CreateZipFileByDir(savePath, Path.GetFileNameWithoutExtension(savePath), rootFiles.ToArray(), lstDir, null);
                }
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// 获取网络时间
        /// </summary>
        /// <returns></returns>
        public static bool GetNetTime()
        {
            // Sets the shared time base from the server. DateTime.Parse throws on an unreadable
            // reply, which makes the method return false. The offset is reset to 0 so that
            // GetCurrentTime returns exactly this base until DurationSeconds changes.
            bool result = false;
            try
            {
                var proxy = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.Server);
                DateTime dt = DateTime.Parse(proxy.GetServerDate(null));
                // A MinValue reply is replaced with the local clock so the base is never MinValue.
                if (dt == DateTime.MinValue)
                {
                    dt = DateTime.Now;
                }
                GlobalVariableEx.CurrentDateTime = dt;
                GlobalVariableEx.DurationSeconds = 0;
                result = true;
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 获取当前时间
        /// </summary>
        public static DateTime GetCurrentTime()
        {
            // Returns the stored base plus DurationSeconds, for example a base of 10:00:00 plus 90
            // gives 10:01:30. If the sum falls outside the DateTime range, AddSeconds throws and
            // the local clock is used instead.
            DateTime dt = DateTime.Now;
            try
            {
                dt = GlobalVariableEx.CurrentDateTime.AddSeconds(GlobalVariableEx.DurationSeconds);
            }
            catch (Exception ex)
            {
                dt = DateTime.Now;
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
            return dt;
        }

        /// <summary>  
        /// 获取服务器时间   
        /// </summary>  
        /// <returns></returns>  
        public static Tuple<bool,DateTime> getServerTime(Form frm =null)
        {
            // Shows a waiting dialog while GetNetTime runs on its worker, then returns (success,
            // time). dt stays MinValue if the worker never reaches the assignment.
            frmWaiting _frmWaiting = new frmWaiting(false, 30000);
            bool retValue=false;
            DateTime dt = DateTime.MinValue;
            try
            {
                _frmWaiting.DoAction += (bgw) =>
                    {
                        bgw.ReportProgress(1, "正在获取服务器时间...");
                        try
                        {
                            // On failure the user sees a tip, but execution still goes on to read
                            // GetCurrentTime from whatever base is stored.
                            if(!CommonHelperEx.GetNetTime())
                            {
                                MessageBoxWin.ShowTip("获取网络时间失败...", ConfirmButtonType.Tip, frm);

                                retValue = false;
                            }
                            dt = CommonHelperEx.GetCurrentTime();
                            
                            // retValue turns true when the offset is 0 and the computed time
                            // equals the stored base, which is the state GetNetTime leaves after
                            // it succeeds.
                            if (retValue == false && GlobalVariableEx.DurationSeconds == 0 && dt == GlobalVariableEx.CurrentDateTime)
                            {
                                retValue = true;
                            }
                            // The form is closed through SafeInvoke because this code runs on the
                            // worker thread, not the UI thread.
                            _frmWaiting.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                            {
                                _frmWaiting.Close();
                                _frmWaiting.Dispose();
                            }));
                            
                        }
                        catch (Exception ex)
                        {
                            _frmWaiting.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                            {
                                _frmWaiting.Close();
                                _frmWaiting.Dispose();
                            }));

                            MessageBoxWin.ShowTip("获取网络时间失败...", ConfirmButtonType.Tip, frm);
                            BridaLin.Common.Utility.LogHelper.WriteException(ex);
                            retValue=false;
                        }
                       

                    };
                // A dialog result of No is treated as failure and shown to the user.
                if (_frmWaiting.ShowDialog() == DialogResult.No)
                {
                    retValue = false;
                    MessageBoxWin.ShowTip("获取网络时间失败...", ConfirmButtonType.Tip, frm);
                }
                _frmWaiting.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                {
                    _frmWaiting.Close();
                    _frmWaiting.Dispose();
                }));
            }
            catch
            {
                // Any exception from setup or from showing the dialog is reported as a failed time
                // fetch.
                _frmWaiting.Close();
                _frmWaiting.Dispose();
                retValue = false;
                MessageBoxWin.ShowTip("获取网络时间失败...", ConfirmButtonType.Tip, frm);
            }
            

            return new Tuple<bool, DateTime>( retValue, dt);

        }

        /// <summary>
        /// Byte[]获取
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static byte[] GetBinaryFile(string filePath)
        {
            // Reads the whole file into memory in one call. FileMode.Open throws if the file does
            // not exist.
            using (FileStream fs = new FileStream(filePath, FileMode.Open))
            {
                BinaryReader br = new BinaryReader(fs);
                byte[] bytes = br.ReadBytes((int)fs.Length);
                return bytes;
            }
        }

        /// <summary>
        /// 完成系统节点
        /// </summary>
        /// <param name="node"></param>
        public static void FinishSysNode(SystemNodeVM node)
        {
            // Node states move 0 to 1 when a predecessor finishes, and 1 to 2 when the node itself
            // finishes. The passed node and the matching entry in the shared list are both marked,
            // so this works whether or not they are the same instance.
            if (node.SysNodeState == 1)
            {
                node.SysNodeState = 2;
            }
            foreach (SystemNodeVM sysNode in GlobalVariableEx.lstSystemNode)
            {
                if (node.ID == sysNode.ID)
                {
                    // The list entry with the same ID is set to 2 whatever its previous state was.
                    sysNode.SysNodeState = 2;
                }

                // Successors listed through Pre_ID are unlocked only if they are still 0, so nodes
                // already at 1 or 2 keep their state.
                if (sysNode.Pre_ID != null && sysNode.Pre_ID.Contains(node.ID))
                {
                    if (sysNode.SysNodeState == 0)
                    {
                        sysNode.SysNodeState = 1;
                    }
                }
            }
            // After the node is finished, its ancestors are checked for completion.
            FinishParentNode(node);

        }

        private static void FinishParentNode(SystemNodeVM nodeVM)
        {
            // Marks a parent finished when nodeVM is its last child. Level 1 and above-root nodes
            // stop the walk.
            if (nodeVM.Level <= 1)
                return;
            List<SystemNodeVM> lst = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ParentID).ToList();
            // Being last means SortNum equals the sibling count, which assumes SortNum runs 1..n.
            // For example, with 3 siblings only the child with SortNum 3 triggers the parent.
            if (nodeVM.SortNum == lst.Count)
            {
                SystemNodeVM parentNode = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodeVM.ParentID).FirstOrDefault();
                // Recurses before updating the parent, so the chain climbs while each ancestor is
                // itself the last child. Each parent in state 1 is then set to 2.
                FinishParentNode(parentNode);
                if (parentNode.SysNodeState == 1)
                {
                    parentNode.SysNodeState = 2;
                }
            }

        }

        private static void SendMessage(MessageNoticeModel message)
        {
            var messageJson = JsonConvert.SerializeObject(message);
            // Invokes the hub method "send" with the JSON payload. Wait blocks the caller until
            // the server completes the call, and a failure surfaces as an AggregateException.
            SignalRMan.hubProxy.Invoke("send", messageJson).Wait();//执行推送
        }

        public static void SendMessage(string content, string MessageTitle = "")
        {
            // Does nothing unless a received message is recorded, because the reply is addressed
            // to that message's sender.
            if (GlobalVariableEx.ReceiveModel == null) return;

            // Builds a type-2 message with status 0. The title defaults to "测试" when empty, and
            // the sender is the current user's company, so CurrentUser must be set.
            MessageNoticeModel message = new MessageNoticeModel()
            {
                MessageNoticeId = Guid.NewGuid().ToString(),
                MessageTitle = string.IsNullOrEmpty(MessageTitle) ? "测试" : MessageTitle,
                MessageType = 2,
                Sender = GlobalVariableEx.CurrentUser.Companyid,
                SenderName = GlobalVariableEx.CurrentUser.UserName,
                SenderTime = CommonHelperEx.GetCurrentTime(),
                Receiver = GlobalVariableEx.ReceiveModel.Sender,
                ReceiverName = GlobalVariableEx.ReceiveModel.SenderName,
                MessageStatus = 0,
                CreateTime = CommonHelperEx.GetCurrentTime(),
                Creator = GlobalVariableEx.CurrentUser.Companyid,
                MessageContent = content,
            };
            
            SendMessage(message);
        }


        /// <summary>
        /// Reads the agency's "IsUseCA" setting. It defaults to true and returns false only when
        /// the stored Parameter is exactly "false".
        /// </summary>
        public static bool getIsUseCAByAgencyID()
        {
            ISystemConfigBLL sysBll = ContractMrg.CreateProxy<ISystemConfigBLL>();
            SystemConfigDto searchDto = new SystemConfigDto();
            searchDto.EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString();
            searchDto.Modular = "通用";
            searchDto.KeyValue = "IsUseCA";
            var model = sysBll.GetSystemEncryptKey(searchDto);
            bool IsUseCA = true;
            if (model != null)
            {
                IsUseCA = model.Parameter != "false";
            }
            return IsUseCA;
        }

        public static bool getIsNeedPayPlatformFee()
        {
            // Unlike getIsUseCAByAgencyID, this one queries in Server mode and defaults to false.
            // It returns true only when the stored Parameter is exactly "true".
            ISystemConfigBLL sysBll = ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.Server);
            SystemConfigDto searchDto = new SystemConfigDto();
            searchDto.EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString();
            searchDto.Modular = "通用";
            searchDto.KeyValue = "IsCharge";
            var model = sysBll.GetSystemEncryptKey(searchDto);
            if (model != null)
            {
                return model.Parameter == "true";
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first child of type T already in the panel, or creates one, docks it with
        /// style and adds it. The panel is always made visible. IsShow brings the returned control
        /// to the front.
        /// </summary>
        public static T getInstance<T, K>(K panel, DockStyle style = DockStyle.Fill, bool IsShow = true) where T : UserControl, new() where K : System.Windows.Forms.Control
        {
            panel.Visible = true;
            T control = null;
            foreach (Control c in panel.Controls)
            {
                if (c is T)
                {
                    control = (T)c;
                    if (IsShow)
                    {
                        control.BringToFront();
                    }
                    // An existing control is returned as is, so style is applied only to newly
                    // created controls.
                    return control;
                }
            }

            if (control == null)
            {
                control = new T();
                control.Dock = style;
                panel.Controls.Add(control);
            }

            if (IsShow)
            {
                control.BringToFront();
            }
            return control;
        }
        /// <summary>
        /// 根据控件类型获取对应控件对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="K"></typeparam>
        /// <param name="panel"></param>
        /// <returns></returns>
        public static T getExistControls<T, K>(K panel) where T : UserControl, new() where K : System.Windows.Forms.Control
        {
            // Same lookup as getInstance but never creates anything; returns null when no child of
            // type T exists.
            T control = null;
            foreach (Control c in panel.Controls)
            {
                if (c is T)
                {
                    control = (T)c;
                    return control;
                }
            }
            return control;
        }

        /// <summary>
        /// 解密函数
        /// </summary>
        /// <param name="BidderEncrypKey"></param>
        /// <param name="SourceKey"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool DecryptEnvelope(string BidderEncrypKey, ref string SourceKey, ref string msg)
        {
            // Opens a CMS envelope with the encryption certificate chosen by the crypto component,
            // after checking that the certificate is not expired against server time. The
            // decrypted key comes back through SourceKey and any error text through msg.
            bool isSuccess = false;
            CryptoAgentClass ca = new CryptoAgentClass();
            SignCertInfo certInfo = new SignCertInfo();
            string ContainerName = string.Empty;
            string CertificateSN = string.Empty;
            string Unique = string.Empty;
            string strPlatform = "CFCA FOR UKEY CSP v1.1.0";
            try
            {
                // Empty container, serial number and unique ID are passed as the selectors.
                ca.SelectEncryptCertificate(ContainerName, CertificateSN, Unique, strPlatform);

                //公司组织机构信息
                System.Type type = certInfo.GetType();
                System.Reflection.PropertyInfo[] properties = type.GetProperties();
                // Fills each public property of SignCertInfo by asking the component for a field
                // of the same name, so every property has to accept a string.
                foreach (PropertyInfo item in properties)
                {
                    string name = item.Name;
                    string value = ca.GetEncryptCertInfo(name);
                    item.SetValue(certInfo, value, null);
                }
                DateTime timeOut = DateTime.Now;
                DateTime timeSys = DateTime.Now;
                ICommonBLL proxy = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.Server);
                // TryParse sets the out value to MinValue when it fails. With an unreadable server
                // date nothing counts as expired; with an unreadable certificate date the
                // certificate counts as expired.
                DateTime.TryParse(proxy.GetServerDate(null), out timeSys);
                DateTime.TryParse(certInfo.CertTimeOut, out timeOut);
                if (timeOut < timeSys)
                {
                    msg = string.Format("证书已过期,过期时间[{0}]！", certInfo.CertTimeOut);
                    return false;
                }
                // SourceKey is written through the ref parameter as soon as decryption returns,
                // before the re-encryption step below.
                SourceKey = ca.DecryptMsgCMSEnvelope(BidderEncrypKey, strPlatform);
                string roundTrip = ca.EncryptMsgCMSEnvelope(SourceKey, "3DES");

                if (BidderEncrypKey != roundTrip)
                {
                    isSuccess = false;
                }
                isSuccess = true;


            }
            catch (Exception ex)
            {
                // msg takes the component's last error description, and SourceKey may already hold
                // a value.
                msg = ca.GetLastErrorDesc();
                isSuccess = false;
            }
            return isSuccess;
        }


        /// <summary>
        /// 加密函数
        /// </summary>
        /// <param name="SourceData"></param>
        /// <param name="EncryptKey"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool EncryptEnvelope(string SourceData, ref string EncryptKey, ref string msg)
        {
            // Encrypts SourceData into a CMS envelope with 3DES, after the same certificate
            // selection and expiry check as DecryptEnvelope. The result comes back through
            // EncryptKey.
            bool isSuccess = false;
            CryptoAgentClass ca = new CryptoAgentClass();
            SignCertInfo certInfo = new SignCertInfo();
            string ContainerName = string.Empty;
            string CertificateSN = string.Empty;
            string Unique = string.Empty;
            string strPlatform = "CFCA FOR UKEY CSP v1.1.0";
            try
            {
                ca.SelectEncryptCertificate(ContainerName, CertificateSN, Unique, strPlatform);

                //公司组织机构信息

                System.Type type = certInfo.GetType();
                System.Reflection.PropertyInfo[] properties = type.GetProperties();
                foreach (PropertyInfo item in properties)
                {
                    string name = item.Name;
                    string value = ca.GetEncryptCertInfo(name);
                    item.SetValue(certInfo, value, null);
                }
                DateTime timeOut = DateTime.Now;
                DateTime timeSys = DateTime.Now;
                ICommonBLL proxy = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.Server);
                DateTime.TryParse(proxy.GetServerDate(null), out timeSys);
                DateTime.TryParse(certInfo.CertTimeOut, out timeOut);
                if (timeOut < timeSys)
                {
                    msg = string.Format("证书已过期,过期时间[{0}]！", certInfo.CertTimeOut);
                    return false;
                }
                EncryptKey = ca.EncryptMsgCMSEnvelope(SourceData, "3DES");
                // Decrypts the new envelope again and reports success only if it reproduces
                // SourceData exactly. This needs the selected certificate's private key to be
                // usable here.
                string roundTrip = ca.DecryptMsgCMSEnvelope(EncryptKey, strPlatform);

                if (SourceData != roundTrip)
                {
                    isSuccess = false;
                }
                else
                {
                    isSuccess = true;
                }


            }
            catch (Exception ex)
            {
                msg = ca.GetLastErrorDesc();
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// 插入word合并后的文件.
        /// </summary>
        /// <param name="lsTemplate"></param>
        /// <param name="lsBookmark"></param>
        public static void ReplaceBookMark(List<string> lstPath, List<TemplateNodeVM> lsTemplate)
        {
            // For each Word file, fills every bookmark that matches a template ID with that
            // template's Value. It then saves the file back in place and produces a PDF from it. A
            // document that was read-only when loaded is saved with read-only protection under
            // ProtectPassword.
            try
            {
                bool isDocAuth = false;
                Document doc = null;
                foreach (var path in lstPath)
                {
                    isDocAuth = false;
                    // This first load only reads the protection type; the editable copy is loaded
                    // again from the stream below.
                    Document tempdoc = new Document(path);
                    if (tempdoc.ProtectionType == ProtectionType.ReadOnly)
                    {
                        isDocAuth = true;
                    }
                    
                    using (FileStream FS = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        doc = new Document(FS);
                        
                        if (lsTemplate != null)
                        {
                            lsTemplate.ForEach(template =>
                            {

                                // Templates with a blank Value are skipped, so those bookmarks
                                // keep their existing text.
                                if (!template.Value.IsNullOrWhiteSpace())
                                {
                                    List<string> lstBookmark = GetBookMarkList(doc, template.ID);
                                    lstBookmark.ForEach(l => {
                                        // Setting Bookmark.Text replaces everything between the
                                        // bookmark's start and end with the value.
                                        doc.Range.Bookmarks[l].Text = template.Value;
                                    });
                                }
                            });
                        }
                        FS.Close();
                    }
                    if (isDocAuth)
                    {
                        doc.Protect(ProtectionType.ReadOnly,ProtectPassword);
                    }
                        // Saving by path happens after the stream is closed and overwrites the
                        // original file. The PDF is then made from the saved file.
                        doc.Save(path);
                    OfficeWordHelper.SavePdf(path);
                    
                }
            }
            catch (Exception ex)
            {
                // A failure on one file stops the files after it; files already processed keep
                // their changes.
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }



        /// <summary>
        /// 获取文档所有书签
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkList(Document doc, string name)
        {
            // Collects the names of bookmarks for a template ID: an exact match ignoring case, or
            // a name containing ID plus "_" whose remainder is numeric. For example, for "Price",
            // "price" and "Price_2" match, but "Price_a" does not. Returns null if an exception is
            // thrown.
            List<string> lst = new List<string>();
            try
            {
                if (doc != null)
                {
                    DocumentBuilder builder = new DocumentBuilder(doc);
                    foreach (Bookmark bmk in doc.Range.Bookmarks)
                    {
                        if (bmk.Name.ToLower() == name.ToLower())
                        {
                            lst.Add(bmk.Name);
                        }
                        else
                        {
                            if (bmk.Name.Contains(name + "_"))
                            {
                                string code = bmk.Name.Replace(name + "_", "");
                                if (code.IsNumber())
                                {
                                    lst.Add(bmk.Name);
                                }
                            }
                        }

                        // Every bookmark, matched or not, gets the builder moved to it with the
                        // builder's font colour set to black.
                        builder.MoveToBookmark(bmk.Name, true, true);
                        builder.Font.Color = System.Drawing.Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
                return null;
            }
            return lst;
        }

        /// <summary>
        /// 判断是否包含书签name.
        /// </summary>
        /// <param name="lstFilePath"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsExistOpenListBookmark(ref List<FileChapterVM> lstFilePath, string name)
        {
            // Checks every existing chapter file for a bookmark named name and sets
            // FileChapterType to 1 on each chapter that has one. Missing files are skipped. The
            // scan does not stop early, so all matching chapters are marked, and the method
            // returns true if any matched.
            List<string> lsBook = new List<string>();
            lstFilePath.ForEach(chapter =>
            {
                if (!File.Exists(chapter.FilePath)) return;
                using (FileStream FS = new FileStream(chapter.FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    Document doc = new Document(FS);

                    if (doc != null)
                    {
                        if (doc.Range.Bookmarks[name] != null)
                        {
                            lsBook.Add(name);
                            chapter.FileChapterType = 1;
                        }
                    }
                    FS.Close();
                }
            });

            if (lsBook.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// 获取Ftp帐号的信息.
        /// </summary>
        /// <returns></returns>
        public static void GetFtpAccInfo()
        {
            // Loads the "FTP账号" configuration, parses its JSON Parameter for FtpAcc and FtpPwd,
            // and stores them in FtpFileUpDownload's static credentials. A missing entry or bad
            // JSON is logged and leaves the current credentials unchanged.
            try
            {
                ISystemConfigBLL proxy = ContractMrg.CreateProxy<ISystemConfigBLL>();
                SystemConfigVM ftpConfig = proxy.GetVMByName("FTP账号");

                dynamic ftpAccount = JsonConvert.DeserializeObject<dynamic>(ftpConfig.Parameter);
                BridaLin.Common.Utility.FtpFileUpDownload.FtpUserID = ftpAccount.FtpAcc;
                BridaLin.Common.Utility.FtpFileUpDownload.FtpPassword = ftpAccount.FtpPwd;
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }

        }




    }

}

/*
 * Packages, encrypts and checks a bidder's document folder, and drives the hover link and history
 * grid sizing on this upload control. Saving a local copy starts with the server time, lets the
 * user pick a target, then compresses the folder on a waiting form's worker thread and copies the
 * archive out. The two encryption routines share one scheme: a key made from a per-call secret and
 * the section's tender value encrypts every eligible file under the section's BidFilesCreate
 * folder into an output folder. The receipt and go-to-opening handlers both ask the server for
 * this bidder's uploads and act on whether any are not revoked. The hover handlers share the
 * currRowHandle and currColumn fields, which decide which rollback cell shows the link editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using BridaLin.Word.Utility;
using static BridaLin.BidMaker.UI.UserControls.ucReceipt;
using BridaLin.IBLL;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Linq.Expressions;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        #region 保存未加密文件到本地
        /// <summary>
        /// 将文件目录压缩后另存到本地
        /// </summary>
        /// <param name="fileDir"></param>
        /// <param name="fileName"></param>
        public void SaveBidderFileDialog(string fileDir, string fileName)
        {
            try
            {
                // The server clock, not the local one, stamps the archive name; if it cannot be
                // read the method returns without any dialog or message.
                Tuple<bool, DateTime> serverTime = CommonHelperEx.getServerTime(null);
                if (!serverTime.Item1)
                {
                    return;
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = "C:\\";
                saveFileDialog.Filter = "文件(*.bzc)|*.bzc";
                saveFileDialog.RestoreDirectory = true;
                // With fileName "bid.zip" this proposes "bid(未加密)_" followed by the 14-digit
                // server time; the .bzc filter supplies the extension.
                saveFileDialog.FileName = Path.GetFileNameWithoutExtension(fileName) + "(未加密)" + "_" + serverTime.Item2.ToString("yyyyMMddHHmmss");
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    frmWaiting waiting = new frmWaiting(false, 30000);
                    waiting.DoAction += (BackgroundWorker worker) =>
                    {
                        try
                        {
                            worker.ReportProgress(0, "正在保存文件,请稍等...");
                            Form form = this.FindForm();
                            // The archive is built inside the folder being compressed, then copied
                            // to the chosen path.
                            string zipPath = Path.Combine(fileDir, fileName);
                            string errMsg = string.Empty;
                            // Compression runs on the worker thread, so every message box goes
                            // through SafeInvoke to reach the UI thread.
                            bool compressed = CompressedFileDir(fileDir, zipPath, ref errMsg);
                            if (!compressed)
                            {
                                this.SafeInvoke(() =>
                                {
                                    MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.Ok, form);
                                });
                                return;
                            }
                            // The copy overwrites an existing file at the chosen path.
                            File.Copy(zipPath, saveFileDialog.FileName, true);
                            // A success message appears only when a current section exists and it
                            // is not a pre-qualification section; otherwise the save finishes
                            // silently.
                            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart != "1")
                            {
                                this.SafeInvoke(() =>
                                {
                                    // The CA variant of the message also reminds the bidder to
                                    // bring the electronic file and CA certificate to the opening.
                                    if (CommonHelperEx.getIsUseCAByAgencyID())
                                    {
                                        MessageBoxWin.ShowTip("保存本地成功,请按照招标文件要求携带电子投标文件及CA数字证书至开标现场！", ConfirmButtonType.Ok, form);
                                    }
                                    else
                                    {
                                        MessageBoxWin.ShowTip("保存本地成功！", ConfirmButtonType.Ok, form);
                                    }
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures inside the worker are logged and shown; the waiting form
                            // closes itself when the worker ends.
                            LogHelper.WriteException(ex);
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip("保存失败", ConfirmButtonType.Ok, this.FindForm());
                            });
                        }
                    };
                    // ShowDialog blocks until the worker ends, so the form is disposed only after
                    // the save attempt is over.
                    waiting.ShowDialog();
                    waiting.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors before or around the waiting form, such as a failure to open the dialog,
                // are only logged and show nothing to the user.
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 压缩文件目录
        /// </summary>
        /// <param name="fileDir"></param>
        /// <param name="savePath"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private bool CompressedFileDir(string fileDir, string savePath, ref string errMsg)
        {
            // Returns true only when the zip helper reports success; errMsg then stays as passed
            // in. On any failure errMsg holds the text to show.
            bool result = false;
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(fileDir);
                List<string> lstFile = new List<string>();
                // Top-level files are filtered: only .xml files or names containing the bid-file
                // text at an index above zero are packed.
                foreach (FileInfo file in dirInfo.GetFiles())
                {
                    if (Path.GetExtension(file.Name) == ".xml" || file.Name.IndexOf("投标文件") > 0)
                    {
                        lstFile.Add(file.FullName);
                    }
                }
                Dictionary<string, List<string>> dicDirFiles = new Dictionary<string, List<string>>();
                if (Directory.Exists(fileDir))
                {
                    DirectoryInfo rootDir = new DirectoryInfo(fileDir);
                    // Every file in each direct subfolder is packed, grouped under that
                    // subfolder's name; deeper folders are not walked.
                    foreach (DirectoryInfo subDir in rootDir.GetDirectories())
                    {
                        List<string> lstSubFile = new List<string>();
                        foreach (FileInfo file in subDir.GetFiles())
                        {
                            // One in-use file stops the whole compression and names that file in
                            // errMsg, so the user can close it and retry.
                            if (BridaLin.Word.Utility.CommonHelper.IsFileInUse(file.FullName))
                            {
                                errMsg = string.Format("文件被占用,文件名称[{0}],请关闭此文件", file.Name);
                                return false;
                            }
                            lstSubFile.Add(file.FullName);
                        }
                        // The key drops anything after the last dot, so subfolders "x.1" and "x.2"
                        // both map to "x"; the second Add throws and ends in the generic
                        // compression failure.
                        dicDirFiles.Add(Path.GetFileNameWithoutExtension(subDir.FullName), lstSubFile);
                    }
                }
                // The archive's inner name is the target file name without its extension.
                result = FileHelp.CreateZipFileByDir(savePath, Path.GetFileNameWithoutExtension(savePath), lstFile.ToArray(), dicDirFiles, null);
                if (!result)
                {
                    errMsg = "文件压缩失败!";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                errMsg = "文件压缩失败!";
                result = false;
            }
            return result;
        }
        #endregion

        #region 保存第二份投标文件信息
        /// <summary>
        /// Adds one second-stage bid attachment and a relation row linking it to BidFileKeyID
        /// through a shared new attachment ID. Current user, project and bid section must all be
        /// set, since their fields are read directly. The relation starts not decrypted, not
        /// revoked and not imported, stamped with the given server time. Only dto's two lists are
        /// appended to; nothing is sent here.
        /// </summary>
        private void SaveSecondBidInfo(string SecondBidName, string BidFileKeyID, string attRelID, DateTime dtServerTime, ref BidderAttachExDto dto)
        {
            string attID = Guid.NewGuid().ToString();
            AttachmentVM attachment = new AttachmentVM();
            attachment.ID = attID;
            attachment.AttFileType = (int)AttFileType.二阶段投标文件;
            attachment.AttRelaID = attRelID;
            attachment.Creater = GlobalVariableEx.CurrentUser.Companyid;
            attachment.EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString();
            attachment.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            attachment.TendProjectid = GlobalVariableEx.CurrentBidsection.TenderProjectID;
            attachment.CreateTime = GlobalVariableEx.BidFileTimeStamp;
            attachment.FileVersion = GlobalVariableEx.FileVersion;
            attachment.FileTitle = SecondBidName;
            dto.lstAttachmentVM.Add(attachment);

            BidderAttachmentRelationVM relation = new BidderAttachmentRelationVM();
            relation.ID = Guid.NewGuid().ToString();
            relation.AttID = attID;
            relation.BidFileID = BidFileKeyID;
            relation.IsBidderDecrypt = 0;
            relation.IsRevert = 0;
            relation.IsImportSuccess = 0;
            relation.UploadTime = dtServerTime;
            dto.lstAttachmentRelationVM.Add(relation);
        }
        #endregion

        #region 检测文件是否生成
        /// <summary>
        /// Returns (true, empty) only when the folder exists, any open-list result file belongs
        /// entirely to the logged-in company, and the two open-list files plus NeedFile are all
        /// present.
        /// </summary>
        private Tuple<bool, string> CheckFileExistByDir(string FileDir, string NeedFile)
        {
            List<string> lstFile = new List<string>();
            if (!Directory.Exists(FileDir))
            {
                return new Tuple<bool, string>(false, "文件未成功生成,请在文件编辑中重新编辑文件！");
            }
            string resultPath = Path.Combine(FileDir, "OpenListResult.xml");
            // The ownership check runs only if the result file exists; its absence is caught later
            // by the required-file check.
            if (File.Exists(resultPath))
            {
                List<OpenListResultVM> lstResult = XMLHelp.LoadFromXml<List<OpenListResultVM>>(resultPath);
                foreach (OpenListResultVM item in lstResult)
                {
                    // A single entry with another BidderID rejects the whole folder.
                    if (item.BidderID != GlobalVariableEx.CurrentUser.Companyid)
                    {
                        return new Tuple<bool, string>(false, "开标一览表编制与登录用户不一致,请重新编制！");
                    }
                }
            }
            DirectoryInfo dirInfo = new DirectoryInfo(FileDir);
            foreach (FileInfo file in dirInfo.GetFiles())
            {
                lstFile.Add(file.FullName);
            }
            List<string> lstNeedFile = new List<string>() { "OpenList.xml", "OpenListResult.xml" };
            lstNeedFile.Add(NeedFile);
            // Files are matched by substring of their full path, not by exact name, in
            // IsExistFile.
            return IsExistFile(lstFile, lstNeedFile);
        }

        /// <summary>
        /// Stops at the first required name with no path containing it; an empty required list
        /// yields success.
        /// </summary>
        private Tuple<bool, string> IsExistFile(List<string> lstFile, List<string> lstNeedFile)
        {
            foreach (string needFile in lstNeedFile)
            {
                string found = lstFile.Where(item => item.Contains(needFile)).FirstOrDefault();
                if (string.IsNullOrEmpty(found))
                {
                    return new Tuple<bool, string>(false, "文件未成功生成,请在文件编辑中重新编辑文件！");
                }
            }
            return new Tuple<bool, string>(true, string.Empty);
        }
        #endregion

        #region 加密文件
        /// <summary>
        /// 使用CA证书加密文件
        /// </summary>
        private bool EncryptFileList(string fileOutDir, string caKey, AxCMSCOMLib.AxCMSCOM axCMSCOM1, ref string filePwd, ref string msg, ref string bidPwd)
        {
            try
            {
                // msg moves through "0", "GuidID" and "3" as steps pass; on success it is left at
                // "3", on failure it holds the reason text or the full exception text.
                msg = "0";
                // The encryption work folder is wiped and recreated on every call, even though
                // output goes to fileOutDir.
                if (Directory.Exists(GlobalVariableEx.DocumentEncrypt))
                {
                    Directory.Delete(GlobalVariableEx.DocumentEncrypt, true);
                }
                Directory.CreateDirectory(GlobalVariableEx.DocumentEncrypt);
                bool result = false;
                if (string.IsNullOrEmpty(GlobalInI.FileKeyPara))
                {
                    msg = "缺少系统配置的公钥！";
                    return false;
                }
                // A fresh GUID is the per-upload secret; it is encrypted with the certificate from
                // the CA control, and that result becomes filePwd.
                string cert = axCMSCOM1.GetCertEx(1);
                string guid = Guid.NewGuid().ToString();
                msg = "GuidID";
                if (axCMSCOM1.Encrypt(guid, cert))
                {
                    // The file key concatenates the GUID encrypted with the configured key and the
                    // section's tender value decrypted with it; bidPwd is that first half alone.
                    string fileKey = FileHelp.Encrypt(guid, GlobalInI.FileKeyPara) + FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderGuid, GlobalInI.FileKeyPara);
                    bidPwd = FileHelp.Encrypt(guid, GlobalInI.FileKeyPara);
                    filePwd = axCMSCOM1.EncryptedData;
                    int successCount = 0;
                    List<string> lstFile = new List<string>();
                    string createDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                    if (Directory.Exists(createDir))
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(createDir);
                        foreach (FileInfo file in dirInfo.GetFiles())
                        {
                            // At the top level only .xml files are encrypted; they go straight
                            // into fileOutDir.
                            if (Path.GetExtension(file.FullName) == ".xml")
                            {
                                lstFile.Add(file.FullName);
                                string outPath = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                                result = FileCommonHelper.EncryptFile(file.FullName, outPath, fileKey);
                                successCount += result ? 1 : 0;
                            }
                        }
                        foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                        {
                            string outSubDir = Path.Combine(fileOutDir, Path.GetFileName(subDir.FullName));
                            if (!Directory.Exists(outSubDir))
                            {
                                Directory.CreateDirectory(outSubDir);
                            }
                            foreach (FileInfo file in subDir.GetFiles())
                            {
                                // In subfolders, .doc files are skipped, and .pdf files are
                                // skipped unless they are one of the four named bid PDFs; every
                                // other extension is encrypted into a matching subfolder of
                                // fileOutDir.
                                if (file.Extension == ".doc" || (file.Extension == ".pdf" && file.Name != "投标文件（商务标）.pdf" && file.Name != "投标文件（技术标）.pdf" && file.Name != "Temp_000.pdf" && file.Name != "投标文件.pdf"))
                                {
                                    continue;
                                }
                                lstFile.Add(file.FullName);
                                string outPath = Path.Combine(outSubDir, Path.GetFileName(file.FullName));
                                result = FileCommonHelper.EncryptFile(file.FullName, outPath, fileKey);
                                successCount += result ? 1 : 0;
                            }
                        }
                        msg = "3";
                    }
                    else
                    {
                        msg = "文件未生成,请先生成文件";
                        return false;
                    }
                    // Every listed file must encrypt; one failure fails the call even though the
                    // other outputs remain on disk.
                    if (successCount != lstFile.Count)
                    {
                        msg = "文件加密失败";
                        return false;
                    }
                }
                else
                {
                    result = false;
                    msg = "CA未能读取到加密证书！" + cert;
                }
                // result is the last file's outcome. With counts equal that is true, unless no
                // file qualified: then 0 equals 0 and false is returned with msg "3".
                return result;
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// 使用企业ID加密文件
        /// </summary>
        private bool EncryptFileListByEnterpriseId(string fileOutDir, ref string filePwd, ref string msg, ref string bidPwd)
        {
            try
            {
                msg = "0";
                if (Directory.Exists(GlobalVariableEx.DocumentEncrypt))
                {
                    Directory.Delete(GlobalVariableEx.DocumentEncrypt, true);
                }
                Directory.CreateDirectory(GlobalVariableEx.DocumentEncrypt);
                bool result = false;
                if (string.IsNullOrEmpty(GlobalInI.FileKeyPara))
                {
                    msg = "缺少系统配置的公钥！";
                    return false;
                }
                string companyId = GlobalVariableEx.CurrentUser.Companyid.ToString();
                msg = "GuidID";
                // Same scheme as the CA variant, but the secret is the company ID, so repeated
                // calls give the same key.
                string fileKey = FileHelp.Encrypt(companyId, GlobalInI.FileKeyPara) + FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderGuid, GlobalInI.FileKeyPara);
                bidPwd = FileHelp.Encrypt(companyId, GlobalInI.FileKeyPara);
                // filePwd here comes from the single-argument Encrypt overload instead of the CA
                // control.
                filePwd = FileHelp.Encrypt(companyId);
                int successCount = 0;
                List<string> lstFile = new List<string>();
                string createDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                if (Directory.Exists(createDir))
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(createDir);
                    foreach (FileInfo file in dirInfo.GetFiles())
                    {
                        if (Path.GetExtension(file.FullName) == ".xml")
                        {
                            lstFile.Add(file.FullName);
                            string outPath = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            result = FileCommonHelper.EncryptFile(file.FullName, outPath, fileKey);
                            successCount += result ? 1 : 0;
                        }
                    }
                    foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                    {
                        string outSubDir = Path.Combine(fileOutDir, Path.GetFileName(subDir.FullName));
                        if (!Directory.Exists(outSubDir))
                        {
                            Directory.CreateDirectory(outSubDir);
                        }
                        foreach (FileInfo file in subDir.GetFiles())
                        {
                            // Same skip rule as the CA variant: no .doc, and only the four named
                            // bid PDFs among .pdf files.
                            if (file.Extension == ".doc" || (file.Extension == ".pdf" && file.Name != "投标文件（商务标）.pdf" && file.Name != "投标文件（技术标）.pdf" && file.Name != "Temp_000.pdf" && file.Name != "投标文件.pdf"))
                            {
                                continue;
                            }
                            lstFile.Add(file.FullName);
                            string outPath = Path.Combine(outSubDir, Path.GetFileName(file.FullName));
                            result = FileCommonHelper.EncryptFile(file.FullName, outPath, fileKey);
                            successCount += result ? 1 : 0;
                        }
                    }
                    msg = "3";
                }
                else
                {
                    msg = "文件未生成,请先生成文件";
                    return false;
                }
                // As in the CA variant, any failed file fails the call, and an empty source set
                // returns false because result never becomes true.
                if (successCount != lstFile.Count)
                {
                    msg = "文件加密失败";
                    return false;
                }
                return result;
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
                return false;
            }
        }
        #endregion

        #region  14.加载回执单信息
        private void btnReceipt_Click(object sender, EventArgs e)
        {
            if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentProject == null)
            {
                return;
            }
            var bidderFileBLL = ContractMrg.CreateProxy<BridaLin.IBLL.IBidFileKeysBLL>();
            // The attachment type asked for depends on whether the section is a pre-qualification
            // audit; the query is scoped to the current section and company.
            var files=bidderFileBLL.GetBidderFileList(new AttachmentDto { FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.初审.ToNumericString() ? (int)AttachmentType.资格预审文件附件 : (int)AttachmentType.投标文件附件, SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID, BidderID = GlobalVariableEx.CurrentUser.Companyid });
            BidderAttachmentRelationVM latestFile = null;
            // No uploads at all returns silently; the revoke message below appears only when
            // uploads exist but are all revoked.
            if (files == null || files.ToList().Count <= 0) return;

            var form = this.FindForm();

            //有正常上传的文件
            var notReverted = files.Where(item => item.IsRevert == 0);
            if (notReverted.Count() <= 0)
            {
                MessageBoxWin.ShowTip("文件已撤销，请重新上传，获取回执单", ConfirmButtonType.Ok, form);
                return;
            }
            // Among non-revoked uploads, the latest upload supplies the receipt. Rows whose
            // IsRevert is null do not count as non-revoked here.
            latestFile = notReverted.OrderByDescending(item => item.UploadTime).First();

            BridaLin.BidMaker.UI.UserControls.ucReceipt.ReceiptInfo receiptInfo = new ReceiptInfo();
            receiptInfo.ReceiptNum = latestFile.AttID;
            // A missing upload time prints as DateTime.MinValue, "0001-01-01 00:00:00".
            receiptInfo.CreateTime = (latestFile.UploadTime ?? DateTime.MinValue).ToString("yyyy-MM-dd HH:mm:ss");
            receiptInfo.ProjectName = GlobalVariableEx.CurrentProject.BidSectionName;
            receiptInfo.ProjectNum = GlobalVariableEx.CurrentProject.BidSectionNum;
            receiptInfo.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
            // The receipt's document label follows IsPrePart being "1", matching the label used by
            // the open-bid check.
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                receiptInfo.FileType = "资格预审申请文件";
            }
            else
            {
                receiptInfo.FileType = "投标文件";
            }
            BridaLin.BidMaker.UI.UserControls.ucReceipt frmReceipt = new BridaLin.BidMaker.UI.UserControls.ucReceipt(receiptInfo);
            // The receipt dialog is modal and disposed as soon as it closes.
            frmReceipt.ShowDialog(this);
            frmReceipt.Dispose();

        }
        #endregion

        #region 服务器检测是否已经上传，开标时提示没有上传，不让进入开标室
        /// <summary>
        /// 服务器检测是否已经上传，开标时提示没有上传，不让进入开标室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGotoOpenBid_Click(object sender, EventArgs e)
        {
            var bidderFileBLL = ContractMrg.CreateProxy<BridaLin.IBLL.IBidFileKeysBLL>();
            var files = bidderFileBLL.GetBidderFileList(new AttachmentDto { FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.初审.ToNumericString() ? (int)AttachmentType.资格预审文件附件 : (int)AttachmentType.投标文件附件, SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID, BidderID = GlobalVariableEx.CurrentUser.Companyid }).ToList();
            // Here, unlike the receipt, an upload whose IsRevert is null counts as still valid, so
            // such uploads allow entry to the opening room.
            if (files == null || files.Count <= 0 || files.Where(a => a.IsRevert == 0 || a.IsRevert == null).Count() <= 0)
            {
                string bidfilename = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审申请文件" : "投标文件";
                MessageBoxWin.ShowTip("请先上传" + bidfilename, ConfirmButtonType.Ok, this.FindForm());
            }
            else
            {
                // Entry is delegated to subscribers of gotoOpenBidEvent; with none attached the
                // click does nothing.
                if (gotoOpenBidEvent != null)
                    gotoOpenBidEvent(sender, e);
            }
        }
        #endregion

        #region 鼠标滑过文本颜色变化
        /// <summary>
        /// 自定义一个鼠标时过链接超显示样式
        /// </summary>
        private void InitHoverHyperLinkEdit()
        {
            // The link editor is built once and swapped into the hovered rollback cell; its click
            // goes to the same revoke handler as the normal editor.
            hoverLinkEdit = new RepositoryItemMyHyperLinkEdit();
            hoverLinkEdit.Appearance.Options.UseTextOptions = true;
            hoverLinkEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            hoverLinkEdit.AutoHeight = false;
            hoverLinkEdit.Caption = "去撤销";
            hoverLinkEdit.NullText = "去撤销";
            hoverLinkEdit.LinkColor = Color.FromArgb(255, 104, 3);
            hoverLinkEdit.Click += btnRevert_Click;
        }

        /// <summary>
        /// 根据要求每行每列设定不同的输出方式
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Only the rollback column is customised; other columns keep their own editors.
            if (e.Column != gcRollback)
                return;

            // Until the mouse has moved over a cell, no rollback cell gets either editor from this
            // handler.
            if (currColumn == null || currRowHandle == -1)
                return;
            // Exactly one cell, the last one hovered, shows the link editor; all other rollback
            // cells use btnRevert.
            if (e.Column == currColumn && e.RowHandle == currRowHandle)
                e.RepositoryItem = hoverLinkEdit;
            else
                e.RepositoryItem = btnRevert;
        }

        /// <summary>
        /// 在gridView上监听鼠标
        /// </summary>
        private void bandedGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo info = bandedGridView1.CalcHitInfo(e.Location);
            // Only moves over data cells update the hover state, so leaving the grid keeps the
            // last hovered cell highlighted.
            if (info.HitTest == GridHitTest.RowCell)
            {
                // Both the new and the previous cell are refreshed, so one gains the link editor
                // and the other loses it when redrawn.
                bandedGridView1.RefreshRowCell(info.RowHandle, info.Column);
                bandedGridView1.RefreshRowCell(currRowHandle, currColumn);
                currRowHandle = info.RowHandle;
                currColumn = info.Column;
            }
        }
        #endregion

        #region 更新文件版本gridControl大小
        /// <summary>
        /// 更新gridControl大小
        /// </summary>
        private void UpdateGridSize()
        {
            try
            {
                // Does nothing while the history grid is hidden or unbound.
                if (!gridControl2.Visible || gridControl2.DataSource == null)
                {
                    return;
                }
                GridViewInfo viewInfo = (GridViewInfo)bandedGridView2.GetViewInfo();
                // The view's scroll state is read through reflection on the non-public scrollInfo
                // field of GridView.
                FieldInfo fieldInfo = typeof(GridView).GetField("scrollInfo", BindingFlags.Instance | BindingFlags.NonPublic);
                DevExpress.XtraGrid.Scrolling.ScrollInfo scrollInfo = (DevExpress.XtraGrid.Scrolling.ScrollInfo)fieldInfo.GetValue(bandedGridView2);
                int width = viewInfo.ViewRects.IndicatorWidth;
                // Width is indicator plus visible columns plus any vertical scrollbar: indicator
                // 20 and columns 100 and 150 give 270, or 287 with a 17-pixel bar.
                width += bandedGridView2.VisibleColumns.Sum(c => c.Width);
                if (scrollInfo.VScrollVisible)
                    width += scrollInfo.VScrollSize;
                // Height is the view's real height within the history panel's bounds, plus any
                // horizontal scrollbar.
                int height = viewInfo.CalcRealViewHeight(new Rectangle(0, 0, this.plFileHistry.Width, this.plFileHistry.Height));
                if (scrollInfo.HScrollVisible)
                    height += scrollInfo.HScrollSize;

                // Each size is at least 10 and at most the space left: if ClientSize.Width is 300
                // and the grid sits at X 20, 287 is cut to 280.
                width = Math.Max(10, width);
                width = Math.Min(this.ClientSize.Width - gridControl2.Location.X, width);

                height = Math.Max(10, height);
                height = Math.Min(this.plFileHistry.Height - gridControl2.Location.Y, height);
                gridControl2.Size = new Size(width, height);
                gridControl2.Height = height;
                // LayoutChanged makes the view recompute its layout for the new size; any
                // exception above leaves the grid size unchanged.
                bandedGridView2.LayoutChanged();
            }
            catch (Exception) { }
        }
        #endregion

    }
}

/*
 * Runs the bid-file upload panel of this control. It loads the bidder's current and withdrawn
 * submissions into two grids, and it runs the submit flow. Submitting first checks identity,
 * either with a CA key or with an account login depending on an agency setting. In a waiting
 * dialog it then encrypts the files in the encryption folder, compresses them into one .bzc
 * archive and test-extracts it, then uploads it, verifies MD5 and size with a server check, saves
 * the record and reloads the grids. Passwords produced during encryption travel back through ref
 * parameters into SaveDB, and user, project, section, folders and deadline come from the shared
 * GlobalVariableEx state.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.Base.Utility;
using System.IO;
using BridaLin.ViewModel;
using BridaLin.Model.Synchronous;
using BridaLin.QueryDTO;
using BridaLin.Interface.Utility;


namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 上传文件界面
    /// </summary>
    public partial class ucUploadFile : UserControl
    {
        /// <summary>
        /// 加载上传文件的界面
        /// </summary>
        public void GetAttachInfo()
        {
            // Declared outside the SafeInvoke delegate so the lambda can assign it; after the call
            // the method does not read it again.
            BidderAttachmentRelationVM firstCurrentFile = null;
            this.SafeInvoke(() =>
            {
                // Without a logged-in user and a selected project there is nothing to query, so
                // the grids keep whatever they showed before.
                if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentProject == null)
                {
                    return;
                }
                // The requested file type follows the section's pre-audit flag: a pre-audit
                // section asks for the pre-audit bid-file type and every other section asks for
                // the normal bid-file type, both filtered to this section and the current company.
                var keysService = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Business);
                var files = keysService.GetBidderFileList(new AttachmentDto() { FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.预审.ToNumericString() ? (int)FileTypeEnum.BidFile_PPreAudit : (int)FileTypeEnum.BidFile,
                                                                                       SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                                                                                       BidderID = GlobalVariableEx.CurrentUser.Companyid});
                // With no records at all, the current grid is cleared, the no-data tip is shown
                // and the history panel is hidden.
                if (files == null || files.ToList().Count == 0) //没有上传过文件
                {
                    gridControl1.DataSource = null;
                    lblNodataTip.Visible = true;
                    // Removing the handler before adding it keeps exactly one subscription however
                    // many times GetAttachInfo runs.
                    pnlUpload.SizeChanged -= pnlUpload_SizeChanged;
                    pnlUpload.SizeChanged += pnlUpload_SizeChanged;

                    // Docking the hidden history panel to the bottom lets the notice panel take
                    // the fill area.
                    plFileHistry.Visible = false;
                    plFileHistry.Dock = DockStyle.Bottom;
                    plNotice.Dock = DockStyle.Fill;
                }
                else
                {
                    pnlUpload.Dock = DockStyle.Top;
                    // A copy is taken so the reverted-record filter below does not disturb files,
                    // which is queried again for the current records.
                    List<BidderAttachmentRelationVM> bidFiles = new List<BidderAttachmentRelationVM>(files.ToArray());

                    //文件撤销记录
                    bidFiles = bidFiles.Where(item => item.IsRevert == 1 && item.IsRevert != null).ToList();

                    // bidFiles now holds only withdrawn records, and the history panel is shown
                    // with the fill area only when at least one exists.
                    if (bidFiles != null && bidFiles.Count > 0)
                    {
                        plFileHistry.Visible = true;
                        plFileHistry.Dock = DockStyle.Fill;
                        plNotice.Dock = DockStyle.Bottom;
                    }
                    else
                    {
                        plFileHistry.Visible = false;
                        plFileHistry.Dock = DockStyle.Bottom;
                        plNotice.Dock = DockStyle.Fill;
                    }
                    // Each withdrawn row is labelled as revoked and its upload time is replaced by
                    // the revert time. The history grid, sorted next by UploadTime newest first,
                    // is therefore ordered by when each file was withdrawn.
                    bidFiles.ToList().ForEach(item =>
                        {
                            item.IsSubmitDescription = "已撤销";
                            item.UploadTime = item.RevertTime;
                        });

                    gridControl2.DataSource = bidFiles.OrderByDescending(item => item.UploadTime).ToList();

                    // Current submissions are the records with IsRevert 0, the counterpart of the
                    // withdrawn set above.
                    var currentFiles = files.Where(item => item.IsRevert == 0 && item.IsRevert != null);
                    // Publish-bidder lookup defaults to the bid-file attachment type with audit
                    // type 2 and switches to the pre-audit attachment type with audit type 1 when
                    // IsPrePart is "1".
                    AttachDto attDto = new AttachDto();
                    attDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                    attDto.AttFileType = (int)AttFileType.投标文件;
                    attDto.AuditType = 2;
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        attDto.AttFileType = (int)AttFileType.预审投标文件;
                        attDto.AuditType = 1;
                    }
                    // The returned list supplies the rejection state used to label the newest
                    // current file.
                    List<PublishBidder> publishBidders =keysService.PublishBidderListBySectinID(attDto);

                    if (currentFiles.Count() > 0)
                    {
                        ShowTips(true);
                        lblNodataTip.Visible = false;
                        // Only the first current record gets a status text. It gets the rejected
                        // text with its time when the company's publish record has IsRejection 1,
                        // and the latest-submission text when that record is otherwise set or when
                        // the list is null. If the list exists but has no entry for this company,
                        // the text is left as returned.
                        firstCurrentFile = currentFiles.ToList().First();
                        if(publishBidders != null)
                        {
                            PublishBidder publishBidder = publishBidders.Where(item => item.BidderID == GlobalVariableEx.CurrentUser.Companyid).FirstOrDefault();
                            if(publishBidder != null)
                            {
                                if (publishBidder.IsRejection == 1)
                                {
                                    // Relies on RejectionTime having a value whenever IsRejection
                                    // is 1; the time is shown as yyyy-MM-dd HH:mm:ss.
                                    firstCurrentFile.IsSubmitDescription = string.Format("文件已退回({0})",publishBidder.RejectionTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                                else
                                {
                                    firstCurrentFile.IsSubmitDescription = "最新递交";
                                }
                            }
                            
                        }
                        else
                        {
                            firstCurrentFile.IsSubmitDescription = "最新递交";
                        }
                        gridControl1.DataSource = currentFiles.ToList();
                    }
                    else //都是被撤销的情况
                    {
                        // Every record was withdrawn, so the current grid is emptied the same way
                        // as when nothing was ever uploaded.
                        ShowTips(false);
                        gridControl1.DataSource = null;
                        lblNodataTip.Visible = true;
                        pnlUpload.SizeChanged -= pnlUpload_SizeChanged;
                        pnlUpload.SizeChanged += pnlUpload_SizeChanged;
                    }
                    // Attached once, like the size handler above, so the history grid runs
                    // UpdateGridSize when it loads.
                    gridControl2.Load -= gridControl2_Load;
                    gridControl2.Load += gridControl2_Load;
                }
            });
        }

        private void pnlUpload_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the tip label 20 pixels narrower than the panel; a 600-pixel panel gives a
            // 580-pixel label.
            lblNodataTip.Width = pnlUpload.Width - 20;
        }

        private void gridControl2_Load(object sender, EventArgs e)
        {
            UpdateGridSize();
        }

        /// <summary>
        /// 获取公告
        /// </summary>
        private void GetNotice()
        {
            // The worker's DoWork does no work here, so completion only rebinds the notice grid to
            // the list field; the catch logs errors raised while setting up or starting the
            // worker.
            try
            {
                System.ComponentModel.BackgroundWorker backgroundWorkerForGetData = new System.ComponentModel.BackgroundWorker();
                backgroundWorkerForGetData.DoWork += new System.ComponentModel.DoWorkEventHandler(bk_DoWork);
                backgroundWorkerForGetData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bk_RunWorkerCompleted);
                backgroundWorkerForGetData.RunWorkerAsync();
                backgroundWorkerForGetData.Dispose();
            }
            catch (Exception e)
            {
                LogHelper.WriteException(e);
            }
        }

        void bk_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Clearing the source first makes the grid rebind even when list is the same instance
            // as before.
            gdcNoticeList.DataSource = null;
            gdcNoticeList.DataSource = list;
        }

        void bk_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Collects full paths depth first, listing a folder's own files before descending into its
        /// subfolders. For a folder holding a.txt and sub\b.txt the list gains …\a.txt and then
        /// …\sub\b.txt. Entries already in FileList are kept, and errors from GetFiles or
        /// GetDirectories propagate to the caller.
        /// </summary>
        public void GetAll(System.IO.DirectoryInfo dir, ref System.Collections.ArrayList FileList)
        {
            System.IO.FileInfo[] allFile = dir.GetFiles();
            foreach (System.IO.FileInfo fi in allFile)
            {
                FileList.Add(fi.FullName);
            }

            //获取子文件夹内的文件列表，递归遍历
            System.IO.DirectoryInfo[] allDir = dir.GetDirectories();
            foreach (System.IO.DirectoryInfo d in allDir)
            {
                GetAll(d, ref FileList);
            }
        }

        /// <summary>
        /// 使用CA加密文件
        /// </summary>
        /// <param name="keyEncryptPwd">加密CA密码</param>
        /// <param name="bidAesPwd">加密投标文件密码</param>
        /// <returns>加密结果</returns>
        public bool UseCAEncryptFile(ref string keyEncryptPwd, ref string bidAesPwd, ref string errMsg)
        {
            string bidFileTitle;
            // The waiting dialog is created up front; its background work is attached further down
            // and runs only when it is shown.
            frmWaiting frm = new frmWaiting(false, 30000);
            bool isReqCheck = false;

            //如果为空则无法处理加密
            if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderKey))
            {
                // An empty TenderKey stops the CA path with a tip before any dialog opens or file
                // is touched.
                MessageBoxWin.ShowTip("投标文件加密缺失项目负责人CA密文！", ConfirmButtonType.Close, FindForm());
                return false;
            }


            //检验上传文件的要求
            isReqCheck = ValidateRequirement();

            // When the upload requirements are not met, the method returns false and leaves the
            // ref parameters as the caller passed them.
            if (!isReqCheck)
                return false;

            // The same key object serves the password dialog and, later, EncryptFileList, so both
            // the login and the encryption go through one instance.
            var axCMSCOM1 = AddAxCMSCOM();

            frmPassWord frmPassword = new frmPassWord(axCMSCOM1);
            // Cancelling the password dialog ends the attempt silently.
            if (frmPassword.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }

            //验证加密狗
            UnifiedUserDTO login = new UnifiedUserDTO();
            login.Password = frmPassword.PassWord.Trim().ToDBC();
            try
            {
                var loginService = ContractMrg.CreateProxy<ILoginExBLL>();
                // The server looks up the binding by the key's serial number. A null result means
                // the key was never bound, and Status 0 means the binding was removed.
                var param = loginService.GetForCADto(frmPassword.KeySerialNumber);
                if (param == null)
                {
                    login.LoginState_CA = "CA锁未绑定,无法上传文件,请联系优质采客服人员！";
                    MessageBoxWin.ShowTip(login.LoginState_CA, ConfirmButtonType.Close, FindForm());
                    return false;
                }

                if (param.Status == 0)
                {
                    login.LoginState_CA = "CA锁已被解除绑定，请重新绑定！";
                    MessageBoxWin.ShowTip(login.LoginState_CA, ConfirmButtonType.Close, FindForm());
                    return false;
                }

                DateTime dtStart;
                // Validity times read from the key replace the server record's times only when
                // they parse; unparsable strings leave the server values in place.
                if (DateTime.TryParse(frmPassword.TimeStart, out dtStart))
                {
                    param.StartTime = dtStart;
                }
                DateTime dtEnd;
                if (DateTime.TryParse(frmPassword.TimeEnd, out dtEnd))
                {
                    param.EndTime = dtEnd;
                }
                param.CaKey = frmPassword.KeySerialNumber;

                // The CA login result replaces the local login object built above.
                login = loginService.GetForCALogin(param);
                if (login == null)
                {
                    MessageBoxWin.ShowTip("未能获取CA对应的用户信息,CA登录失败,请重试！", ConfirmButtonType.Close, FindForm());
                    return false;
                }

                // The key owner's Name must equal the logged-in UserName exactly, so a key bound
                // to another user of the same company is refused.
                if (login.Name != GlobalVariableEx.CurrentUser.UserName)
                {
                    MessageBoxWin.ShowTip("当前登录用户和CA绑定用户不一致,请联系优质采客服！", ConfirmButtonType.Close, FindForm());
                    return false;
                }
            }
            catch (Exception m)
            {
                // Any service failure is logged and ends the attempt with no message to the user.
                LogHelper.WriteException(m);
                return false;
            }

            // The untrimmed password from the dialog is what goes to encryption; the trimmed,
            // converted copy in login.Password is used only for the login check, so the two must
            // not be swapped.
            string caKey = frmPassword.PassWord;
            // Pre-audit sections produce a qualification application file and other sections a bid
            // file. With company X the archive is named title + "（X）.bzc", in full-width
            // parentheses; the name check tests Companyid but inserts UserCompany.
            bidFileTitle = GlobalVariableEx.CurrentBidsection.IsPrePart=="1"?"资格申请文件" : "投标文件";
            string msg = string.Empty;
            string fileName = bidFileTitle + ".bzc";
            if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
            {
                fileName = string.Format("{0}（{1}）{2}", bidFileTitle, GlobalVariableEx.CurrentUser.UserCompany, ".bzc");
            }
            // The archive is written inside DocumentEncrypt, the same folder that is encrypted and
            // compressed.
            string outFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, fileName);
            string filePwd = "";
            string bidPwd = string.Empty;
            bool IsEncryptFile = false;

            // Runs inside the waiting dialog's background action. It encrypts the folder,
            // compresses it, then test-extracts the archive, and it sets IsEncryptFile only after
            // all three succeed. An exception is logged and leaves the flag false.
            frm.DoAction += bgw =>
            {
                try
                {
                    bgw.ReportProgress(1, "正在加密" + bidFileTitle);

                    // Receives the folder, the untrimmed password and the key object; on return
                    // filePwd and bidPwd hold the passwords later saved with the upload record,
                    // and msg holds any error text.
                    bool state = EncryptFileList(GlobalVariableEx.DocumentEncrypt, caKey, axCMSCOM1, ref filePwd, ref msg, ref bidPwd);
                    if (!state)
                    {
                        // Marshalled to the UI thread because this code runs on the dialog's
                        // worker; an empty message falls back to an unknown-error text.
                        this.SafeInvoke(() =>
                        {
                            if (string.IsNullOrEmpty(msg))
                                msg = "未知错误！";
                            MessageBoxWin.ShowTip(msg, ConfirmButtonType.Close, FindForm());
                            IsEncryptFile = false;
                        });
                        return;
                    }
                    bgw.ReportProgress(1, "正在压缩" + bidFileTitle + "...");
                    string errormsg = string.Empty;
                    // errormsg is filled by the compressor but never shown; only the boolean
                    // decides.
                    bool compressed = CompressedFileDir(GlobalVariableEx.DocumentEncrypt, outFilePath, ref errormsg);
                    if (!compressed)
                    {
                        MessageBoxWin.Show("文件压缩异常！");
                        IsEncryptFile = false;
                        return;
                    }
                    bgw.ReportProgress(1, "正在检查压缩包是否完整,请稍等...");
                    // A fresh GUID-named subfolder gives each test extraction its own target, so
                    // leftovers from earlier runs cannot mix in.
                    string dicPath = Path.Combine(GlobalVariableEx.DocumentEncrypt, Guid.NewGuid().ToString());
                    Directory.CreateDirectory(dicPath);
                    bool isZipSuccess = FileHelp.ReadZipFile(outFilePath, dicPath);
                    if (!isZipSuccess)
                    {
                        MessageBoxWin.Show("文件压缩异常,请联系管理员！");
                        IsEncryptFile = false;
                        return;
                    }
                    IsEncryptFile = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
            frm.ShowInTaskbar = false;
            // A No result from the waiting dialog counts as unfinished, whatever the background
            // action recorded.
            if (frm.ShowDialog(this) == DialogResult.No)
                return false; //判断是否加密完成

            if (!IsEncryptFile)
                return false;

            // The ref outputs are assigned only on this success path, so every earlier return
            // leaves the caller's values unchanged.
            keyEncryptPwd = filePwd;
            bidAesPwd = bidPwd;
            errMsg = msg;

            return IsEncryptFile;
        }

        /// <summary>
        /// 使用数字证书加密文件
        /// </summary>
        /// <param name="keyEncryptPwd">加密CA密码</param>
        /// <param name="bidAesPwd">加密投标文件密码</param>
        /// <returns>加密结果</returns>
        public bool UseEnterpriseIdEncryptFile(ref string keyEncryptPwd, ref string bidAesPwd, ref string errMsg)
        {
            // Follows UseCAEncryptFile step for step, except that identity comes from an account
            // login dialog instead of a CA key and password, there is no TenderKey precondition,
            // and encryption runs without a user key.
            string bidFileTitle;
            frmWaiting frm = new frmWaiting(false, 30000);
            bool isReqCheck = false;


            //检验上传文件的要求
            isReqCheck = ValidateRequirement();

            if (!isReqCheck)
                return false;

            // Declining the login dialog ends the attempt with false.
            frmUserLogin loginForm = new frmUserLogin();
            if (loginForm.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }

            bidFileTitle = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";


            string msg = string.Empty;
            string fileName = bidFileTitle + ".bzc";
            if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
            {
                fileName = string.Format("{0}（{1}）{2}", bidFileTitle, GlobalVariableEx.CurrentUser.UserCompany, ".bzc");
            }
            string outFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, fileName);
            string filePwd = "";
            string bidPwd = string.Empty;
            bool IsEncryptFile = false;

            frm.DoAction += bgw =>
            {
                try
                {
                    bgw.ReportProgress(1, "正在加密" + bidFileTitle);

                    // Encryption takes only the folder here and fills the same two passwords and
                    // message as the CA variant.
                    bool state = EncryptFileListByEnterpriseId(GlobalVariableEx.DocumentEncrypt, ref filePwd, ref msg, ref bidPwd);
                    if (!state)
                    {
                        this.SafeInvoke(() =>
                        {
                            if (string.IsNullOrEmpty(msg))
                                msg = "未知错误！";
                            MessageBoxWin.ShowTip(msg, ConfirmButtonType.Close, FindForm());
                            IsEncryptFile = false;
                        });
                        return;
                    }
                    bgw.ReportProgress(1, "正在压缩" + bidFileTitle + "...");
                    string errormsg = string.Empty;
                    // Writes the same archive path that UploadFile later uploads and hashes.
                    bool compressed = CompressedFileDir(GlobalVariableEx.DocumentEncrypt, outFilePath, ref errormsg);
                    if (!compressed)
                    {
                        MessageBoxWin.Show("文件压缩异常！");
                        IsEncryptFile = false;
                        return;
                    }
                    bgw.ReportProgress(1, "正在检查压缩包是否完整,请稍等...");
                    string dicPath = Path.Combine(GlobalVariableEx.DocumentEncrypt, Guid.NewGuid().ToString());
                    Directory.CreateDirectory(dicPath);
                    bool isZipSuccess = FileHelp.ReadZipFile(outFilePath, dicPath);
                    if (!isZipSuccess)
                    {
                        MessageBoxWin.Show("文件压缩异常,请联系管理员！");
                        IsEncryptFile = false;
                        return;
                    }
                    IsEncryptFile = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
            frm.ShowInTaskbar = false;
            // A No result from the waiting dialog counts as unfinished, as in the CA path.
            if (frm.ShowDialog(this) == DialogResult.No)
                return false; //判断是否加密完成

            if (!IsEncryptFile)
                return false;

            // As in the CA path, outputs are written only after a complete success.
            keyEncryptPwd = filePwd;
            bidAesPwd = bidPwd;
            errMsg = msg;

            return IsEncryptFile;
        }

        /// <summary>
        /// 上传文件调用方法
        /// </summary>
        private void UploadFile()
        {
            // The archive path is rebuilt with the same rules as the encryption methods, because
            // they write the archive there and this method uploads and hashes it from there.
            string bidFileTitle = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";
            string msg = string.Empty;
            string fileName = bidFileTitle + ".bzc";
            if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
            {
                fileName = string.Format("{0}（{1}）{2}", bidFileTitle, GlobalVariableEx.CurrentUser.UserCompany, ".bzc");
            }
            string outFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, fileName);
            string strAttID = string.Empty;
            string strFileName = string.Empty;
            string strAttPath = string.Empty;

            string filePwd = "";
            string bidPwd = string.Empty;
            bool IsEncryptFile = false;
            try
            {
                // The agency setting chooses the CA-key path or the account-login path; both fill
                // the same filePwd, bidPwd and msg.
                bool isUseCA = CommonHelperEx.getIsUseCAByAgencyID();
                if (isUseCA)
                {
                    IsEncryptFile = UseCAEncryptFile(ref filePwd, ref bidPwd, ref msg);
                }
                else
                {
                    IsEncryptFile = UseEnterpriseIdEncryptFile(ref filePwd, ref bidPwd, ref msg);
                }

                if (!IsEncryptFile)
                    return;

                bool res = false;
                ////上传
                res = Upload(outFilePath, ref strAttID, ref strFileName, ref strAttPath);

                // The upload counts only if it reported success and returned a non-empty
                // attachment id, file name and stored path.
                if ((!res) || string.IsNullOrEmpty(strAttID) || string.IsNullOrEmpty(strFileName) || string.IsNullOrEmpty(strAttPath))
                {
                    return;
                }

                //被测文件大小
                long fileSize = 0;
                // The hash and size are taken from the local archive after upload, and an empty
                // hash is treated as a failed read.
                string fileMd5 = FileHelp.GetMD5HashFromFile(outFilePath, out fileSize);
                if (fileMd5 == string.Empty)
                {
                    MessageBoxWin.ShowTip("文件MD5值校验失败!", ConfirmButtonType.Close);
                    return;
                }
                FileCheckDto fileCheck = new FileCheckDto();
                fileCheck.FileSize = fileSize;
                fileCheck.FileMD5 = fileMd5;
                // The project's TendProjectId is sent as SectionSourceID, matching the id the
                // upload itself was filed under.
                fileCheck.SectionSourceID = GlobalVariableEx.CurrentProject.TendProjectId;
                fileCheck.AttPath = strAttPath;


                // The server compares its stored file with this size and hash; any mismatch
                // message is shown with a request to upload again.
                FileCheckReturn fileCheckRes = SynchronousHelper.Instace.FileCheckService(fileCheck);
                if (!fileCheckRes.IsSuccess)
                {
                    //需要重新上传
                    MessageBoxWin.ShowTip(string.Format("{0} 请重新上传!", fileCheckRes.Message), ConfirmButtonType.Close);
                    return;
                }

                frmWaiting _frmWaiting = new frmWaiting(false, 30000);
                // The database save runs in a second waiting dialog. res is reassigned inside it
                // and read only after ShowDialog returns, so it reflects the save, not the upload.
                _frmWaiting.DoAction += bgw =>
                {
                    try
                    {
                        bgw.ReportProgress(1, "上传成功,正在处理上传后的数据...");

                        //插入数据库
                        res = SaveDB(strAttID, strFileName, GlobalVariableEx.CurrentUser.Companyid, strAttPath, filePwd, bidPwd, fileMd5, fileSize);
                        if (!res)
                        {

                            _frmWaiting.SafeInvoke(() =>
                            {
                                Form form = FindForm();

                                MessageBoxWin.ShowTip("上传数据保存失败,请重新上传!", ConfirmButtonType.Close, form);
                            });
                            return;
                        }
                        _frmWaiting.SafeInvoke(() =>
                        {
                            MessageBoxWin.Show("文件上传成功");
                        });

                        // The shared upload flag is set only after the record has been saved.
                        GlobalVariableEx.IsUploadFile = true;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteException(ex);
                        res = false;
                        _frmWaiting.SafeInvoke(() =>
                        {
                            MessageBoxWin.ShowTip("上传数据保存失败,请重新上传!", ConfirmButtonType.Close, FindForm());
                        });
                    }
                };
                _frmWaiting.ShowInTaskbar = false;
                _frmWaiting.ShowDialog(this);
                _frmWaiting.Dispose();

                // After a saved upload the grids reload and the archive is offered for saving,
                // with the BidFilesCreate folder under DocumentTemp for this section passed to
                // SaveBidderFileDialog.
                if (res)
                {
                    GetAttachInfo();

                    string fileDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                    SaveBidderFileDialog(fileDir, Path.GetFileName(outFilePath));
                }
            }
            catch (Exception e)
            {
                // Any unexpected failure in the whole flow is only logged.
                LogHelper.WriteException(e);
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <returns></returns>
        private bool Upload(string outFilePath, ref string strAttID, ref string strFileName, ref string strAttPath)
        {
            bool res = false;

            string AttID = string.Empty;
            string FileName = string.Empty;
            string AttPath = string.Empty;

            string bidFileTitle = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";
            string actionText = "递交" + bidFileTitle;
            string strConfig = string.Empty;
           
            // Upload settings are read from a system configuration entry looked up by name, and
            // its Parameter text is passed unchanged to the upload form.
            ISystemConfigBLL service = ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.Business);
            SystemConfigVM vm = service.GetVMByName("FTP_AliYun");
            strConfig = vm.Parameter;

            Control.Utility.FrmUpload frmUpload = new Control.Utility.FrmUpload(strConfig,actionText);

            // On every progress tick the current time is compared with SubmitEndDate plus timeGap.
            // With a 17:00 deadline and a five-minute gap, the first tick after 17:05 stops the
            // transfer, warns the user and closes the form.
            frmUpload.ProgressChangedEvent += () =>
            {
                DateTime time = CommonHelperEx.GetCurrentTime();

                frmUpload.SafeInvoke(() =>
                {
                    if (time > (
                        GlobalVariableEx.SubmitEndDate + GlobalVariableEx.timeGap))
                    {
                        frmUpload.uploadTask.Stop();
                        Form form = FindForm();
                        MessageBoxWin.ShowTip("文件递交截止时间已到！", ConfirmButtonType.Close, form);
                        
                        frmUpload.Close();
                    }
                });
            };


            // Starts the transfer of the archive with an empty second argument and the project and
            // company ids.
            frmUpload.UpLoad(outFilePath, string.Empty, GlobalVariableEx.CurrentProject.TendProjectId, GlobalVariableEx.CurrentUser.Companyid);
            // The completion handler copies the returned id, name and path into locals and marks
            // the result true.
            frmUpload.UploadOver += (attID, fileName, attPath) =>
            {
                AttID = attID;
                FileName = fileName;
                AttPath = attPath;

                res = true;
            };
            // A failure is logged and marks the result false. A message containing 无法连接 is
            // replaced with a network advice text before it is shown.
            frmUpload.UploadOverExceptionEvent += exception =>
            {
                //记录上传时失败的文件
                LogHelper.WriteException(exception);
                res = false;

                this.SafeInvoke(() =>
                {
                    string msgstr = exception.Message;
                    if (msgstr.Contains("无法连接"))
                    {
                        msgstr = "网络异常，请更换您的网络连接。";
                    }
                    MessageBoxWin.ShowTip(msgstr, ConfirmButtonType.Close, FindForm());
                });
            };
            // Only an OK result from the upload form lets the captured values reach the caller;
            // any other result returns false.
            frmUpload.ShowDialog(this);
            if (frmUpload.DialogResult != DialogResult.OK)
            {
                return false;
            }
            strAttID = AttID;
            strFileName = FileName;
            strAttPath = AttPath;
            return res;
        }
    }
}

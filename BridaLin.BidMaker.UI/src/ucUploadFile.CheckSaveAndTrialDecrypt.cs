/*
 * Checks whether the logged-in bidder may upload a bid file, prepares and verifies the submission
 * files, records the upload on the server, and lets the bidder trial-decrypt what was uploaded.
 * ValidateRequirement runs the checks in order; it calls CreateBidInfo before VerifyBidFile, so
 * the XML files are in place before they are verified. SaveDB inserts the linked records, then
 * notifies the synchronizer and reverts the key record if that step fails. Both TryDecrypt methods
 * recover a bidder key, test it against the section's tenderer GUID, and pre-decrypt each stage.
 * All of them share state through GlobalVariableEx.
 */
using AxCMSCOMLib;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using System.Windows.Forms;
using BridaLin.Control.Utility;
using BridaLin.Model;
using System.Threading.Tasks;
using VELTATEC.Model.Synchronous;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        #region 上传文件参数验证
        /// <summary>
        /// Returns false at the first failed check, in this order: login, project, no earlier
        /// upload still in force, file integrity, server time, submission deadline, opening time.
        /// Most failures show a tip. Any exception is logged and also gives false.
        /// </summary>
        private bool ValidateRequirement()
        {
            try
            {
                if (GlobalVariableEx.CurrentUser == null || string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
                {
                    MessageBoxWin.ShowTip("您尚未登录,请先进行登录！", ConfirmButtonType.OK);
                    return false;
                }
                if (GlobalVariableEx.CurrentProject == null)
                {
                    MessageBoxWin.ShowTip("请选择项目", ConfirmButtonType.OK);
                    return false;
                }

                IBidFileKeysBLL keysBll = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.TcpIp);
                // Pre-audit sections query the pre-audit bid-file type and all others query the
                // ordinary bid-file type. SaveDB uses the same rule to choose the type it stores.
                var lstBidderAttachmentRelationVM = keysBll.GetBidderFileList(new AttachmentDto
                {
                    FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PreAudit.ToNumericString() ? (int)FileTypeEnum.BidFile_PPreAudit : (int)FileTypeEnum.BidFile,
                    SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                    BidderID = GlobalVariableEx.CurrentUser.Companyid
                }).ToList();
                // A record with IsRevert equal to 0 or null counts as still submitted. One such
                // record is enough to block a new upload until it is revoked.
                if (lstBidderAttachmentRelationVM != null && lstBidderAttachmentRelationVM.Count > 0 && lstBidderAttachmentRelationVM.Where(a => a.IsRevert == 0 || a.IsRevert == null).Count() > 0)
                {
                    var frm = this.FindForm();
                    MessageBoxWin.ShowTip("必须撤销文件后才能上传！", ConfirmButtonType.OK, frm);
                    return false;
                }
                // Rewrites BidInfo.xml and copies the section's XML files into BidFilesCreate
                // before VerifyBidFile looks for them there.
                CreateBidInfo();

                #region 模拟一次性验证文件完整性
                var tResult = VerifyBidFile();
                if (!tResult.Item1)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip(tResult.Item2, ConfirmButtonType.OK, this.FindForm());
                    });
                    return false;
                }
                #endregion

          
                // If the server time cannot be fetched, the method returns false without showing a
                // message.
                var serverTime = CommonHelperEx.getServerTime();
                if (!serverTime.Item1)
                {
                    return false;
                }

                var now = serverTime.Item2;
                // The deadline is compared with the server clock. SubmitEndDate must hold a value;
                // otherwise Value throws and the catch returns false.
                var endTime = GlobalVariableEx.SubmitEndDate.Value;
                if (now > endTime)
                {
                    var frm = this.FindForm();
                    MessageBoxWin.ShowTip("文件递交截止时间已到,不能递交投标文件！", ConfirmButtonType.OK, frm);
                    return false;
                }

                // The opening time is parsed from the section's text field and compared with
                // CommonHelperEx.GetCurrentTime. Text that does not parse as a date reaches the
                // catch and gives false.
                var currentTime = CommonHelperEx.GetCurrentTime();
                var openTime = DateTime.Parse(GlobalVariableEx.CurrentBidsection.bidOpeningTime);
                if (currentTime > openTime)
                {

                    var frm = this.FindForm();
                    MessageBoxWin.ShowTip("开标时间已到！", ConfirmButtonType.OK, frm);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }
        #region
        /// <summary>
        /// 创建用户信息 
        /// </summary>
        private void CreateBidInfo()
        {
            // The work runs in the waiting form's DoAction handler, which gets a worker for
            // progress text. ShowDialog blocks until the handler is done, and the form is then
            // disposed.
            frmWaiting frm = new frmWaiting(true, 30000);
            frm.DoAction += (bgw) =>
            {
                bgw.ReportProgress(1, "正在生成用户信息...");
                BidInfo bid = new BidInfo();
                // Stamps the record with the current time, this machine's outward IP, network-card
                // MAC and disk ID, the company name, the file version and the file timestamp.
                bid.CreateTime = CommonHelperEx.GetCurrentTime().ToDbString();
                bid.IP = GetSystemInfo.GetOutIP();
                bid.MAC = GetSystemInfo.GetNetCardMAC();
                bid.HDNumber = GetSystemInfo.GetHardDiskID();
                bid.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                bid.FileVersion = GlobalVariableEx.FileVersion;
                bid.BidFileTimeStamp = GlobalVariableEx.BidFileTimeStamp.ToString("yyyy-MM-dd HH:mm:ss");

                string filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                string path = Path.Combine(filePath, "ProjectInfo.xml");
                // The section ID comes from the current section when it has one; otherwise it is
                // read from ProjectInfo.xml in the section folder.
                if (GlobalVariableEx.CurrentBidsection != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.bidSectionID))
                {
                    bid.BidSectionid = GlobalVariableEx.CurrentBidsection.bidSectionID;
                }
                else
                {
                    var project = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(path);
                    bid.BidSectionid = project.bidSectionID;
                }
                bid.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                // BidInfo.xml is written into the section folder first, so the copy loop below
                // picks it up along with ProjectInfo.xml and any other .xml file there.
                XMLHelp.SaveToXML(Path.Combine(filePath, "BidInfo.xml"), bid);
                string filePathCreate = Path.Combine(filePath, @"BidFilesCreate");
               
                DirectoryInfo sectionDir = new DirectoryInfo(filePath);
                foreach (var file in sectionDir.GetFiles())
                {
                    string newFile = Path.Combine(filePathCreate, Path.GetFileName(file.FullName));
                    // Copies only files directly in the section folder whose extension is exactly
                    // ".xml" in lowercase, overwriting earlier copies. The BidFilesCreate folder
                    // must already exist.
                    if (Path.GetExtension(file.FullName) == ".xml")
                    {
                        File.Copy(file.FullName, newFile, true); 
                    }   
                }
            };
            frm.ShowDialog(this);
            frm.Dispose();
        }

        #endregion
        #endregion

        #region 事件核心处理
        /// <summary>
        /// Returns the ActiveX control already among this control's children, or else creates one
        /// hidden from the stored designer state and adds it. Repeated calls therefore share a
        /// single instance.
        /// </summary>
        private AxCMSCOM AddAxCMSCOM()
        {
            AxCMSCOM axCMSCOM1 = null;
            foreach (var ctl in this.Controls)
            {
               
                if (ctl is AxCMSCOM)
                {
                    axCMSCOM1 = ctl as AxCMSCOM;
                    break;
               
                }
            }
            if (axCMSCOM1 == null)
            {
                axCMSCOM1 = new AxCMSCOM();
                ((System.ComponentModel.ISupportInitialize)(axCMSCOM1)).BeginInit();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUploadFile));
                axCMSCOM1.Enabled = true;
                axCMSCOM1.Location = new System.Drawing.Point(14, 443);
                axCMSCOM1.Name = "axCMSCOM1";
                // The stored state is read from ucUploadFile's resources under the key
                // "axCMSCOM1.OcxState". It is set between BeginInit and EndInit so the control
                // starts with that state.
                axCMSCOM1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCMSCOM1.OcxState")));
                axCMSCOM1.Size = new System.Drawing.Size(100, 50);
                axCMSCOM1.Visible = false;
                this.Controls.Add(axCMSCOM1);
                ((System.ComponentModel.ISupportInitialize)(axCMSCOM1)).EndInit();
            }
            return axCMSCOM1;
        }


        /// <summary>
        /// 校验文件
        /// </summary>
        /// <returns></returns>
        private Tuple<bool, string> VerifyBidFile()
        {
            // Returns (true, empty) when BidFilesCreate holds the required XML files, BidInfo.xml
            // names the logged-in company, and the PDF folders for the section type contain their
            // files. Otherwise it returns the first failing check's tuple, or false with the
            // exception text.
            try
            {
                //获取文件路径[文档路径/标段Id/BidFilesCreate]
                string filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                if (!Directory.Exists(filePath))
                {
                    return new Tuple<bool, string>(false, "文件未成功生成,请在文件编辑中重新编辑文件！");
                }
                
                //获取递交文件夹下所有xml文件
                var filePaths = new List<string>();
                DirectoryInfo dirInfo = new DirectoryInfo(filePath);
                foreach (var file in dirInfo.GetFiles())
                {
                    // The extension test is case-sensitive, so a file ending in ".XML" is not
                    // collected.
                    if (Path.GetExtension(file.FullName)==".xml")
                    {
                        filePaths.Add(file.FullName);
                    }
                }
                var strExistFile = new List<string> { "BidInfo.xml", "ProjectInfo.xml", "EvalItemBind.xml" };
                // IsExistFile checks the collected paths against the three required names. A
                // failing tuple is returned unchanged.
                var tExist = IsExistFile(filePaths, strExistFile);
                if (!tExist.Item1)
                {
                    return tExist;
                }


                //判断投标人是否与登录用户一致
                string bidInfoPath = Path.Combine(filePath, "BidInfo.xml");
                BidInfo bidInfo = XMLHelp.LoadFromXml<BidInfo>(bidInfoPath);
                // A BidInfo.xml written for another company fails here, even if every file is
                // present.
                if (bidInfo.BidderID != GlobalVariableEx.CurrentUser.Companyid)
                {
                    return new Tuple<bool, string>(false, "与登录信息不一致");
                }

                // Two-stage sections need a PDF under TechBid and another under BusBid. All other
                // sections need one PDF under BasicBid.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    //技术标
                    var tResultA = CheckFileExistByDir(Path.Combine(filePath, "TechBid"), "投标文件（技术标）.pdf");
                    if (!tResultA.Item1)
                    {
                        return tResultA;
                    }
                    var tResultB = CheckFileExistByDir(Path.Combine(filePath, "BusBid"), "投标文件（商务标）.pdf");
                    if (!tResultB.Item1)
                    {
                        return tResultB;
                    }
                }
                else
                {
                    var tResult = CheckFileExistByDir(Path.Combine(filePath, "BasicBid"), "投标文件.pdf");
                    if (!tResult.Item1)
                    {
                        return tResult;
                    }
                }

                return new Tuple<bool, string>(true, string.Empty);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return new Tuple<bool, string>(false, ex.ToString());
            }
        }

        #endregion
        #region
        /// <summary>
        /// Builds one attachment, one key and one relation record that refer to one another through
        /// fresh GUIDs, inserts them, then notifies the synchronizer. Returns false if the server
        /// time is unavailable, the insert fails or the notification fails. In that last case the
        /// key record is reverted and attachment info is reloaded.
        /// </summary>
        private bool SaveDB(string attid, string filename, string bidderId, string attPath, string bidCAkey, string bidPwd, string md5, long fileSize)
        {
            bool res = false;

            var serverTime = CommonHelperEx.getServerTime();
            if (!serverTime.Item1)
                return false;

            var now = serverTime.Item2;
            // Every SaveDB call that locks on objLock builds and inserts its records one at a
            // time, never interleaved with another.
            lock (objLock)
            {
                string attachmentID = Guid.NewGuid().ToString();
                // Uses the same pre-audit rule as ValidateRequirement, so the type saved here
                // matches the type queried there.
                var fileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PreAudit.ToNumericString() ? (int)FileTypeEnum.BidFile_PPreAudit : (int)FileTypeEnum.BidFile;
                AttachmentVM attachment = new AttachmentVM
                {
                    ID = attachmentID,
                    AttFileName = Path.GetFileName(filename),
                    AttPath = attPath,
                    AttRelaID = attid,
                    AttViewName = Path.GetFileName(filename),
                    AttFileType = fileType,
                    Creater = bidderId,
                    FileTitle = "投标文件",
                    EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString(),
                    SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                    TendProjectid = GlobalVariableEx.CurrentBidsection.TenderProjectID,
                    FileVersion = GlobalVariableEx.FileVersion,
                    FileSize = fileSize,
                    FileMd5 = md5
                };
                // The key record refers to the attachment by ID, and the relation record refers to
                // both. Every ID is a fresh GUID, so each call creates new records.
                string bidfileId = Guid.NewGuid().ToString();
                BidFileKeysVM bidfilekey = new BidFileKeysVM
                {
                    ID = bidfileId,
                    BidderID = bidderId,
                    SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                    UploadTime = now,
                    BidderEncrypKey = bidCAkey,
                    AttachID = attachment.ID,
                    TenderEncrypKey = GlobalVariableEx.CurrentBidsection.TenderKey,
                    IsRevert = 0,
                    IsTwoStage = GlobalVariableEx.CurrentBidsection.IsSecondBid ?? 0
                };

                //对tendererbidderenrypt进行填充
                string tendererGuidMd5 = FileHelp.Decrypt(bidPwd, GlobalInI.FileKeyPara);
                // The stored bid password and the section's tenderer GUID are both decrypted with
                // the configured file key. The GUID is then encrypted with the password.
                // TryDecryptBidFile later decrypts this value with the bidder key it recovers and
                // compares the result with the same GUID.
                string tendererGuidEn = FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderGuid, GlobalInI.FileKeyPara);
                string tendererBidderEncryp = FileHelp.Encrypt(tendererGuidEn, tendererGuidMd5);
                bidfilekey.TendererBidderEncrypt = tendererBidderEncryp;


                //文件递交记录关系
                BidderAttachmentRelationVM attachmentRelation = new BidderAttachmentRelationVM
                {
                    ID = Guid.NewGuid().ToString(),
                    AttID = attachmentID, //要对应附件的id
                    BidFileID = bidfileId,
                    IsBidderDecrypt = 0,
                    IsRevert = 0,
                    IsImportSuccess = 0,
                    UploadTime = now,
                    BidderID = bidderId,//文件提交人Id/供应商
                };
                bidfilekey.Memo = GlobalVariableEx.CurrentBidsection.TenderGuid + "||" + tendererGuidEn;
                BidderAttachDto dto = new BidderAttachDto
                {
                    attachmentVM = attachment,
                    AttachmentRelation = attachmentRelation,
                    bidFileKeysVM = bidfilekey,
                };
                BidderAttachExDto exdto = new BidderAttachExDto();
                // A single-stage section inserts the plain DTO through InsertBidderAttachment. A
                // two-stage section fills list-form records instead: exdto is passed by reference
                // to SaveSecondBidInfo for each of the two part names, then sent through
                // InsertBidderAttachmentEx.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                {
                    res = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.TcpIp).InsertBidderAttachment(dto);
                }
                else
                {
                    exdto.lstAttachmentVM = new List<AttachmentVM>();
                    exdto.lstAttachmentRelationVM = new List<BidderAttachmentRelationVM>();
                    exdto.lstAttachmentVM.Add(attachment);
                    exdto.lstAttachmentRelationVM.Add(attachmentRelation);
                    exdto.bidFileKeysVM = bidfilekey;

                    //查找对应的技术标和商务标
                    SaveSecondBidInfo("投标文件（技术标）", bidfileId, attid, now, ref exdto);
                    SaveSecondBidInfo("投标文件（商务标）", bidfileId, attid, now, ref exdto);
                    res = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.TcpIp).InsertBidderAttachmentEx(exdto);
                }
                if (res)
                {
                    // After a successful insert, a background task refreshes the network time and
                    // stamps every file chapter with the current time. The task is not awaited, so
                    // SaveDB may return before it finishes.
                    TaskFactory taskFactory = new TaskFactory();
                    taskFactory.StartNew(() =>
                    {
                        CommonHelperEx.GetNetTime();
                        var time = CommonHelperEx.GetCurrentTime();
                        GlobalVariableEx.lstFileChapters.ForEach(a => a.UploadTime = time);
                    });
                }
                //判断数据库数据是否插入成功，如果插入成功调用同步器ws文件上传接口
                if (res)
                {
                    // The synchronizer is told about the upload by attid. If that call fails, the
                    // key record is reverted, IsUploadFile is cleared only when the revert
                    // succeeds, attachment info is reloaded, and false is returned.
                    res = TenderSynchronousHelper.AddBidFile(GlobalVariableEx.CurrentProject.BidSectionID,
                        GlobalVariableEx.CurrentBidsection.IsPrePart, attid, GlobalVariableEx.CurrentUser.Companyid);
                    if (!res)
                    {
                        var revertResult = false;
                        var bidFileKeyService = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.TcpIp);
                        if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                        {
                            revertResult = bidFileKeyService.RevertBidAttRelationByBidFileKeyID(dto.bidFileKeysVM.ID);
                        }
                        else
                        {
                            revertResult = bidFileKeyService.RevertBidAttRelationByBidFileKeyID(exdto.bidFileKeysVM.ID);
                        }
                        if (revertResult)
                        {
                            GlobalVariableEx.IsUploadFile = false;
                        }
                        GetAttachInfo();
                        return false;
                    }
                }
                return res;
            }
        }
        #endregion







        #region 解密验证

        /// <summary>
        /// 解密文件
        /// </summary>
        /// <returns></returns>
        public bool TryDecryptBidFile(ref string msg)
        {
            // Trial decryption with the certificate. If the frmPassWord dialog does not close with
            // OK, msg is emptied and false is returned. Otherwise the ActiveX control unwraps the
            // bidder key, that key decrypts the stored tenderer GUID, and on a match the
            // synchronizer pre-decrypts each stage.
            AxCMSCOM axCMSCOM1 = AddAxCMSCOM();

            frmPassWord frm = new frmPassWord(null);
            var result = frm.ShowDialog(this);
            frm.Dispose();
            if (result != DialogResult.OK)
            {
                msg = "";
                return false;
            }

            string ErrMessage = string.Empty;
            bool IsSuccess = false;
            frmWaiting waitingForm = new frmWaiting(true, 30000);
            waitingForm.DoAction += bkw =>
            {
                bkw.ReportProgress(0, "正在获取数据,请稍等...");
                // Loads this bidder's key record for the current section. Its BidderEncrypKey is
                // the value the ActiveX control decrypts below.
                IBidFileKeysBLL bll = ContractMrg.CreateProxy<IBidFileKeysBLL>();
                BidFileKeysDto keysDto = new BidFileKeysDto();
                keysDto.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                keysDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                var bidFileKey = bll.GetBidFileKeyByDto(keysDto);
                string bidderEncrypt = bidFileKey.BidderEncrypKey;
                string bidderFileKey = string.Empty;

                // The ActiveX calls go through SafeInvoke, because the control was added to this
                // UserControl while the handler runs with the waiting form's worker.
                this.SafeInvoke(() =>
                {
                    bkw.ReportProgress(0, "正在获取CA证书,请稍等...");
                    string certEx = axCMSCOM1.GetCertEx(1);
                    if (!axCMSCOM1.Decrypt(bidderEncrypt))
                    {
                        ErrMessage = "文件解密失败";
                    }
                    // DecryptedData is read whatever Decrypt returned. Success still depends only
                    // on the GUID comparison and the pre-decrypt calls below, which may overwrite
                    // ErrMessage.
                    bidderFileKey = axCMSCOM1.DecryptedData;
                });

                //招标人密钥为空时重新生成
                if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderGuid))
                {
                    GlobalVariableEx.CurrentBidsection.TenderGuid = FileHelp.Encrypt(GlobalVariableEx.CurrentBidsection.bidSectionID, GlobalInI.FileKeyPara);
                }


                bkw.ReportProgress(0, "正在模拟解密文件,请稍等...");
                string tendererGuid = FileHelp.Decrypt(bidFileKey.TendererBidderEncrypt, bidderFileKey);
                string sectionTendererGuid = FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderGuid, GlobalInI.FileKeyPara);
                // A match shows that the recovered bidder key unlocks TendererBidderEncrypt as
                // SaveDB wrote it. Only then is the key record filled in and sent on.
                if (tendererGuid == sectionTendererGuid)
                {
                    //解密成功
                    bidFileKey.TenderDecryptKey = GlobalVariableEx.CurrentBidsection.TenderGuid;
                    bidFileKey.TendProjectID = GlobalVariableEx.CurrentBidsection.TenderProjectID;
                    bidFileKey.BidderDecryptKey = bidderFileKey;
                    bidFileKey.BidderName = GlobalVariableEx.CurrentUser.UserCompany;

                    List<BidFileKeysVM> lstExec = new List<BidFileKeysVM>();
                    // Two-stage keys produce two copies, with StageType 2 and 3; all others
                    // produce one copy with StageType 1. For example, IsTwoStage 1 leads to two
                    // PreDecryptBidFile calls, and IsSuccess stays true only if both succeed.
                    if (bidFileKey.IsTwoStage == 1)
                    {
                        BidFileKeysVM keyVm = bidFileKey.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        keyVm.StageType = 2;
                        lstExec.Add(keyVm);

                        keyVm = bidFileKey.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        keyVm.StageType = 3;
                        lstExec.Add(keyVm);
                    }
                    else
                    {
                        BidFileKeysVM keyVm = bidFileKey.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        keyVm.StageType = 1;
                        lstExec.Add(keyVm);
                    }

                    foreach (var item in lstExec)
                    {
                        if (item.StageType == 2)
                            bkw.ReportProgress(0, "正在模拟解密一阶段投标文件,请稍等...");
                        else if (item.StageType == 3)
                            bkw.ReportProgress(0, "正在模拟解密二阶段投标文件,请稍等...");
                        else
                            bkw.ReportProgress(0, "正在模拟解投标文件,请稍等...");

                        //传入递交流程key
                        ReturnDto returnDto = SynchronousHelper.Instace.PreDecryptBidFile(item);
                        // The first failing stage stops the loop, and its message becomes msg.
                        if (!returnDto.Result)
                        {
                            ErrMessage = returnDto.Message;
                            IsSuccess = false;
                            break;
                        }
                        IsSuccess = true;
                    }
                }
                else
                {
                    ErrMessage = "解密失败";
                }

            };
            // ShowDialog blocks until the handler ends. ErrMessage and IsSuccess are read only
            // after that.
            waitingForm.ShowDialog(this);
            waitingForm.Dispose();
            msg = ErrMessage;
            return IsSuccess;
        }


        /// <summary>
        /// 统一社会信息验证
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool TryDecryptBidFileByEnterpriseId(ref string msg)
        {
            // The same trial decryption, but after frmUserLogin closes with OK it uses the
            // logged-in company ID as the bidder key instead of a certificate-decrypted one.
            // Cancelling returns false and leaves msg unchanged.
            frmUserLogin frm = new frmUserLogin();
            var result = frm.ShowDialog(this);
            frm.Dispose();
            if (result != DialogResult.OK)
            {
                return false;
            }

            string ErrMessage = string.Empty;
            bool IsSuccess = false;
            frmWaiting waitingForm = new frmWaiting(true, 30000);
            waitingForm.DoAction += bkw =>
            {
                bkw.ReportProgress(0, "正在获取数据,请稍等...");
                IBidFileKeysBLL bll = ContractMrg.CreateProxy<IBidFileKeysBLL>();
                BidFileKeysDto keysDto = new BidFileKeysDto();
                keysDto.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                keysDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                var bidFileKey = bll.GetBidFileKeyByDto(keysDto);
                string bidderEncrypt = bidFileKey.BidderEncrypKey;
                string bidderFileKey = string.Empty;

                bkw.ReportProgress(0, "正在获取数据,请稍等...");
                // The company ID is used as the key for TendererBidderEncrypt. The GUID comparison
                // below decides whether it unlocks the stored value.
                bidderFileKey = GlobalVariableEx.CurrentUser.Companyid;

                if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderGuid))
                {
                    GlobalVariableEx.CurrentBidsection.TenderGuid = FileHelp.Encrypt(GlobalVariableEx.CurrentBidsection.bidSectionID, GlobalInI.FileKeyPara);
                }

                bkw.ReportProgress(0, "正在模拟解密文件,请稍等...");
                string tendererGuid = FileHelp.Decrypt(bidFileKey.TendererBidderEncrypt, bidderFileKey);
                string sectionTendererGuid = FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderGuid, GlobalInI.FileKeyPara);
                // From here on the steps match TryDecryptBidFile: the key record is filled in,
                // split per stage, and each stage is pre-decrypted until the first failure.
                if (tendererGuid == sectionTendererGuid)
                {
                    //解密成功
                    bidFileKey.TenderDecryptKey = GlobalVariableEx.CurrentBidsection.TenderGuid;
                    bidFileKey.TendProjectID = GlobalVariableEx.CurrentBidsection.TenderProjectID;
                    bidFileKey.BidderDecryptKey = bidderFileKey;
                    bidFileKey.BidderName = GlobalVariableEx.CurrentUser.UserCompany;

                    List<BidFileKeysVM> lstExec = new List<BidFileKeysVM>();
                    if (bidFileKey.IsTwoStage == 1)
                    {
                        BidFileKeysVM keyVm = bidFileKey.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        keyVm.StageType = 2;
                        lstExec.Add(keyVm);

                        keyVm = bidFileKey.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        keyVm.StageType = 3;
                        lstExec.Add(keyVm);
                    }
                    else
                    {
                        BidFileKeysVM keyVm = bidFileKey.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        keyVm.StageType = 1;
                        lstExec.Add(keyVm);
                    }

                    foreach (var item in lstExec)
                    {
                        if (item.StageType == 2)
                            bkw.ReportProgress(0, "正在模拟解密一阶段投标文件,请稍等...");
                        else if (item.StageType == 3)
                            bkw.ReportProgress(0, "正在模拟解密二阶段投标文件,请稍等...");
                        else
                            bkw.ReportProgress(0, "正在模拟解投标文件,请稍等...");

                        //传入递交流程key
                        ReturnDto returnDto = SynchronousHelper.Instace.PreDecryptBidFile(item);
                        if (!returnDto.Result)
                        {
                            ErrMessage = returnDto.Message;
                            IsSuccess = false;
                            break;
                        }
                        IsSuccess = true;
                    }
                }
                else
                {
                    ErrMessage = "解密失败";
                }

            };
            waitingForm.ShowDialog(this);
            waitingForm.Dispose();
            msg = ErrMessage;
            return IsSuccess;
        }

        #endregion



    }
}

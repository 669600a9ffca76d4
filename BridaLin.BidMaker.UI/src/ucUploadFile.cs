/*
 * A WinForms user control where a bidder manages the bid file (or prequalification application
 * file) uploaded for the current bid section. From it the bidder can upload the file, test-decrypt
 * it, retract it, view a receipt, save a local copy and page through project notices. The
 * constructor calls ShowTips to set button states and tip text, wires grid events, and then loads
 * the attachment grid and the notice list. All handlers read the current user, project and bid
 * section from GlobalVariableEx. The upload button's text selects its action: text set to "模拟解密"
 * runs simulated decryption instead of an upload. A retract passes an optional CA key check, then
 * a check of server time against the submission deadline, then two server-side revert calls; only
 * if both succeed does it raise revertSuccess.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using DevExpress.XtraGrid.Views.BandedGrid;
using BridaLin.QueryDTO;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Word.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Common.Utility;
using BridaLin.Base.Utility;
using DevExpress.XtraEditors.Repository;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        /// <summary>
        /// 前往开标事件
        /// </summary>
        public event Action<object, EventArgs> gotoOpenBidEvent;

        /// <summary>
        /// 撤回文件成功通知
        /// </summary>
        public event Action revertSuccess;

        /// <summary>
        /// IsUploaded is handed to ShowTips, which picks the button set and tip text for the
        /// uploaded or not-uploaded state.
        /// </summary>
        public ucUploadFile(string filePath, bool IsUploaded)
        {
            InitializeComponent();
            // Any exception thrown during setup or remote loading is logged and swallowed, so the
            // control still appears, possibly with empty grids or default button states.
            try
            {
                InitHoverHyperLinkEdit();
                ShowTips(IsUploaded);
                bandedGridView1.MouseMove += new MouseEventHandler(bandedGridView1_MouseMove);
                bandedGridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);

                // Handles RowCellStyle so the rollback cell of the focused row is coloured
                // differently from the other rows.
                bandedGridView1.RowCellStyle += bandedGridView1_RowCellStyle;
                this.GetAttachInfo();

                this.GetNotice();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Only the focused row's gcRollback cell changes colour; every other cell keeps the
        /// appearance the grid would give it anyway.
        /// </summary>
        void bandedGridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // This handler is attached only to bandedGridView1, a BandedGridView, which derives
            // from GridView, so the cast matches the sender here.
            GridView view = sender as GridView;
            if (e.RowHandle == view.FocusedRowHandle && e.Column == gcRollback)
            {
                e.Appearance.Options.UseForeColor = true;
                // UseForeColor must be set to true, or the grid ignores the ForeColor assigned on
                // the next line.
                e.Appearance.ForeColor = Color.FromArgb(46, 131, 255);
            }
        }
        /// <summary> 
        /// 撤回文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRevert_Click(object sender, EventArgs e)
        {
            // Retract flow: confirm, optional CA key check, deadline check against server time,
            // server-side revert of the section's bid file, then revert of the key record for the
            // focused row. Every failed step returns before anything is reverted on the server.
            var pForm = this.FindForm();
            var result = MessageBoxWin.ShowQuestion("您确定撤回该文件吗？", ConfirmButtonType.OKAndCancel, true, pForm);
            // If the user cancels the confirmation, nothing else runs.
            if (!result) return;
            //获取是否使用CA锁的配置
            ISystemConfigBLL bll = ContractMrg.CreateProxy<ISystemConfigBLL>();
            // Looks up the agency's "IsUseCA" setting under the "通用" module to decide whether a CA
            // key must be presented.
            SystemConfigDto queryDto = new SystemConfigDto()
            {
                EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString(),
                Modular = "通用",
                KeyValue = "IsUseCA"
            };

            var model = bll.GetSystemEncryptKey(queryDto);
            // The CA check defaults to on. It is skipped only when a setting row exists and its
            // Parameter is exactly "false"; the comparison is case-sensitive, so "False" or "0"
            // keep it on.
            bool isUseCA = true;
            if (model != null)
                isUseCA = model.Parameter == "false" ? false : true;
            #region CA锁验证
            if (isUseCA == true)
            {

                var axCMSCOM = AddAxCMSCOM();
                // The password dialog is built over the CA component and later provides the
                // password, the key serial number and the key validity times.
                frmPassWord frmPwd = new frmPassWord(axCMSCOM);
                // If the dialog is cancelled, it is disposed here and the retract stops. On OK,
                // the finally block below disposes it instead.
                if (frmPwd.ShowDialog(this) != DialogResult.OK)
                {
                    frmPwd.Dispose();
                    return;
                }
                var unifiedUserDto = new UnifiedUserDTO()
                {
                    Password = frmPwd.PassWord.Trim().ToDBC()
                };

                try
                {
                    ILoginExBLL loginBll = ContractMrg.CreateProxy<ILoginExBLL>();
                    // Looks up the binding record for the key serial number. A null result means
                    // the key is not bound, and Status 0 means its binding has been released; both
                    // stop the retract with a tip.
                    var dto = loginBll.GetForCADto(frmPwd.KeySerialNumber);
                    if (dto == null)
                    {
                        unifiedUserDto.LoginState_CA = "CA锁未绑定，请联系星桥客服人员！";
                        MessageBoxWin.ShowTip(unifiedUserDto.LoginState_CA, ConfirmButtonType.OKOnly, pForm);
                        return;
                    }
                    if (dto.Status == 0)
                    {
                        unifiedUserDto.LoginState_CA = "CA锁已被解除绑定，请重新绑定！";
                        MessageBoxWin.ShowTip(unifiedUserDto.LoginState_CA, ConfirmButtonType.OKOnly, pForm);
                        return;
                    }
                    DateTime startTime;
                    // Validity times from the dialog overwrite the record's values only when they
                    // parse as dates; otherwise the values returned by the server are kept.
                    if (DateTime.TryParse(frmPwd.TimeStart, out startTime))
                        dto.StartTime = startTime;
                    DateTime endTime;
                    if (DateTime.TryParse(frmPwd.TimeEnd, out endTime))
                        dto.EndTime = endTime;
                    dto.CaKey = frmPwd.KeySerialNumber;
                    // The user object is replaced by the server's login result for the key, so the
                    // locally built object only serves to carry tip text in the failure branches
                    // above.
                    unifiedUserDto = loginBll.GetForCALogin(dto);
                    if (unifiedUserDto == null)
                    {
                        MessageBoxWin.ShowTip("未能获取CA对应的用户信息,不能撤回投标文件！", ConfirmButtonType.OKOnly, pForm);
                        return;
                    }
                    // The key's user name must equal the logged-in user's name exactly, so a valid
                    // key owned by another user cannot retract this bidder's file.
                    if (unifiedUserDto.Name != GlobalVariableEx.CurrentUser.UserName)
                    {
                        MessageBoxWin.ShowTip("非当前用户CA,不能撤回投标文件！", ConfirmButtonType.OKOnly, pForm);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during the CA check is logged and the retract stops without a
                    // message to the user.
                    LogHelper.WriteException(ex);
                    return;
                }
                finally
                {
                    // Runs on every path after the dialog returned OK, including the early returns
                    // above, so the dialog is disposed exactly once.
                    frmPwd.Dispose();
                }

            }
            #endregion
            // The deadline is compared with server time, not the local clock. If the time cannot
            // be fetched, the method returns without a message here.
            var serverDataTuple = CommonHelperEx.getServerTime();
            if (!serverDataTuple.Item1)
            {
                return;
            }
            DateTime serverNowTime = serverDataTuple.Item2;
            DateTime endTimeData;
            // bidDocReferEndTime is a string and must parse as a date. Because the comparison
            // below is strict, a server time equal to the deadline still allows the retract; for
            // example, with a deadline of 09:00:00 a request at 09:00:01 is refused.
            if (!DateTime.TryParse(GlobalVariableEx.CurrentBidsection.bidDocReferEndTime, out endTimeData))
            {
                MessageBoxWin.ShowTip("无法获取此项目开标时间,不能撤回投标文件！", ConfirmButtonType.OKOnly, this.FindForm());
            }
            else if (serverNowTime > endTimeData)
            {
                MessageBoxWin.ShowTip("投标文件递交截止时间已到,不能撤回投标文件", ConfirmButtonType.OKOnly, this.FindForm());
            }
            else
            {
                var gridControlSource = gridControl1.DataSource as List<BidderAttachmentRelationVM>;
                var focusedRowIndex = bandedGridView1.FocusedRowHandle;
                // A negative focused row handle means no data row is focused, so the retract stops
                // before any server call.
                if (focusedRowIndex < 0)
                    return;
                // The file revert is keyed by section, prequalification flag and company, not by
                // the grid row. The row is used only to supply BidFileID to the key revert below.
                var isSuccess = TenderSynchronousHelper.RevertBidFile(GlobalVariableEx.CurrentProject.BidSectionID, GlobalVariableEx.CurrentBidsection.IsPrePart, GlobalVariableEx.CurrentUser.Companyid);

                if (isSuccess)
                {
                    // The focused row handle is used directly as an index into the bound list.
                    var currItem = gridControlSource[focusedRowIndex];
                    var keysBll = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.SingleConnect);
                    var isKeyReverted = keysBll.RevertBidAttRelationByBidFileKeyID(currItem.BidFileID);
                    if (isKeyReverted)
                    {
                        MessageBoxWin.Show("文件撤回成功");
                        // Clears the global upload flag so later code sees that this bidder has no
                        // uploaded file.
                        GlobalVariableEx.IsUploadFile = false;
                        if (revertSuccess != null)
                        {
                            // revertSuccess is raised only after both the file revert and the key
                            // revert have succeeded.
                            revertSuccess();
                        }
                    }
                    else
                    {
                        MessageBoxWin.ShowTip("文件撤回失败，请重新撤回！", ConfirmButtonType.OKOnly, pForm);
                    }
                    // The grid is reloaded whether the key revert succeeded or failed. When
                    // RevertBidFile returns false, no message is shown and the grid is not
                    // reloaded.
                    this.GetAttachInfo();
                }
            }
        }

        /// <summary>
        /// Shows a receipt for the bidder's most recent upload that has not been reverted.
        /// </summary>
        private void roundBorderButton1_Click(object sender, EventArgs e)
        {
            var pForm = this.FindForm();
            // Without a current user or project, the click does nothing.
            if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentProject == null)
            {
                return;
            }

            var keysBll = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.SingleConnect);
            // For a prequalification section (IsPrePart matches the 资格预审 audit type) the query
            // asks for AttachAudit files; otherwise it asks for BidInfo files.
            var queryDto = new AttachmentDto()
            {
                FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.资格预审.ToNumericString() ? (int?)InfoCategory.AttachAudit : (int?)InfoCategory.BidInfo,
                SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                BidderID = GlobalVariableEx.CurrentUser.Companyid
            };
            var result = keysBll.GetBidderFileList(queryDto);
            BidderAttachmentRelationVM item = null;
            // A null or empty result leaves item null, which leads to the "暂无回执单信息" tip below.
            if (result != null && result.ToList().Count > 0)
            {
                // Rows with IsRevert 0 are live uploads. If every row has been reverted, the user
                // is told to upload again and no receipt is shown.
                var items = result.Where(t => t.IsRevert == 0);
                if (items.Count() > 0)
                {
                    // Among the non-reverted rows, the latest upload is used.
                    item = items.OrderByDescending(t => t.UploadTime).First();
                }
                else
                {
                    MessageBoxWin.ShowTip("文件已撤销，请重新上传，获取回执单", ConfirmButtonType.OKOnly, pForm);
                    return;
                }
            }


            if (item != null)
            {
                // The attachment ID serves as the receipt number. A missing UploadTime is shown as
                // DateTime.MinValue, which formats as "0001-01-01 00:00:00".
                var receiptInfo = new ucReceipt.ReceiptInfo()
                {
                    ReceiptNum = item.AttID,
                    CreateTime = (item.UploadTime ?? DateTime.MinValue).ToString("yyyy-MM-dd HH:mm:ss"),
                    ProjectName = GlobalVariableEx.CurrentProject.BidSectionName,
                    ProjectNum = GlobalVariableEx.CurrentProject.BidSectionNum,
                    BidderName = GlobalVariableEx.CurrentUser.UserCompany,
                    FileType = "投标文件"
                };

                // When IsPrePart is "1", the receipt's file type label switches to the
                // prequalification application wording.
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    receiptInfo.FileType = "资格预审申请文件";
                }
                ucReceipt frmView = new ucReceipt(receiptInfo);
                // The receipt opens modally and is disposed once it closes.
                frmView.ShowDialog(this);
                frmView.Dispose();
            }
            else
            {
                MessageBoxWin.ShowTip("暂无回执单信息！", ConfirmButtonType.OKOnly, pForm);
            }
        }

        private object objLock = new object();

        private RepositoryItemMyHyperLinkEdit hoverLinkEdit = null;

        private GridColumn currColumn = null;

        private int currRowHandle = -1;

        /// <summary>
        /// Three paths: a platform fee gate; the simulated decryption mode, chosen by the button
        /// text; and the upload itself, with a tips dialog first in CA mode.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            #region 平台服务费的支付验证
            // When a platform fee is required, its payment status for this section, company and
            // order type must be confirmed before anything else runs.
            if (CommonHelperEx.getIsNeedPayPlatformFee())
            {
                PlatformFeeModel feeModel = new PlatformFeeModel();
                feeModel.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                feeModel.CompanyId = GlobalVariableEx.CurrentUser.Companyid;
                int indentType = 0;
                // If IsPrePart does not parse as an integer, indentType stays 0.
                int.TryParse(GlobalVariableEx.CurrentBidsection.IsPrePart, out indentType);
                feeModel.IndentType = indentType;
                bool isPlatformPayOk = SynchronousHelper.Instace.QueryPlatformFeePayStatus(feeModel);
                if (isPlatformPayOk == false)
                {
                    MessageBoxWin.ShowTip("平台服务未支付,请返回首页,进入项目重新支付！", ConfirmButtonType.OKOnly);
                    return;
                }
            }
            #endregion


            // ShowTips sets this text once a file has been uploaded, so the same button switches
            // from uploading to testing the uploaded file.
            if (btnUpload.Text == "模拟解密")
            {
                // The same server-time deadline check as the retract is used; simulated decryption
                // is refused once the deadline has passed or when the deadline cannot be parsed.
                var serverDataTuple = CommonHelperEx.getServerTime();
                if (!serverDataTuple.Item1)
                {
                    return;
                }
                DateTime serverNowTime = serverDataTuple.Item2;



                DateTime endTimeData;
                if (!DateTime.TryParse(GlobalVariableEx.CurrentBidsection.bidDocReferEndTime, out endTimeData))
                {
                    MessageBoxWin.ShowTip("无法获取此项目开标时间,不能撤回投标文件！", ConfirmButtonType.OKOnly, this.FindForm());

                }
                else if (serverNowTime > endTimeData)
                {
                    MessageBoxWin.ShowTip("投标文件递交截止时间已到,不能撤回投标文件", ConfirmButtonType.OKOnly, this.FindForm());
                }
                else
                {
                    #region 模拟解密
                    var result = MessageBoxWin.ShowTip("文件上传成功后，可在开标前进行预先模拟解密以验证文件是否加密成功以及上传至服务器是否损坏。", ConfirmButtonType.OKOnly);
                    // The flow continues only if the information box returns true.
                    if (!result) return;
                    var tenderName = string.Empty;
                    bool isUseCA = CommonHelperEx.getIsUseCAByAgencyID();
                    bool isSuccess = false;
                    // CA mode decrypts with the key; otherwise the file is decrypted by enterprise
                    // ID. In both cases tenderName is filled through ref.
                    if (isUseCA) isSuccess = TryDecryptBidFile(ref tenderName);
                    else isSuccess = TryDecryptBidFileByEnterpriseId(ref tenderName);//非CA锁模式

                    if (!isSuccess)
                    {
                        // The failure tip is shown only when tenderName was filled; with an empty
                        // name the method returns silently.
                        if (!string.IsNullOrEmpty(tenderName))
                        {
                            MessageBoxWin.ShowTip("文件模拟解密失败，请撤回投标文件并重新上传，如有疑问请联系0000-12345678。", ConfirmButtonType.OKOnly);
                        }
                        return;
                    }
                    else
                    {
                        MessageBoxWin.ShowTip("模拟解密成功！", ConfirmButtonType.OKOnly);
                        return;
                    }
                    #endregion
                }
                // This branch always returns, so simulated decryption never falls through to the
                // upload below.
                return;
            }

            bool isUseCANew = CommonHelperEx.getIsUseCAByAgencyID();
            // In CA mode a tips dialog must be confirmed with OK before the upload; without CA the
            // upload starts at once.
            if (isUseCANew)
            {
                frmUpLoadTips frm = new frmUpLoadTips();
                // The tips dialog is shown modally and is disposed after the result has been
                // checked.
                frm.ShowDialog();
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    UploadFile();
                }
                frm.Dispose();
            }
            else
            {
                UploadFile();//不使用CA模式，直接加密
            }
        }

        /// <summary>
        /// Builds the encrypted file's name and opens a save dialog over the section's
        /// BidFilesCreate folder.
        /// </summary>
        private void btnSaveToLocal_Click(object sender, EventArgs e)
        {
            // The prequalification flag picks the base name; for example, IsPrePart "1" with
            // company "ABC" gives "资格申请文件（ABC）.bzc".
            var fileName = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";
            var encryptFileName = fileName + ".bzc";
            // Without a company ID the name is just the base name plus ".bzc", such as "投标文件.bzc".
            if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
            {
                encryptFileName = string.Format("{0}（{1}）{2}", fileName, GlobalVariableEx.CurrentUser.UserCompany, ".bzc");
            }
            // Only the file name part of this path is used; the directory handed to the dialog is
            // createDir.
            string encryptFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, encryptFileName);

            // createDir is DocumentTemp\bidSectionID\BidFilesCreate.
            string createDir = Path.Combine(GlobalVariableEx.DocumentTemp,
                GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            SaveBidderFileDialog(createDir, Path.GetFileName(encryptFilePath));

        }

        #region 公告宣传
        /// <summary>
        /// Notice paging state: PageNum is 1-based and GetNotice reads it together with PageSize,
        /// which is 5 per page.
        /// </summary>
        private int PageNum = 1;
        private int PageSize = 5;

        /// <summary>
        /// Holds the project notices for the notice list.
        /// </summary>
        private List<ProjectNotice> list = new List<ProjectNotice>();
        #endregion 公告宣传

        /// <summary>
        /// Paints the text of any column captioned "撤回" in red and sets Handled, so the grid skips
        /// its default painting of that cell.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                Rectangle rect = e.Bounds;
                // The column is matched by its caption text, so renaming the caption turns this
                // styling off.
                if (e.Column.Caption == "撤回")
                {
                    e.Appearance.ForeColor = Color.Red;
                    e.Appearance.DrawString(e.Cache, e.DisplayText, rect);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Replaces the row indicator text with a 1-based row number, so row handle 0 shows "1".
        /// </summary>
        private void grView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// Opens the focused notice's detail page with Process.Start, which hands the URL to the
        /// system's default handler.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            List<ProjectNotice> source = this.gdcNoticeList.DataSource as List<ProjectNotice>;
            // The focused row handle is used as an index into the bound notice list.
            ProjectNotice modelNotice = source[gridView1.FocusedRowHandle];
            string url = string.Empty;
            if (modelNotice != null)
            {
                // A noticeType of "2" builds a page URL ending in "-2"; "1" and any other value
                // end in "-1".
                if (modelNotice.noticeType == "1")
                    url = string.Format("http://www.bidportal.example/nd/{0}-1.html", modelNotice.id);
                else if (modelNotice.noticeType == "2")
                    url = string.Format("http://www.bidportal.example/nd/{0}-2.html", modelNotice.id);
                else
                    url = string.Format("http://www.bidportal.example/nd/{0}-1.html", modelNotice.id);
                Process.Start(url);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves to the next notice page and reloads the list through GetNotice.
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            PageNum++;
            this.GetNotice();
        }

        /// <summary>
        /// Sets the upload buttons and tip text for the uploaded or not-uploaded state, checking
        /// the server's key record to see whether an encrypted file actually exists.
        /// </summary>
        private void ShowTips(bool isUpload)
        {
            BidFileKeysDto queryDto = new BidFileKeysDto();
            queryDto.BidderID = GlobalVariableEx.CurrentUser.Companyid;
            queryDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            var bllKeys = ContractMrg.CreateProxy<IBidFileKeysBLL>();
            // An empty TendererBidderEncrypt in the key record means the server has no encrypted
            // file for this bidder and section.
            var bidfilekeydto = bllKeys.GetBidFileKeyByDto(queryDto);//查询投标人是否有投标文件
            string tip = string.Empty;
            if (isUpload)
            {
                this.SafeInvoke(() =>
                {
                    //防止上传成功，并未解密的情况
                    btt_ViewBidFile.Visible = true;

                    // Once a file is uploaded, the upload button switches to simulated decryption
                    // mode, which btnUpload_Click detects by this text.
                    btnUpload.Text = "模拟解密";
                    // If the server holds no encrypted file, the button goes back to "上传" but
                    // stays disabled, even though the caller reported an upload.
                    if (bidfilekeydto == null || string.IsNullOrEmpty(bidfilekeydto.TendererBidderEncrypt))
                    {
                        //从服务器检查不到文件才显示上传
                        btnUpload.Text = "上传";
                        btnUpload.Enabled = false;
                    }
                    // Print, save, receipt and go-to-opening actions are enabled only in the
                    // uploaded state.
                    btnPrintFile.Enabled = true;
                    btnSaveToLocal.Enabled = true;
                    roundBorderButton1.Enabled = true;
                    btnGotoOpenBid.Enabled = true;
                });
                tip = "投标文件已上传，若需重新编制，请先撤回已上传的投标文件！";
                // For a prequalification section, the tip and the view button switch to the
                // application-file wording.
                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    tip = "资格预审申请文件已上传，若需重新编制，请先撤回已上传的资格预审申请文件！";
                    btt_ViewBidFile.Text = "查看资格预审申请文件";
                    btt_ViewBidFile.Font = new Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);  
                }
            }
            else
            {
                this.SafeInvoke(() =>
                {
                    this.btt_ViewBidFile.Visible = false;
                    btnUpload.Text = "上传";
                    // In the not-uploaded state, the upload button is enabled only when the server
                    // holds no encrypted file; otherwise it keeps its previous Enabled value.
                    if (bidfilekeydto == null || string.IsNullOrEmpty(bidfilekeydto.TendererBidderEncrypt))
                    {
                        btnUpload.Enabled = true;
                    }
                    btnPrintFile.Enabled = false;
                    btnSaveToLocal.Enabled = false;
                    roundBorderButton1.Enabled = false;
                    btnGotoOpenBid.Enabled = false;
                });

                // In CA mode the tip also asks the bidder to save the file locally and bring it to
                // the bid opening.
                if (CommonHelperEx.getIsUseCAByAgencyID())
                {
                    tip = "请上传投标文件,否则无法进行网上电子招投标项目!投标文件上传成功后须保存至本地,按照招标文件要求携带至开标现场！";
                }
                else
                {
                    tip = "请上传投标文件,否则无法进行网上电子招投标项目!";
                }
                // The prequalification tip replaces either of the two tips above.
                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    tip = "请上传资格预审申请文件,否则无法进行网上电子招投标项目！文件上传成功后须保存至本地,按照资格预审文件要求携带至文件开启现场！";
                    btt_ViewBidFile.Text = "查看资格预审申请文件";
                    btt_ViewBidFile.Font = new Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134); 
                }
            }
            this.SafeInvoke(() =>
            {
                // The tip text is set only after the button states, and it is the same for both
                // branches.
                lblTip.Text = tip;
            });
            var encryptFileDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID,
             "BidFilesCreate");
            this.SafeInvoke(() =>
            {
            });

        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private RepositoryItemMyHyperLinkEdit btnRevert;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcFileName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcSubmit;
        /// <summary>
        /// The rollback column that RowCellStyle colours when its row is focused.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcRollback;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlHistory;
        private System.Windows.Forms.Panel pnlUpload;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private System.Windows.Forms.Panel pnlTip;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        /// <summary>
        /// Its Text doubles as a mode flag: "上传" means upload, and "模拟解密" means simulated
        /// decryption.
        /// </summary>
        private Base.Utility.SubmitButton btnUpload;
        private Base.Utility.RoundBorderButton roundBorderButton1;
        private Base.Utility.RoundBorderButton btnSaveToLocal;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private Base.Utility.GoNextButton btnGotoOpenBid;
        private System.Windows.Forms.Label lblNodataTip;
        private System.Windows.Forms.Panel plNotice;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit btnReceipt1;
        private System.Windows.Forms.Panel panel7;
        private Base.Utility.ImageButton imageButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// The notice grid; btnCheck_Click reads its bound list at the focused row of gridView1.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gdcNoticeList;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNoticeName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NoticeUrl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheck;
        private RepositoryItemMyHyperLinkEdit btnCheck;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDelete;
        private RepositoryItemMyHyperLinkEdit btnDelete;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperation;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NoticeID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NoticeType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private System.Windows.Forms.Panel plFileHistry;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand 公告标题;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private Base.Utility.RoundBorderButton btnPrintFile;
        private Base.Utility.ImageButton btt_ViewBidFile;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}

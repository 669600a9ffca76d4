/*
 * Lists the tender projects the logged-in company can bid on in a paged DevExpress grid and lets
 * the user enter one. The pager's paging event calls LoadList, which fetches one page on a
 * frmWaiting worker, marks each row as opened or not and binds the grid. Clicking the select
 * column's link runs btnChoseProject_Click. That handler fills the GlobalVariableEx project and
 * bid-section globals, checks fee payment and the CA flag, and makes sure the tender file is
 * unpacked under DocumentTemp through DownLoadTendFile, DecompressFile and MigrationFile. It then
 * raises AfterChoseProject. Grid events swap the link editor under the mouse and draw a
 * submission-deadline countdown based on currentDate.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CSharp.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELTATEC.Model.Synchronous;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;

namespace BridaLin.BidMaker.UI
{
    public partial class ucTenderProject:UserControl
    {
        /// <summary>
        /// Raised with null EventArgs once a project is chosen and its files are ready. Subscribers
        /// read the chosen project from GlobalVariableEx, not from the arguments.
        /// </summary>
        public event Action<object, EventArgs> AfterChoseProject;

        string PDFPath = string.Empty;
        /// <summary>
        /// Path of the copied tender archive. DownLoadTendFile sets it after a successful download,
        /// and its unpacking step reads it.
        /// </summary>
        string TendFilePath = string.Empty;
        /// <summary>
        /// Contents of the local ProjectInfo.xml for the chosen bid section. Cleared at the start
        /// of each click so a previous project's copy is never reused.
        /// </summary>
        ToolBidSectionInfoDto bidSection;
        /// <summary>
        /// The hoverLinkEdit field initializer runs before this body, so InitHoverHyperLinkEdit
        /// must be called here, before any grid event can ask for the editor. The SizeChanged
        /// handler re-fits five columns on resize; colProjectName and the open-time column keep
        /// their widths.
        /// </summary>
        public ucTenderProject()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            InitHoverHyperLinkEdit();
            gridView2.CustomDrawCell += gridView2_CustomDrawCell;//自定义列内容
            pager1.EventPaging += pager1_EventPaging;//绑定数据
            pager1.EventChangeRecordIndex += pager1_EventChangeRecordIndex;
            gridView2.CustomRowCellEdit += gridView2_CustomRowCellEdit;
            gridView2.MouseMove += gridView2_MouseMove;
            gridView2.RowCellStyle += gridView2_RowCellStyle;
            BindCombox();
            this.SizeChanged += (s, e) => {
                colProjectNum.BestFit();
                colBidSectionNum.BestFit();
                colOpenDate.BestFit();
                gridColumn1.BestFit();
                bgcSelect.BestFit();
            };
        }
        /// <summary>
        /// Drops the grid's rows inside SafeInvoke. gridControl1.Tag and the pager still hold the
        /// last list and count.
        /// </summary>
        public void RemoveDataGrid()
        {
            this.SafeInvoke(() =>
            {
                this.gridControl1.DataSource = null;
            });
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Without a logged-in user nothing is queried, because LoadList reads the user's
            // company id.
            if (GlobalVariableEx.CurrentUser == null) return;
            pager1.Bind();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (GlobalVariableEx.CurrentUser == null) return;
            // Only Enter triggers a query; other keys are left to the text editor.
            if (e.KeyCode == Keys.Return)
            {
                pager1.Bind();
            }
        }

        /// <summary>
        /// The steps must stay in this order. The focused row becomes CurrentProject, the agency's
        /// tool API address is configured and platform fees are checked. Next the bid section is
        /// fetched and validated, and the local tender folder is checked, downloaded or reset. Only
        /// then is AfterChoseProject raised. Any exception is logged and the project is not
        /// entered.
        /// </summary>
        private void btnChoseProject_Click(object sender, EventArgs e)
        {
            try
            {
                bidSection = null;
                if (GlobalVariableEx.CurrentUser == null)
                {
                    MessageBoxWin.ShowTip("您尚未登录，请进行登录！", ConfirmButtonType.OKOnly);
                    return;
                }
                List<TenderViewModel> lst = gridControl1.DataSource as List<TenderViewModel>;
                // The row handle is used as a list index. This holds because the designer disables
                // sorting on gridView2 and the list is bound unchanged. A negative handle, as when
                // no row is focused, throws and ends in the catch below.
                GlobalVariableEx.CurrentProject = lst[gridView2.FocusedRowHandle];

                // Looks up the '工具WebApi地址' setting under the project's agency. When found, the
                // tool API address is set and the proxy mode switched to Api before the later
                // service calls. Without the setting, the previous values stay.
                ISystemConfigBLL bll = ContractMrg.CreateProxy<ISystemConfigBLL>();
                SystemConfigDto dto = new SystemConfigDto();
                dto.EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString();
                dto.Modular = "通用";
                dto.KeyValue = "工具WebApi地址";
                SystemConfigVM vm = bll.GetSystemEncryptKey(dto);
                if (vm != null)
                {
                    ServiceConfig.ToolAzureAddr = vm.Parameter;   //工具api地址
                    GlobalInI.ProxyModeDefault = "Api";
                }
                // When the platform fee applies, the pay status is queried for this bid section
                // and company. IndentType is IsPreQual parsed as an int, or 0 when it is not a
                // number. An unpaid project opens frmPay, and any result other than OK stops here
                // without entering.
                var IsNeedPayPlatformFee = CommonHelperEx.getIsNeedPayPlatformFee();
                if (IsNeedPayPlatformFee)
                {
                    PlatformFeeModel Mode = new PlatformFeeModel();
                    Mode.BidSectionID = GlobalVariableEx.CurrentProject.BidSectionID;
                    Mode.CompanyId = GlobalVariableEx.CurrentUser.Companyid;
                    int IndentType = 0;
                    int.TryParse(GlobalVariableEx.CurrentProject.IsPreQual, out IndentType);
                    Mode.IndentType = IndentType;
                    PayProjectInfo ppi = new PayProjectInfo();
                    ppi.ProjectNumber = GlobalVariableEx.CurrentProject.BidSectionNum;
                    ppi.ProjectName = GlobalVariableEx.CurrentProject.BidSectionName;
                    ppi.OpenDate = GlobalVariableEx.CurrentProject.OpenDate;
                    ppi.BidEndDate = GlobalVariableEx.CurrentProject.SubmitEndDate;
                    bool flag = BridaLin.Interface.Utility.SynchronousHelper.Instace.QueryPlatformFeePayStatus(Mode);
                    if (!flag)
                    {
                        frmPay frmpay = new frmPay(Mode,ppi);
                        frmpay.ShowIcon = false;
                        frmpay.ShowInTaskbar = false;
                        frmpay.StartPosition = FormStartPosition.CenterParent;
                        if (frmpay.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                // SubmitEndDate and OpenDate must be present because both go through
                // DateTime.Parse below. A value that is present but cannot be parsed throws and is
                // logged by the catch.
                if (string.IsNullOrEmpty(GlobalVariableEx.CurrentProject.SubmitEndDate))
                {
                    MessageBoxWin.ShowTip("未获取到文件递交截止时间！", ConfirmButtonType.OKOnly, this.FindForm());
                    return;
                }
                if (GlobalVariableEx.CurrentProject == null) return;
                GlobalVariableEx.CurrentBidsection = TenderSynchronousHelper.GetBidSectionInfo(GlobalVariableEx.CurrentProject);
                // Only bid sections whose IsUseCA equals 1 may be entered; any other value clears
                // CurrentBidsection and stops.
                if (GlobalVariableEx.CurrentBidsection.IsUseCA != 1)
                {
                    MessageBoxWin.ShowTip("此项目不是电子全流程项目，请重新选择！", ConfirmButtonType.OKOnly, this.FindForm());
                    GlobalVariableEx.CurrentBidsection = null;
                    GlobalVariableEx.CurrentBidsection = null;
                    return;
                }
                GlobalVariableEx.SubmitEndDate = DateTime.Parse(GlobalVariableEx.CurrentProject.SubmitEndDate);
                if (string.IsNullOrEmpty(GlobalVariableEx.CurrentProject.OpenDate))
                {
                    MessageBoxWin.ShowTip("当前项目未设置开标时间！", ConfirmButtonType.OKOnly, this.FindForm());
                    GlobalVariableEx.CurrentProject = null;
                    return;
                }
                GlobalVariableEx.bidOpenDate = DateTime.Parse(GlobalVariableEx.CurrentProject.OpenDate);

                // The list row's times overwrite those in the fetched bid section, so both globals
                // carry the same open and deadline strings.
                GlobalVariableEx.CurrentBidsection.bidOpeningTime = GlobalVariableEx.CurrentProject.OpenDate;
                GlobalVariableEx.CurrentBidsection.bidDocReferEndTime = GlobalVariableEx.CurrentProject.SubmitEndDate;

                // TenderName fallback order: the fetched section's value, then
                // _ToolBidSectionDto.TenderName, then the list row's TenderName.
                if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderName))
                {
                    GlobalVariableEx.CurrentBidsection.TenderName = string.IsNullOrEmpty(GlobalVariableEx.CurrentProject._ToolBidSectionDto.TenderName)
                        ? GlobalVariableEx.CurrentProject.TenderName : GlobalVariableEx.CurrentProject._ToolBidSectionDto.TenderName;
                }      //拿不到就用list里的值
                // ProjectInfo.xml under DocumentTemp/bidSectionID is the local unpacked copy
                // written by MigrationFile. When it exists, its TenderGuid, TenderKey and
                // VersionNum are copied onto the fetched bid section. If either global is missing,
                // both are rebuilt from the file instead.
                string tenderfilepath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "ProjectInfo.xml");
                if (File.Exists(tenderfilepath))
                {
                    bidSection = tenderfilepath.LoadFromXml<ToolBidSectionInfoDto>();
                    if (GlobalVariableEx.CurrentBidsection == null || GlobalVariableEx.CurrentProject == null)
                    {
                        GlobalVariableEx.CurrentBidsection = tenderfilepath.LoadFromXml<ToolBidSectionInfoDto>();
                        GlobalVariableEx.CurrentProject = CommonHelperEx.GetTendProjectByBidSection(GlobalVariableEx.CurrentBidsection);
                        GlobalVariableEx.CurrentProject.TendProjectId = GlobalVariableEx.CurrentBidsection.TenderProjectID;
                    }
                    else
                    {
                        if (bidSection != null)
                        {
                            GlobalVariableEx.CurrentBidsection.TenderGuid = bidSection.TenderGuid;
                            GlobalVariableEx.CurrentBidsection.TenderKey = bidSection.TenderKey;
                            GlobalVariableEx.CurrentBidsection.VersionNum = bidSection.VersionNum;
                        }
                    }
                }

                // An upload counts only when a non-reverted bidder file exists. Projects already
                // uploaded, or whose status text lacks '编制', skip all file handling and are
                // entered directly. A changed tender file only raises a warning on this path.
                bool isUploaded = CheckIsUpload();
                //  判断是否已经上传文件,如果已经上传投标文件则直接进入项目
                if (isUploaded|| !GlobalVariableEx.CurrentProject.strBidStatus.Contains("编制"))
                {
                    // A change is detected when the local NewTenderFileChangeId is set and differs
                    // from the server's. A null local id never counts as a change.
                    if (bidSection!=null && bidSection.NewTenderFileChangeId != null && bidSection.NewTenderFileChangeId != GlobalVariableEx.CurrentBidsection.NewTenderFileChangeId)
                        MessageBoxWin.ShowTip("发现招标文件有更新，您需要重新编制投标文件，请撤销已上传投标文件后退出重新进入项目！", ConfirmButtonType.OKOnly);

                    if (AfterChoseProject != null)
                    {
                        AfterChoseProject(this, null);
                    }
                    return;
                }
                // canEnter decides at the end whether AfterChoseProject is raised. Every path that
                // leaves it false, including a cancelled choice, finishes without entering.
                bool canEnter = false;
                //如果出现文件被误删除或者文件不存在的异常情形，导致客户端无法进入项目进行重新下载
                string bidDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                // With no local folder the tender file is always downloaded. Afterwards the
                // ProjectInfo.xml written by the download receives the server's change id and is
                // saved back, so the next visit compares against that id.
                if (!Directory.Exists(bidDir))
                {
                    canEnter = DownLoadTendFile(GlobalVariableEx.CurrentProject);
                    if (!canEnter)
                    {
                        MessageBoxWin.ShowTip("文件下载出错", ConfirmButtonType.OKOnly, this.FindForm());
                        return;
                    }
                    if (bidSection == null)
                    {
                        if (File.Exists(tenderfilepath))
                        {
                            bidSection = tenderfilepath.LoadFromXml<ToolBidSectionInfoDto>();
                        }
                    }
                    if (bidSection!=null)
                    {
                        bidSection.NewTenderFileChangeId = GlobalVariableEx.CurrentBidsection.NewTenderFileChangeId;
                        tenderfilepath.SaveToXML(bidSection);
                    }
                }
                else
                {
                    // The tender file changed since the last download. After a notice, the folder
                    // is wiped and recreated on a frmWaiting worker, then the file is downloaded
                    // and unpacked again. The new change id is stored so the warning does not
                    // repeat.
                    if (bidSection != null && bidSection.NewTenderFileChangeId != null && bidSection.NewTenderFileChangeId != GlobalVariableEx.CurrentBidsection.NewTenderFileChangeId)
                    {
                        MessageBoxWin.ShowTip("发现招标文件有更新，将下载最新招标文件，您需要重新编制投标文件！", ConfirmButtonType.OKOnly);
                        frmWaiting frmw = new frmWaiting(true);
                        frmw.DoAction += (BackgroundWorker bkw) =>
                        {
                            bkw.ReportProgress(0, "正在进入项目,请稍等...");
                            if (Directory.Exists(bidDir))
                            {
                                Directory.Delete(bidDir, true);
                            }
                            Directory.CreateDirectory(bidDir);
                        };
                        frmw.ShowDialog();
                        canEnter = DownLoadTendFile(GlobalVariableEx.CurrentProject);
                        if (!canEnter)
                        {
                            MessageBoxWin.ShowTip("文件下载出错", ConfirmButtonType.OKOnly, this.FindForm());
                            return;
                        }
                        // The freshly unpacked copy, not the stale one read before, gets the new change id.
                        bidSection = tenderfilepath.LoadFromXml<ToolBidSectionInfoDto>() ?? bidSection;
                        bidSection.NewTenderFileChangeId = GlobalVariableEx.CurrentBidsection.NewTenderFileChangeId;
                        tenderfilepath.SaveToXML(bidSection);
                    }
                    else
                    {
                        // Otherwise the user chooses between restoring the previous work and
                        // starting over.
                        ThreeItemMessage im = new ThreeItemMessage();
                        im.Init("是否恢复上次编制的文档？", "重新编制");
                        im.ShowIcon = false;
                        im.ShowInTaskbar = false;
                        DialogResult dr = im.ShowDialog(this.FindForm());
                        Result result = im.result;
                        // Result.First wipes the folder and downloads afresh. Result.Second keeps
                        // the existing folder as it is. Any other result leaves canEnter false, so
                        // the project is not entered.
                        if (result == Result.First)   //确认
                        {
                            frmWaiting frmw = new frmWaiting(true);
                            frmw.DoAction += (BackgroundWorker bkw) =>
                            {
                                bkw.ReportProgress(0, "正在进入项目,请稍等...");
                                if (Directory.Exists(bidDir))
                                {
                                    Directory.Delete(bidDir, true);
                                }
                                Directory.CreateDirectory(bidDir);
                            };
                            frmw.ShowDialog();
                            canEnter = DownLoadTendFile(GlobalVariableEx.CurrentProject);
                            if (!canEnter)
                            {
                                MessageBoxWin.ShowTip("文件下载出错", ConfirmButtonType.OKOnly, this.FindForm());
                                return;
                            }
                            // The reloaded file replaces the stale copy before the change id is
                            // written, as in the other download paths.
                            if (File.Exists(tenderfilepath))
                            {
                                bidSection = tenderfilepath.LoadFromXml<ToolBidSectionInfoDto>();
                            }
                            if (bidSection!=null)
                            {
                                bidSection.NewTenderFileChangeId = GlobalVariableEx.CurrentBidsection.NewTenderFileChangeId;
                                tenderfilepath.SaveToXML(bidSection);
                            }
                        }
                        else if (result == Result.Second)
                        {
                            canEnter = true;
                        }
                        else
                        {
                            canEnter = false;
                        }
                    }
                }
                
                // Both conditions are needed: with no subscriber nothing happens, even when the
                // files are ready.
                if (AfterChoseProject != null && canEnter)
                {
                    AfterChoseProject(this, null);
                }
            }
            catch (Exception ex)
            {
                // Errors from any step end here, including a rethrown CheckIsUpload failure or an
                // unparsable date. They are only logged; no message is shown.
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 检查当前项目是否已经上传了投标文件
        /// </summary>
        /// <returns></returns>
        private bool CheckIsUpload()
        {
            // The query runs on the frmWaiting worker while the dialog blocks this thread. attLst
            // and error are captured locals that carry the outcome back after ShowDialog returns.
            // FileType is BidderPreBid when IsPrePart equals the prebid audit type's numeric
            // string, otherwise BidderBid.
            List<BidderAttachmentRelationVM> attLst = new List<BidderAttachmentRelationVM>();
            Exception error = null;
            frmWaiting _waiting = new frmWaiting(true);
            _waiting.DoAction += (BackgroundWorker bkw) =>
            {
                bkw.ReportProgress(0, "正在查询数据,请稍等...");
                try
                {
                    attLst = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetBidderFileList(new AttachmentDto()
                    {
                        FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == (AuditType.prebid).ToNumericString() ? (int)TendFileType.BidderPreBid : (int)TendFileType.BidderBid,
                        SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                        BidderID = GlobalVariableEx.CurrentUser.Companyid,
                    }).ToList();
                }
                catch (Exception ex)
                {
                    // On failure the waiting form is closed from the worker and the exception is
                    // rethrown below, so a failed query is never read as nothing uploaded.
                    error = ex;
                    _waiting.SafeInvoke(() =>
                    {
                        _waiting.Close();
                        _waiting.Dispose();
                    });
                }
            };
            _waiting.ShowDialog(this.FindForm());
            if (error != null) throw error;
            // Reverted files, with IsRevert other than 0 or null, do not count. Example: files
            // with IsRevert 1 and null give true, a single file with IsRevert 1 gives false, and
            // an empty list gives false.
            if (attLst != null && attLst.Count > 0 && attLst.Where(a => a.IsRevert == 0 || a.IsRevert == null).Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Numbers the row indicator from 1, so handle 0 shows '1' and handle 14 shows '15'. Other
        /// indicator cells keep their text.
        /// </summary>
        private void ucTenderProject_Load(object sender, EventArgs e)
        {
            gridView2.CustomDrawRowIndicator += delegate (object obj, RowIndicatorCustomDrawEventArgs args)
            {
                if (args.Info.IsRowIndicator)
                {
                    args.Info.DisplayText = (args.RowHandle + 1).ToString();
                }
            };
        }

        /// <summary>
        /// Resets the pager to page 1 with 15 rows and binds it. The pager's EventPaging, wired in
        /// the constructor, leads to LoadList. LoadProject does the same.
        /// </summary>
        public void asyncLoadProject()
        {
            if (GlobalVariableEx.CurrentUser == null) return;
            pager1.PageCurrent = 1;
            pager1.PageSize = 15;
            pager1.Bind();
        }

        /// <summary>
        /// Returns the total record count to the pager, or 0 when no user is logged in.
        /// </summary>
        private int pager1_EventPaging(EventPagingArg e)
        {
            if (GlobalVariableEx.CurrentUser != null)
            {
                return LoadList();
            }
            return 0;
        }
        /// <summary>
        /// RecordIndex is 1-based: with 15 rows shown, index 3 focuses row handle 2. Out-of-range
        /// indexes fall back to MoveType. An unknown MoveType still uses RecordIndex - 1, and any
        /// error is logged.
        /// </summary>
        private void pager1_EventChangeRecordIndex(EventRecordIndexArg e)
        {
            try
            {
                if ((e.RecordIndex > 0) && (e.RecordIndex <= gridView2.RowCount))
                {
                    gridView2.FocusedRowHandle = e.RecordIndex - 1;
                }
                else if (!String.IsNullOrEmpty(e.MoveType))
                {
                    if (e.MoveType == "First")
                    {
                        gridView2.MoveFirst();
                    }
                    else if (e.MoveType == "Previous")
                    {
                        gridView2.MovePrev();
                    }
                    else if (e.MoveType == "Next")
                    {
                        gridView2.MoveNext();
                    }
                    else if (e.MoveType == "Last")
                    {
                        gridView2.MoveLast();
                    }
                    else
                    {
                        gridView2.FocusedRowHandle = e.RecordIndex - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }


        /// <summary>
        /// Fills cmbSearch with key/value entries. Key is displayed and the string Value is the
        /// edit value, so '0' selects '全部'. The designer keeps this lookup hidden, and LoadList
        /// takes the query type from the radio buttons.
        /// </summary>
        private void BindCombox()
        {
            ArrayList searchTypes = new ArrayList
                    {
                       new DictionaryEntry("全部","0"),
                       new DictionaryEntry("未开标","1"),
                       new DictionaryEntry("今日开标","2"),
                       new DictionaryEntry("根据当前部门查询","3")
                    };
            cmbSearch.Properties.DataSource = searchTypes;
            cmbSearch.Properties.ShowHeader = false;
            cmbSearch.EditValue = "0";
        }
        #region 绑定数据
        /// <summary>
        /// 加载列表
        /// </summary>
        public int LoadList()
        {
            // Starts from the list kept in gridControl1.Tag; the worker replaces it with the
            // fetched page, which may be null.
            List<TenderViewModel> LstBid = null;
            if (gridControl1.Tag != null)
            {
                LstBid = gridControl1.Tag as List<TenderViewModel>;
            }
            // Query inputs and page numbers are read here on the UI thread and captured, because
            // the fetch runs on frmWaiting's worker thread. A current page of 0 is treated as page
            // 1.
            int queryType = GetQueryType();
            string content = txtSearch.Text.Trim();
            if (pager1.PageCurrent == 0)
                pager1.PageCurrent = 1;

            frmWaiting _waiting = new frmWaiting(false);
            int totalNum = 0;
            int pageIndex = pager1.PageCurrent;
            int pageSize = pager1.PageSize;
            _waiting.DoAction += (BackgroundWorker bgw) =>
            {
                //加载招标项目信息
                bgw.ReportProgress(1, "正在获取当前时间...");
                // currentDate is refreshed once per load. The countdown drawn in colOpenDate uses
                // this value, so it shows the time left as of the last load, not a live clock.
                SetCurrentDate();
                bgw.ReportProgress(1, "正在查询数据...");
                LstBid = TenderSynchronousHelper.GetApplyTendProjectList(
                GlobalVariableEx.CurrentUser.Companyid, queryType.ToString(), content, pageSize, pageIndex, ref totalNum, "");
                if (LstBid != null)
                {
                    LstBid.ForEach(a =>
                    {
                        if (!string.IsNullOrEmpty(a.OpenDate))
                        {
                            DateTime openDt = DateTime.Parse(a.OpenDate);
                            var dtCurrent = CommonHelperEx.GetCurrentTime();
                            // IsOpenOver is 1 when the current time is past the open time, else 0.
                            // Rows without OpenDate keep their value. Example: open at 09:00 and
                            // now 09:30 gives 1.
                            a.IsOpenOver = dtCurrent > openDt ? 1 : 0;
                        }
                        //增加显示秒
                        if (!string.IsNullOrEmpty(a.SubmitEndDate))
                        {
                            DateTime sdt = DateTime.Parse(a.SubmitEndDate);
                            // Normalizes the deadline to yyyy-MM-dd HH:mm:ss so it shows seconds
                            // and sorts as text in time order.
                            a.SubmitEndDate = sdt.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    });
                    if (LstBid != null)
                    {
                        // The second OrderByDescending re-sorts the whole list by SubmitEndDate.
                        // LINQ sorting is stable, so rows with equal deadlines keep the OpenDate
                        // descending order. Both keys are compared as strings.
                        LstBid = LstBid.OrderByDescending(l => l.OpenDate).OrderByDescending(s => s.SubmitEndDate).ToList();
                    }
                }
            };
            _waiting.ShowInTaskbar = false;
            _waiting.Owner = this.FindForm();
            // A result of No returns 0 and leaves the grid, Tag and pager as they were.
            if (_waiting.ShowDialog(this) == DialogResult.No) return 0;

            // The same list goes to the grid, to Tag for the next call and to the pager's binding
            // source. RecordCount takes the server total from GetApplyTendProjectList, not this
            // page's length.
            gridControl1.DataSource = LstBid;
            gridControl1.Tag = LstBid;
            pager1.bindingSource.DataSource = LstBid;
            pager1.bindingNavigator.BindingSource = pager1.bindingSource;
            pager1.RecordCount = totalNum;

            colProjectNum.BestFit();
            colBidSectionNum.BestFit();
            colOpenDate.BestFit();
            gridColumn1.BestFit();
            bgcSelect.BestFit();
            return totalNum;
        }

        /// <summary>
        /// Maps an exported bid section to a row model. Project name and number fill both the
        /// Project* and TendProject* fields, and TenderName fills both TenderName and Tender.
        /// Agency, ProjectManager and IsDivideNumber are left empty. AuditType gets its description
        /// only when the source has a value; ProjectType is always converted.
        /// </summary>
        private TenderViewModel ToTenderViewModel(BidSectionExport s)
        {
            TenderViewModel vm = new TenderViewModel();
            vm.BidSectionID = s.BidSectionID;
            vm.BidSectionNum = s.BidSectionNum;
            vm.BidSectionName = s.BidSectionName;
            vm.OpenDate = s.OpenDate.ToString();
            vm.ProjectName = s.ProjectName;
            vm.ProjectNumber = s.ProjectNumber;
            vm.TendProjectId = s.ProjectID.ToString();
            vm.TendProjectName = s.ProjectName;
            vm.TendProjectNo = s.ProjectNumber;
            vm.TenderName = s.TenderName;
            vm.Tender = s.TenderName;
            vm.Agency = "";
            vm.ProjectManager = "";
            vm.OpenAddress = s.OpenAddress;
            vm.DepositAmount = s.DepositAmount.ToString();
            vm.BidRange = s.BidRange;
            vm.EvalDate = s.EvalDate.ToString();
            vm.EvalAddress = s.EvalAddress;
            if (s.AuditType != null)
            {
                vm.AuditType = BindComboxEnumType<AuditType>.GetDescriptionByValue(s.AuditType.Value);
            }

            vm.IsDivideNumber = "";
            vm.ProjectType = BindComboxEnumType<ProjectType>.GetDescriptionByValue(s.ProjectType);
            return vm;
        }
        #endregion

        /// <summary>
        /// 下载模板文件
        /// </summary>
        /// <param name="tenderProject"></param>
        /// <returns></returns>
        bool DownLoadTendFile(TenderViewModel tenderProject)
        {
            // Works in three stages, each behind a modal dialog. It lists the tender attachments
            // on a worker, downloads the first one with FrmDownload, then unpacks it on another
            // worker. It returns false when no attachment is found, when the download does not
            // report completion, or on any exception. Otherwise it returns DecompressFile's
            // result.
            try
            {

                //1. 查询模板文件
                bool res = false;
                string msg = string.Empty;
                List<AttachmentVM> lsAtt = null;
                frmWaiting frmWait = new frmWaiting(true);
                frmWait.DoAction += (BackgroundWorker bw) =>
                {
                    bw.ReportProgress(1, "正在获取招标文件...");
                    AttachDto dto = new AttachDto();
                    dto.TenderProjectID = tenderProject.TendProjectId;
                    dto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                    dto.AttFileType = (int)AttFileType.TendFile;
                    // Prequalification sections (IsPrePart '1') fetch the qualification tender
                    // file type instead of the regular tender file.
                    if (tenderProject._ToolBidSectionDto.IsPrePart != null && tenderProject._ToolBidSectionDto.IsPrePart == "1")
                    {
                        dto.AttFileType = (int)AttFileType.QualificationTenFile;
                    }
                    lsAtt = ContractMrg.CreateProxy<INoEvalBLL>().GetTemplateAttachmentList(dto);
                    if (lsAtt == null || lsAtt.Count <= 0)
                    {
                        msg = "缺少招标文件";
                    }
                };
                frmWait.ShowDialog(this);

                if (!string.IsNullOrEmpty(msg))
                {
                    ShowErrorMsg(this, msg);
                    return false;
                }
                if (lsAtt == null || !(lsAtt.Count > 0))
                {
                    return false;
                }
                string dir = Path.Combine(GlobalVariableEx.DownLoadFilePath, tenderProject.BidSectionID);
                if(!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                //加密附件路径
                string encryptPath = Path.Combine(GlobalVariableEx.DownLoadFilePath, tenderProject.BidSectionID, lsAtt[0].AttViewName);
                if (lsAtt != null && lsAtt.Count > 0)
                {
                    ////下载文件
                    string downloadUrl = string.Empty;
                    ISystemConfigBLL systemBll = ContractMrg.CreateProxy<ISystemConfigBLL>();
                    SystemConfigVM vm = systemBll.GetVMByName("FTP_AliYun");
                    downloadUrl = vm.Parameter;
                    // The download lands under a new GUID name with a .tzc extension, then is
                    // copied over the attachment's view name in the same folder. res is set only
                    // by the DownloadOver event, so closing the download dialog early counts as
                    // failure.
                    string downLocalPath = Path.Combine(dir, Guid.NewGuid().ToString() + ".tzc");
                    FrmDownload frmdownload = new FrmDownload(downloadUrl, "招标文件", lsAtt[0].TendProjectid, lsAtt[0].AttPath, downLocalPath);
                    frmdownload.DownloadOver += (object sender, string fileName, string url, ref object responseData) =>
                    {
                        res = true;
                    };
                    frmdownload.StartPosition = FormStartPosition.CenterScreen;
                    frmdownload.ShowDialog(this.FindForm());
                    if (res)
                    {
                        TendFilePath = encryptPath;
                        File.Copy(downLocalPath, encryptPath, true);
                    }
                    else return false;
                    // If deleting the temporary download fails, processes listed under the Word
                    // and WPS names whose window title contains the GUID file name are killed. The
                    // delete is then retried; a second failure throws and returns false through
                    // the outer catch.
                    if (File.Exists(downLocalPath))
                    {
                        try
                        {
                            File.Delete(downLocalPath);
                        }
                        catch
                        {
                            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("WINWORD");
                            for (int i = 0; i < processes.Length; i++)
                            {
                                if (processes[i].MainWindowTitle.Contains(Path.GetFileNameWithoutExtension(downLocalPath))) processes[i].Kill();
                            }
                            processes = System.Diagnostics.Process.GetProcessesByName("wps.exe");
                            for (int i = 0; i < processes.Length; i++)
                            {
                                if (processes[i].MainWindowTitle.Contains(Path.GetFileNameWithoutExtension(downLocalPath))) processes[i].Kill();
                            }
                            File.Delete(downLocalPath);
                        }
                    }
                }
                //解压文件
                string errorMsg = "";
                frmWait = new frmWaiting(true);
                frmWait.DoAction += (BackgroundWorker bw) =>
                {
                    bw.ReportProgress(1, "正在解压文件");
                    // res is reused here, so the method's result now reflects unpacking rather
                    // than the download.
                    res = DecompressFile(TendFilePath, ref errorMsg);
                };
                frmWait.ShowDialog(this);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    ShowErrorMsg(this, errorMsg);
                }
                return res;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }


        /// <summary>
        /// Shows the tip inside control.SafeInvoke, with this control's form as owner.
        /// </summary>
        private void ShowErrorMsg(System.Windows.Forms.Control control, string msg)
        {
            control.SafeInvoke(() =>
            {
                MessageBoxWin.ShowTip(msg, ConfirmButtonType.OKOnly, this.FindForm());
            });
        }
        /// <summary>
        /// 获取查询类型
        /// </summary>
        /// <returns></returns>
        private int GetQueryType()
        {
            // The checked radio decides the type in the order today, opened, not opened. With none
            // checked the result is IsDepartment, so the initial All is always replaced.
            int queryType = (int)EntryType.All;
            if (rdnTodayOpen.Checked)
            {
                queryType = (int)EntryType.TodayOpen;
            }
            else if (rdnOpened.Checked)
            {
                queryType = (int)EntryType.Opened;
            }
            else if (rdnNotOpen.Checked)
            {
                queryType = (int)EntryType.NotOpen;
            }
            else
            {
                queryType = (int)EntryType.IsDepartment;
            }
            return queryType;
        }

        public void LoadProject()
        {
            if (GlobalVariableEx.CurrentUser == null) return;
            pager1.PageCurrent = 1;
            pager1.PageSize = 15;
            pager1.Bind();
        }

        /// <summary>
        /// Builds a second link editor that is shown only under the mouse. It has the same captions
        /// as the designer's btnChoseProject but orange text (255, 104, 3), and the same click
        /// handler, so clicking a hovered link still enters the project.
        /// </summary>
        private void InitHoverHyperLinkEdit()
        {
            hoverLinkEdit = new RepositoryItemMyHyperLinkEdit(); // HyperLink edit
            hoverLinkEdit.Appearance.Options.UseTextOptions = true;
            hoverLinkEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; // Text alignment
            hoverLinkEdit.AutoHeight = false;
            hoverLinkEdit.Caption = "进入项目";
            hoverLinkEdit.Name = "btnChoseProject"; // editor
            hoverLinkEdit.NullText = "进入项目"; // text of the link edit
            hoverLinkEdit.LinkColor = Color.FromArgb(255, 104, 3); // editor color
            hoverLinkEdit.Click += btnChoseProject_Click; // editor event handler
        }
        /// <summary>
        /// A year of 2000 or earlier is taken as an unset clock: GetNetTime is called and the time
        /// read again. Both branches end with a fresh GetCurrentTime read.
        /// </summary>
        private void SetCurrentDate()
        {
            currentDate = CommonHelperEx.GetCurrentTime();
            if (currentDate.Year <= 2000)
            {
                CommonHelperEx.GetNetTime();
                currentDate = CommonHelperEx.GetCurrentTime();
            }
            else
            {
                currentDate = CommonHelperEx.GetCurrentTime();
            }
        }
        private RepositoryItemMyHyperLinkEdit hoverLinkEdit = null; // gridControl
        /// <summary>
        /// currColumn and currRowHandle record the cell last under the mouse; null and -1 mean no
        /// cell yet.
        /// </summary>
        private GridColumn currColumn = null; // current column
        private int currRowHandle = -1;
        /// <summary>
        /// Written only by SetCurrentDate during LoadList and read by the countdown drawing.
        /// </summary>
        private DateTime currentDate = DateTime.MinValue;

        /// <summary>
        /// Unpacks the archive into GlobalVariable.Temp, which is deleted and recreated first so
        /// each call starts empty. The project folder is Temp's first subdirectory, or Temp itself
        /// when there is none. Its ProjectInfo.xml supplies the bid section, merged as in
        /// btnChoseProject_Click. Fails with a message when the zip cannot be read, no section is
        /// found, a CA-using agency's file lacks TenderKey, or the folder holds no files. Otherwise
        /// MigrationFile copies the folder.
        /// </summary>
        public bool DecompressFile(string fileSource, ref string errormsg)
        {
            bool rs = false;
            try
            {
                bool result = false;
                if (Directory.Exists(GlobalVariable.Temp))
                    IOHelper.DeleteDirectory(GlobalVariable.Temp);
                Directory.CreateDirectory(GlobalVariable.Temp);

                result = FileHelp.ReadZipFile(fileSource, GlobalVariable.Temp);
                if (!result)
                {
                    errormsg = "解压文件异常！";
                    return false;
                }
                string[] dirs = Directory.GetDirectories(GlobalVariable.Temp);
                string filePath = GlobalVariable.Temp;
                if (dirs.Length > 0) filePath = dirs[0];
                // This local bidSection is separate from the field. It only supplies TenderGuid,
                // TenderKey and VersionNum when both globals already exist.
                ToolBidSectionInfoDto bidSection = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(Path.Combine(filePath, "ProjectInfo.xml"));
                if (GlobalVariableEx.CurrentBidsection == null || GlobalVariableEx.CurrentProject == null)
                {
                    GlobalVariableEx.CurrentBidsection = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(Path.Combine(filePath, "ProjectInfo.xml"));

                    GlobalVariableEx.CurrentProject = CommonHelperEx.GetTendProjectByBidSection(GlobalVariableEx.CurrentBidsection);

                    GlobalVariableEx.CurrentProject.TendProjectId = GlobalVariableEx.CurrentBidsection.TenderProjectID;
                }
                else
                {
                    if (bidSection != null)
                    {
                        GlobalVariableEx.CurrentBidsection.TenderGuid = bidSection.TenderGuid;
                        GlobalVariableEx.CurrentBidsection.TenderKey = bidSection.TenderKey;
                        GlobalVariableEx.CurrentBidsection.VersionNum = bidSection.VersionNum;
                    }
                }
                if (GlobalVariableEx.CurrentBidsection == null)
                {
                    errormsg = "招标文件中不包含项目信息！";
                    rs = false;
                    return rs;
                }
                if (CommonHelperEx.getIsUseCAByAgencyID() && string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderKey))
                {
                    errormsg = "招标文件缺失项目负责人CA密文！";
                    rs = false;
                    return rs;
                }
                dirs = Directory.GetDirectories(GlobalVariable.Temp);
                if (dirs.Length > 0) filePath = dirs[0];
                string[] files = Directory.GetFiles(filePath);
                if (files.Length == 0)
                {
                    // The message depends on whether the section is a prequalification one.
                    errormsg = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "该资格预审文件不符合要求！" : "该投标文件不符合要求！";
                    rs = false;
                    return rs;
                }
                string fatherDir = Path.Combine(filePath);
                MigrationFile(fatherDir);
                rs = true;
            }
            catch (Exception ex)
            {
                rs = false;
                LogHelper.WriteException(ex);
            }
            return rs;
        }

        /// <summary>
        /// 迁移生成的文件
        /// </summary>
        /// <param name="DocTempDir">文件临时路径</param>
        /// <param name="IsSplitChapter">是否生成章节文件</param>
        public bool MigrationFile(string DocTempDir, bool IsSplitChapter = true)
        {
            // The target DocumentTemp/bidSectionID folder is deleted and recreated, so the copy
            // replaces earlier work entirely.
            string docPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            if (Directory.Exists(docPath)) Directory.Delete(docPath, true);
            Directory.CreateDirectory(docPath);//如果下载文件夹不存在创建
            //复制doc文档到下载目录
            string[] wordFiles = Directory.GetFiles(DocTempDir, "*.doc*");
            for (int i = 0; i < wordFiles.Length; i++)
            {
                //先删除要新生成文档中的相同的文档名
                IOHelper.DeleteFile(Path.Combine(docPath, Path.GetFileName(wordFiles[i])));
                IOHelper.CopyFileTo(wordFiles[i], Path.Combine(docPath, Path.GetFileName(wordFiles[i])));
            }

            //复制pdf文档到下载目录
            string[] pdfFiles = Directory.GetFiles(DocTempDir, "*.pdf*");
            for (int i = 0; i < pdfFiles.Length; i++)
            {
                if(Path.GetFileName(pdfFiles[i])== "Temp_000.pdf")
                {
                    IOHelper.DeleteFile(Path.Combine(docPath, Path.GetFileName(pdfFiles[i])));
                    IOHelper.CopyFileTo(pdfFiles[i], Path.Combine(docPath, Path.GetFileName(pdfFiles[i])));
                }
                else
                {
                    IOHelper.DeleteFile(Path.Combine(docPath, Path.GetFileName(pdfFiles[i])));
                    IOHelper.CopyFileTo(pdfFiles[i], Path.Combine(docPath, Path.GetFileName(pdfFiles[i])));
                }
               
            }

            //复制ProjectInfo.xml文件到下载目录
            string[] xmlFiles = Directory.GetFiles(DocTempDir, "*.xml");
            foreach (var xmlFile in xmlFiles)
            {
                IOHelper.DeleteFile(Path.Combine(docPath, Path.GetFileName(xmlFile)));
                IOHelper.CopyFileTo(xmlFile, Path.Combine(docPath, Path.GetFileName(xmlFile)));
            }

            //获得扩展文件
            List<string> docFiles = new List<string>();
            if (Directory.Exists(DocTempDir))
            {
                DirectoryInfo theFolder = new DirectoryInfo(DocTempDir);
                // Each subfolder except '000000' is copied with its files and one further level of
                // subfolders; anything nested deeper is not copied. Example: DocTempDir/01/a.doc
                // arrives as docPath/01/a.doc, and DocTempDir/01/x/b.doc as docPath/01/x/b.doc.
                foreach (DirectoryInfo folder in theFolder.GetDirectories())
                {
                    if (Path.GetFileName(folder.FullName) == "000000")
                    {
                        continue;
                    }
                    string BidderTempChapterPath = Path.Combine(docPath, Path.GetFileName(folder.FullName));
                    if (!Directory.Exists(BidderTempChapterPath))
                    {
                        Directory.CreateDirectory(BidderTempChapterPath);
                    }
                    //遍历章节文件夹下的所有文件
                    foreach (FileInfo file in folder.GetFiles())
                    {
                        IOHelper.CopyFileTo(file.FullName, Path.Combine(BidderTempChapterPath, Path.GetFileName(file.FullName)));
                    }
                    //遍历章节文件夹下的所有文件夹
                    foreach (DirectoryInfo subFolder in folder.GetDirectories())
                    {
                        string extChapterPath = Path.Combine(docPath, Path.GetFileName(folder.FullName), Path.GetFileName(subFolder.FullName));
                        if (!Directory.Exists(extChapterPath))
                        {
                            Directory.CreateDirectory(extChapterPath);
                        }
                        //遍历章节扩展文件
                        foreach (FileInfo file in subFolder.GetFiles())
                        {
                            string filetargetPath = Path.Combine(extChapterPath, Path.GetFileName(file.FullName));
                            IOHelper.CopyFileTo(file.FullName, filetargetPath);
                            if (Path.GetExtension(filetargetPath).Contains(".doc")) docFiles.Add(filetargetPath);
                        }
                    }
                }
            }
            // Returns true whenever it completes; a failure can only surface as an exception,
            // which DecompressFile catches.
            return true;
        }

        /// <summary>
        /// Only the IsOpenOver (select) column is affected. Until the mouse has hovered a cell, the
        /// column keeps its designer editor. After that, the hovered cell gets hoverLinkEdit and
        /// every other cell gets btnChoseProject.
        /// </summary>
        private void gridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName != "IsOpenOver") return;
            if (currColumn == null || currRowHandle == -1) return;
            GridView gridView = sender as GridView;

            if (e.Column == currColumn && e.RowHandle == currRowHandle)
                e.RepositoryItem = hoverLinkEdit;
            else
                e.RepositoryItem = btnChoseProject; // to keep the usual link edit appearance
        }

        /// <summary>
        /// Over a row cell, the new cell and the previously hovered one are both redrawn, so
        /// CustomRowCellEdit can move the hover editor. The tracked cell changes only on row cells,
        /// so leaving the grid keeps the last hover.
        /// </summary>
        void gridView2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo(e.Location);
            if (hitInfo.HitTest == GridHitTest.RowCell)
            { // check whether the mouse cursor is positioned over a row cell
                view.RefreshRowCell(hitInfo.RowHandle, hitInfo.Column); // update the row cell
                view.RefreshRowCell(currRowHandle, currColumn); // clear the clean up the row cell
                currRowHandle = hitInfo.RowHandle;
                currColumn = hitInfo.Column;
            }
        }

        private void gridView2_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            // The focused row's select cell is drawn in blue (46, 131, 255), the designer's link
            // color for btnChoseProject.
            if (e.Column == bgcSelect && e.RowHandle == view.FocusedRowHandle)
            {
                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = Color.FromArgb(46, 131, 255);
            }
        }


        /// <summary>
        /// Replaces colOpenDate's drawing with the deadline text on top and a countdown to it
        /// below. Values that do not parse as dates keep the default drawing.
        /// </summary>
        void gridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colOpenDate)
            {
                string val = gridView2.GetRowCellValue(e.RowHandle, e.Column) as string;
                DateTime deadline = DateTime.MinValue;
                DateTime.TryParse(val, out deadline);
                if (deadline == DateTime.MinValue)//如果不为是datetime值  退出处理
                {
                    return;
                }
                // remaining is measured from currentDate. Example: a deadline 2 days 3 h 4 min 5 s
                // after it formats as '还剩2天03时04分05秒'; zero or negative gives '已截止'.
                var remaining = deadline - currentDate;
                string countdown = "已截止";
                if (remaining.TotalSeconds > 0)//未截止
                {
                    countdown = "还剩" + remaining.ToString(@"d\天hh\时mm\分ss\秒");
                }
                Rectangle dateBounds = e.Bounds;
                // A throwaway Label in the 13-pixel YaHei font supplies the height of the date
                // line. The countdown rectangle starts 8 pixels below the cell's top.
                Label lbl = new Label() { Font = new System.Drawing.Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134) };
                lbl.Text = countdown;
                dateBounds.Height = lbl.Height;
                lbl.Font.Dispose();
                lbl.Dispose();

                Rectangle countdownBounds = e.Bounds;
                countdownBounds.Location = new Point(e.Bounds.X, dateBounds.Y + 8);

                e.Appearance.DrawString(e.Cache, val, dateBounds, Brushes.Black);
                // Expired deadlines are drawn in grey, open ones in orange.
                if (countdown == "已截止")
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(148, 147, 152)))
                    {
                        e.Appearance.DrawString(e.Cache, countdown, countdownBounds, brush);
                    }

                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(254, 102, 58)))
                    {
                        e.Appearance.DrawString(e.Cache, countdown, countdownBounds, brush);
                    }

                }

                // Handled stops the grid from drawing the cell text again over this.
                e.Handled = true;
            }
        }
    }
}

/*
 * Runs the bidder's main workspace for one bid section. It has a top bar with a greeting, a clock
 * and a progress bar of workflow steps, a strip of step-specific action buttons, and a content
 * panel that holds one step control at a time. The steps run through file editing,
 * evaluation-method indexing, e-signing, upload, remote bid opening and results. The step list is
 * shared through GlobalVariableEx.lstSystemNode: the constructor builds a default list, Load may
 * replace it from SysNodes.xml, and completed steps are written back to that file. Progress-node
 * clicks and strip buttons drive the moves, while two timers refresh the countdown and poll for
 * tender-file changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using System.IO;
using VELTATEC.Model.Synchronous;
using System.Threading.Tasks;
using CSharp.Common;
using System.Collections;
using System.Collections.Concurrent;
using BridaLin.BidMaker.UI.Ctls;
using BridaLin.BidMaker.UI.NewStyleBidTool;
namespace BridaLin.BidMaker.UI.UserControls
{
    using Control = System.Windows.Forms.Control;

    public partial class ucMain : UserControl
    {
        /// <summary>
        /// Raised by btnToHomepage_Click, which timer2_Tick also calls when the tender file
        /// changes. When nobody has subscribed, that click handler does nothing at all, including
        /// not closing an open PDF editor.
        /// </summary>
        public event Action<object, EventArgs> GoHomePage;

        /// <summary>
        /// Both places that dispose this timer, the VisibleChanged handler and
        /// UpdateNodeStateByDateTime, check it for null first.
        /// </summary>
        private System.Threading.Timer NodeTimer;
        private int stage = 0;
        /// <summary>
        /// The progress bar placed inside panelNodes. Load creates it and ucUpload_revertSuccess
        /// creates it again. Background code reaches it through SafeInvoke to select the current
        /// step.
        /// </summary>
        private ucNodePage nodePage = null;

        #region 定义系统节点
        /// <summary>
        /// The step the user last moved to. It starts as null and is set by progress-node clicks
        /// and by several strip-button transitions. btnSpecialService_Click hands it to the
        /// special-service dialog.
        /// </summary>
        SystemNodeVM CurrentNodeVM = null;
        #endregion

        /// <summary>
        /// Order matters here: the designer controls must exist before the timers and the
        /// prequalification relabelling touch them. InitSysNode then fills lstSystemNode before
        /// Load runs, so Load has a step list even when no SysNodes.xml is found.
        /// </summary>
        public ucMain()
        {
            InitializeComponent();

            // Each tick recomputes the countdown from the current time instead of decrementing a
            // counter, so a skipped or late tick does not make the displayed time drift.
            timer1.Tick += timer1_Tick;//用于计算倒计时剩余秒数
            timer1.Interval = 1000;
            timer1.Start();

            timer2.Tick += timer2_Tick;//用于招标文件变化的判断
            // 300 * 1000 ms is a five-minute polling interval for the tender-file change check;
            // timer2_Tick stops this timer once it has sent the user back home.
            timer2.Interval = 300 * 1000;
            timer2.Start();

            // Sections whose IsPrePart is "1" get prequalification wording: the three file buttons
            // lose their icons and take longer labels. Import and export each grow by 50 px. The
            // export button also moves right by 40 px. With the designer values, import then spans
            // 157..332, and export, shifted from 314 to 354, no longer starts inside it.
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                btnImportBidFile.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel, 134);
                btnExportBidFile.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel, 134);
                btnCheckTenderFile.Font = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel, 134);

                btnImportBidFile.Image = null;
                btnImportBidFile.Text = "导入资格预审申请文件";
                btnImportBidFile.Width += 50;
                btnImportBidFile.Location = new Point(btnImportBidFile.Location.X, btnImportBidFile.Location.Y);
                btnExportBidFile.Image = null;
                btnExportBidFile.Width += 50;
                btnExportBidFile.Text = "导出资格预审申请文件";
                btnExportBidFile.Location = new Point(btnExportBidFile.Location.X + 40, btnExportBidFile.Location.Y);

                btnCheckTenderFile.Image = null;
                btnCheckTenderFile.Text = "查看资格预审文件";
            }

            // Builds the default workflow steps into GlobalVariableEx.lstSystemNode; Load may
            // later replace them with the saved list.
            InitSysNode();

            //获取会员级别是否展示专人服务
            Task.Factory.StartNew(() =>
            {
                // This block runs on a thread-pool task so the server lookup does not hold up
                // construction. Nothing awaits the task, so exceptions must be caught and logged
                // here or they would go unobserved.
                try
                {
                    IGetMemberLevelBLL memberBll = ContractMrg.CreateProxy<IGetMemberLevelBLL>();
                    // Looks up the membership level by the logged-in user's company id. IsShowVip
                    // 0 hides the special-service button and any other value shows it.
                    MsMemberLevelDto levelDto = memberBll.GetMemberLevelByCompanyId(GlobalVariableEx.CurrentUser.Companyid);
                    if (levelDto.IsShowVip == 0)
                    {
                        // The task is off the UI thread, so the Visible change is marshalled
                        // through SafeInvoke.
                        this.SafeInvoke(() => btnSpecialService.Visible = false);
                    }
                    else
                    {
                        this.SafeInvoke(() => btnSpecialService.Visible = true);
                    }
                }
                catch(Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            });
        }

        #region Label设置

        /// <summary>
        /// 设置倒计时显示文本
        /// </summary>
        /// <param name="control"></param>
        /// <param name="str"></param>
        private void SetlblTimeText(Control control,string str)
        {
            // Callers pass this control as the marshalling target, so a call from any thread
            // updates the label on the UI thread; errors inside are logged rather than thrown back
            // to the timer.
            control.SafeInvoke(() => 
            {
                try
                {
                    lblCurrentTime.Text = str;
                    toolTip1.SetToolTip(lblCurrentTime, str);
                    // lblCurrentTime is AutoSize, so its width follows the text. The panel is
                    // sized to clock image + label + 50 px; for example 28 + 300 + 50 = 378, which
                    // keeps a long countdown sentence from being clipped. The width is only
                    // assigned when it differs, which avoids a relayout on every one-second tick.
                    int panelWidth = imageClock.Width + lblCurrentTime.Width + 50;
                    if (panelCountDown.Width != panelWidth)
                    {
                        panelCountDown.Width = panelWidth;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            });
        }
        #endregion

        #region 页面显示变化执行事件
        private void ucMain_VisibleChanged(object sender, EventArgs e)
        {
            // Only hiding the control has an effect here; showing it again does not recreate the
            // timer.
            if (!Visible && NodeTimer != null)
            {
                NodeTimer.Dispose();
            }
        }
        #endregion

        #region 查看招标文件/导入/导出按钮事件
        private void btnCheckTenderFile_Click(object sender, EventArgs e)
        {
            CheckTendFile();
        }

        private void btnImportBidFile_Click(object sender, EventArgs e)
        {
            ImportBidFile();
        }
        #endregion

        #region 文件编辑操作按钮事件
        /// <summary>
        /// This handler and the three that follow share one pattern. Each obtains a ucNewPdfEditEx
        /// for panelContent from CommonHelperEx.getInstance, docked to fill, and forwards a single
        /// command to it.
        /// </summary>
        private void btnEditFile_Click(object sender, EventArgs e)
        {
            ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
            ucNewPdfEdit.EditFile();
        }
       

        private void btnImportFile_Click(object sender, EventArgs e)
        {
            ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
            ucNewPdfEdit.ImportFile();
        }

        private void btnExportFile_Click(object sender, EventArgs e)
        {
            ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
            ucNewPdfEdit.ExportFile();
        }

        private void btnSaveFileTolocal_Click(object sender, EventArgs e)
        {
            ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
            ucNewPdfEdit.SaveToLocaMachine();
        }

        /// <summary>
        /// Before GoHomePage is raised, a PDF editor that is the first child of panelContent has
        /// its PDF closed, is disposed, and the panel is emptied, so the document file is released
        /// before leaving. Any other kind of content control is left in place.
        /// </summary>
        private void btnToHomepage_Click(object sender, EventArgs e)
        {
            if (GoHomePage != null)
            {
                if (panelContent.Controls.Count >= 1 && panelContent.Controls[0] is ucNewPdfEditEx)
                {
                    ucNewPdfEditEx ucNewPdfEdit = panelContent.Controls[0] as ucNewPdfEditEx;
                    ucNewPdfEdit.ClosePDF();
                    ucNewPdfEdit.Dispose();
                    panelContent.Controls.Clear();
                }
                // The event is raised with this control as sender and null arguments.
                GoHomePage(this, null);
            }

        }
        #endregion

        #region 文件预览操作按钮事件

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing is forwarded to the ucNewPdfView that getInstance returns for panelContent.
            ucNewPdfView ucNewPdfView = CommonHelperEx.getInstance<ucNewPdfView, Panel>(this.panelContent, DockStyle.Fill, true);
            ucNewPdfView.PrintFile();
        }

        private void btnCreatePDFFile_Click(object sender, EventArgs e)
        {
            // Does nothing unless the first control in panelContent is already a
            // ucNewSignBidFileEx, so Create acts on the sign page the user is looking at.
            if (panelContent.Controls.Count < 1 || !(panelContent.Controls[0] is ucNewSignBidFileEx))
            {
                return;
            }

            ucNewSignBidFileEx ucNewSignBidFile = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(this.panelContent, DockStyle.Fill, true);
            ucNewSignBidFile.Create();
        }

        #endregion

        private void btnGoToSealFile_Click(object sender, EventArgs e)
        {
            // Sections whose VersionNum is "1.0" must pass the editor's opening-list check first;
            // a failed check leaves the user on the current page.
            if (GlobalVariableEx.CurrentBidsection.VersionNum != null && GlobalVariableEx.CurrentBidsection.VersionNum == "1.0")
            {
                ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
                bool passed = ucNewPdfEdit.CheckOpenListResult();
                if (!passed) return;
            }

            // Completing the level-1 edit step persists the state and redraws the progress bar
            // before the sign page replaces the content.
            SystemNodeVM editNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)EvalNodeType.Node_BidFile).FirstOrDefault();
            if (editNodeVM != null)
            {
                FinishSysNode(editNodeVM);
            }
            panelContent.Controls.Clear();
            panelCheck.Visible = true;
            ucNewSignBidFileEx uc = new ucNewSignBidFileEx();
            // Removing the handler before adding it keeps a single subscription even if the same
            // instance is wired twice; the same pattern recurs wherever this control attaches
            // handlers.
            uc.subPageChanged -= uc_subPageChanged;
            uc.subPageChanged += uc_subPageChanged;
            uc.Dock = DockStyle.Fill;
            panelContent.Controls.Add(uc);
        }

        private void btnGoPreviewFile_Click(object sender, EventArgs e)
        {
            //检测文件生成是否存在
            string strLastBidFileBackupRootPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            SystemNodeVM systemNodeVM = null;
            // Single-stage sections (IsSecondBid not 1) need BidFilesCreate/BasicBid/投标文件.pdf
            // under this section's temp folder. If it is missing, a tip asks the user to generate
            // the file first, worded for prequalification when IsPrePart is "1".
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string fileSource = Path.Combine(strLastBidFileBackupRootPath, "BasicBid", "投标文件.pdf");
                if (!File.Exists(fileSource))
                {
                    string msg = (GlobalVariableEx.CurrentBidsection.IsPrePart == "1") ? "资格预审申请文件" : "投标文件";//资格预审或投标文件
                    MessageBoxWin.ShowTip("请先生成" + msg + "，然后在进行预览！", ConfirmButtonType.OK);
                    return;
                }

                systemNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
            }
            else
            {
                // For two-stage sections, if the sign page is already showing, the button moves it
                // on to sealing the business bid and stops there without changing steps.
                if (panelContent.Controls != null && panelContent.Controls.Count > 0 && panelContent.Controls[0] is ucNewSignBidFileEx)
                {
                    ucNewSignBidFileEx ucsignFile = panelContent.Controls[0] as ucNewSignBidFileEx;
                    ucsignFile.GotoSealBusinessBid();
                    return;
                }
                else
                {
                    string techPath = Path.Combine(strLastBidFileBackupRootPath, "TechBid", "投标文件（技术标）.pdf");
                    string busPath = Path.Combine(strLastBidFileBackupRootPath, "BusBid", "投标文件（商务标）.pdf");
                    // Otherwise both the technical and the business PDFs must exist before
                    // previewing is allowed.
                    if (!File.Exists(techPath) || !File.Exists(busPath))
                    {
                        MessageBoxWin.ShowTip("请先生成投标文件，然后在进行预览！", ConfirmButtonType.OK);
                        return;
                    }

                    systemNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                    // Picks the last child of the level-1 sign step by SortNum. In the two-stage
                    // list from InitSysNode that is the business-bid signing node, SortNum 2,
                    // after the technical one with SortNum 1.
                    systemNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == systemNodeVM.ID).OrderBy(a => a.SortNum).LastOrDefault();
                }
            }
            FinishSysNode(systemNodeVM);

            // ReleaseResource looks the index and sign pages up inside panelContent, so it must
            // run before Clear or those pages could no longer be found to close their PDFs.
            ReleaseResource();
            panelContent.Controls.Clear();
            panelCheck.Visible = true;
            CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(this.panelContent, DockStyle.Fill, true);
        }


        /// <summary>
        /// 文件上传跳转
        /// </summary>
        private void GotoUpload()
        {
            // Leaves the current page for upload: PDFs are closed, the content and the button
            // strip are emptied because the upload page brings no strip buttons, and then
            // ucUploadFile is shown.
            ReleaseResource();
            panelContent.Controls.Clear();
            plButtonList.Controls.Clear();

            ucUploadFile ucupload = new ucUploadFile("", false);
            ucupload.gotoOpenBidEvent -= ucUpload_gotoOpenBidEvent;
            ucupload.gotoOpenBidEvent += ucUpload_gotoOpenBidEvent;
            ucupload.revertSuccess -= ucUpload_revertSuccess;
            ucupload.revertSuccess += ucUpload_revertSuccess;
            panelContent.Controls.Add(ucupload);
            ucupload.Dock = DockStyle.Fill;

            // Marks the level-1 sign step finished, which also saves SysNodes.xml and redraws the
            // progress bar through FinishSysNode.
            SystemNodeVM currNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
            FinishSysNode(currNode);
        }

        void ucUpload_revertSuccess()
        {
            // After an upload is reverted, the steps are rebuilt from defaults. The edit step
            // becomes Handling and every other step NotBegin, the old progress bar is removed, and
            // a new one is created from the level-1 steps.
            this.InitSysNode();
            this.panelNodes.Controls.Clear();
            var lvl1NodeLst = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1).ToList();
            nodePage = new ucNodePage(lvl1NodeLst);
            nodePage.ClickEvent += new System.Action<object, MouseEventArgs>(nodepage_ClickEvent);
            this.panelNodes.Controls.Add(nodePage);
            panelNodes.Width = nodePage.Width;
            panelNodes.Height = nodePage.Height;
            nodePage.Dock = DockStyle.Fill;

            // With the freshly built defaults the Handling level-1 step is file editing, so the
            // user is taken back to editing.
            SystemNodeVM currNode = lvl1NodeLst.Where(item => item.SysNodeState == (int)BidFlowNodeState.Handling).FirstOrDefault();
            nodePage.ClickOneNode(currNode);
        }
        /// <summary>
        /// 远程开标界面跳转，包含签到、投标人解密
        /// </summary>
        private void ucUpload_gotoOpenBidEvent(object sender, EventArgs e)
        {
            // Called by the upload page to move on. The level-1 upload step is completed, and the
            // remote bid-opening control replaces the content. Its callbacks move on to results or
            // refresh node states.
            panelContent.Controls.Clear();
            panelCheck.Visible = true;
            SystemNodeVM currNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.BidUpload && a.Level == 1).FirstOrDefault();//文件上传节点
            FinishSysNode(currNode);
            ucNewOpenBidCtrl ctrl = new ucNewOpenBidCtrl();
            ctrl.GotoEvalBid -= openbid_GotoEvalBid;
            ctrl.GotoEvalBid += openbid_GotoEvalBid;
            ctrl.RefreshLevelOneNode -= openbid_RefreshLevelOneNode;
            ctrl.RefreshLevelOneNode += openbid_RefreshLevelOneNode;
            panelContent.Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Fill;
        }
        #region 导航跳转及右侧菜单栏渲染part
        #region init
        /// <summary>
        /// Load runs in this order: greet the user, reload saved steps if bid opening has not
        /// passed, build the progress bar from level-1 steps, start a background reconciliation
        /// with the server's bid status, then select the Handling step.
        /// </summary>
        private void ucMain_Load(object sender, EventArgs e)
        {
            // One time value from CommonHelperEx.GetCurrentTime is used for both bid-opening
            // comparisons in this method, so both decisions agree.
            DateTime currentTime = CommonHelperEx.GetCurrentTime();

            string path = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "SysNodes.xml");
            try
            {
                if (GlobalVariableEx.CurrentUser != null)
                {
                    lblBidder.Text = "您好，" + GlobalVariableEx.CurrentUser.UserName;
                }

                // After bidOpenDate the saved SysNodes.xml is ignored and the defaults built in
                // the constructor stay in effect.
                if (currentTime <= GlobalVariableEx.bidOpenDate)
                {
                    if (File.Exists(path))
                    {
                        // Restores the step list saved by FinishSysNode and RefreshUI so the user
                        // resumes at the step where they left off.
                        List<SystemNodeVM> nodelst = XMLHelp.LoadFromXml<List<SystemNodeVM>>(path);
                        SystemNodeVM editNode = nodelst.Where(node => node.NodeType == (int)EvalNodeType.Node_BidFile).FirstOrDefault();
                        SystemNodeVM signNode = nodelst.Where(node => node.NodeType == (int)EvalNodeType.Node_SignPage).FirstOrDefault();
                        // A saved node list in which the 电子签章 node's Pre_ID points straight at the
                        // 文件编辑 node has the sign step right after editing. The sign node and the
                        // 评标办法索引 node then swap names and NodeTypes, so that the step after
                        // editing becomes the index step while the IDs and Pre_ID chain stay as
                        // stored.
                        if(signNode.Pre_ID == editNode.ID)
                        {
                            //电子签章节点直接位于文件编辑节点之后时，与评标办法索引节点对调
                            SystemNodeVM bindNode = nodelst.Where(node => node.NodeType == (int)EvalNodeType.Node_BindPage).FirstOrDefault();

                            //对调节点名称与节点类型
                            string signNodeName = signNode.SysNodeName;
                            // Only names and NodeTypes are swapped; IDs, Pre_IDs and ParentIDs
                            // keep their stored values.
                            signNode.SysNodeName = bindNode.SysNodeName;
                            bindNode.SysNodeName = signNodeName;
                        
                            int signNodeType = signNode.NodeType;
                            signNode.NodeType = bindNode.NodeType;
                            bindNode.NodeType = signNodeType;

                            //保存节点设置
                            nodelst.ForEach(node => node.SysNodeState = (int)BidFlowNodeState.NotBegin);
                            // After the swap every step is reset to NotBegin except editing, which
                            // becomes Handling, so the user restarts from editing in the new
                            // order. The list is written back so the next load reads the swapped
                            // order.
                            editNode.SysNodeState = (int)BidFlowNodeState.Handling;
                            XMLHelp.SaveToXML(path, nodelst);
                        }
                        // The loaded list replaces the defaults only when the file existed;
                        // otherwise InitSysNode's list remains.
                        GlobalVariableEx.lstSystemNode = nodelst;//更新全局变量中节点
                    }
                }
                // Only level-1 steps go into the progress bar; level-2 children are used only for
                // state chaining.
                var lvl1NodeLst = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1).ToList();
                nodePage = new ucNodePage(lvl1NodeLst);
                // Clicks on progress nodes are routed to nodepage_ClickEvent, which swaps the
                // content page.
                nodePage.ClickEvent += new System.Action<object, MouseEventArgs>(nodepage_ClickEvent);
                this.panelNodes.Controls.Add(nodePage);
                panelNodes.Width = nodePage.Width;
                panelNodes.Height = nodePage.Height;
                nodePage.Dock = DockStyle.Fill;


                //根据投标状态更新节点
                AsyncUpdateNode();

                //检测节点数据变化
                if (currentTime <= GlobalVariableEx.bidOpenDate)
                {
                    // Selects the Handling step right away. The background reconciliation started
                    // just before may select a different step once the server's bid status has
                    // been read.
                    SystemNodeVM currNode = GlobalVariableEx.lstSystemNode.Where(a => a.SysNodeState == (int)BidFlowNodeState.Handling).FirstOrDefault();
                    this.SafeInvoke(() =>
                    {
                        nodePage.ClickOneNode(currNode);
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // SubmitEndDate is nullable; if it is unset, Value throws, the catch logs it, and
                // the labels keep their previous text for that tick.
                DateTime submitEndDate = GlobalVariableEx.SubmitEndDate.Value;
                DateTime currentTime = CommonHelperEx.GetCurrentTime();
                // The date label shows minutes only, so it changes once a minute although the tick
                // runs every second.
                string curTime = currentTime.ToString("yyyy-MM-dd HH:mm");
                lblDateTime.Text = curTime;

                string strTimeNodeName = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审申请文件递交截止时间" : "投标文件递交截止时间";
                string strTime = "";
                TimeSpan ts = new TimeSpan();
                // The countdown target is chosen in order: submission end, then bid opening, then
                // bid opening plus OpenDecipheringTime minutes. Once all three have passed, a
                // fixed message is shown and formatting is skipped.
                if (currentTime <= submitEndDate)
                {
                    strTime = "距" + strTimeNodeName + "还有";
                    ts = submitEndDate - currentTime;
                }
                else if (currentTime <= GlobalVariableEx.bidOpenDate)
                {
                    string timeNodeName = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审申请文件开启" : "开标";
                    strTime = "文件递交时间已截止，距" + timeNodeName + "还有";
                    ts = GlobalVariableEx.bidOpenDate - currentTime;
                }
                else if (currentTime < GlobalVariableEx.bidOpenDate.AddMinutes(GlobalVariableEx.CurrentBidsection.OpenDecipheringTime))
                {
                    ts = GlobalVariableEx.bidOpenDate.AddMinutes(GlobalVariableEx.CurrentBidsection.OpenDecipheringTime) - currentTime;
                    strTime = "文件递交时间已截止，距解密结束还有";
                }
                else
                {
                    strTime = "文件解密时间已到";
                    SetlblTimeText(this, strTime);
                    return;
                }
                string strTs = "";
                // Above one day the whole days are prefixed and the hours part of the TimeSpan
                // follows. For example, 25 h 30 min gives TotalDays 1.0625 and "1天01时30分00秒",
                // while 5 h 2 min 9 s gives "05时02分09秒". The backslashes make the Chinese unit
                // characters literal in the format string.
                if (ts.TotalDays > 1)
                {
                    strTs = Math.Floor(ts.TotalDays).ToString() + "天" + ts.ToString(@"hh\时mm\分ss\秒");
                }
                else
                {
                    strTs = ts.ToString(@"hh\时mm\分ss\秒");
                }

                strTime += strTs;

                SetlblTimeText(this, strTime);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }


        #region 判断招标文件是否发生变化
        /// <summary>
        /// 检测招标文件是否与服务器一致，发生变化时返回首页
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // Without a current project there is nothing to compare, so the tick is skipped.
                if (GlobalVariableEx.CurrentProject == null) return;

                // Fetches the section info from the server. A NewTenderFileChangeId that differs
                // from the one held locally means the tender document changed. The user is then
                // sent home through the same path as the home button, and polling stops.
                ToolBidSectionInfoDto project = TenderSynchronousHelper.GetBidSectionInfo(GlobalVariableEx.CurrentProject);
                if (project != null)
                {
                    if (project.NewTenderFileChangeId != GlobalVariableEx.CurrentBidsection.NewTenderFileChangeId)
                    {
                        this.btnToHomepage_Click(null, null);
                        timer2.Stop();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        #endregion


        #region 创建LoadBidFileButton按钮菜单
        /// <summary>
        /// 设置顶部
        /// </summary>
        private void LoadBidFileEditButton()
        {
            // Each Load…Button method follows one pattern. It obtains the ucButtonList in
            // plButtonList, re-subscribes ButtonClickAction once, builds ButtonListVM items with
            // fresh Guid ids, and calls Init with a group value that ButtonClickAction later
            // branches on.
            var ctrl = CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true);
            ctrl.ClickAction -= ButtonClickAction;
            ctrl.ClickAction += ButtonClickAction;

            List<ButtonListVM> btnItems = new List<ButtonListVM>();
            ButtonListVM btnModel;

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnType = EmButtonType.GoNextButton;
            btnModel.BtnName = "去索引页码";
            btnModel.BtnType = EmButtonType.GoNextButton;
            btnModel.OperType = EmButtonOperType.GoBindPage;
            // The edit step's strip holds a single go-next button whose GoBindPage action, in
            // FileEditGroup, leads to evaluation-method indexing.
            btnItems.Add(btnModel);

            ctrl.Init(EmButtonOperGroup.FileEditGroup, btnItems);
        }

        /// <summary>
        /// 设置顶部
        /// </summary>
        private void LoadBidFileEditOnOpenListButton()
        {
            // Variant chosen by Pdf_OpenListEvt when the editor reports the opening list is shown:
            // a save-to-local button followed by a go-to-sign button, both in FileEditGroup.
            var ctrl = CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true);
            ctrl.ClickAction -= ButtonClickAction;
            ctrl.ClickAction += ButtonClickAction;

            List<ButtonListVM> btnItems = new List<ButtonListVM>();
            ButtonListVM btnModel;

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "保存本地";
            btnModel.BtnType = EmButtonType.RoundBorderButton;
            btnModel.OperType = EmButtonOperType.SaveFile;
            btnItems.Add(btnModel);

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnType = EmButtonType.GoNextButton;
            btnModel.BtnName = "去签章";
            btnModel.BtnType = EmButtonType.GoNextButton;
            btnModel.OperType = EmButtonOperType.GoSign;
            btnItems.Add(btnModel);

            ctrl.Init(EmButtonOperGroup.FileEditGroup, btnItems);
        }

        /// <summary>
        /// 设置电子签章空间Button按钮
        /// </summary>
        private void LoadEleSignTechnologyButton()
        {
            var ctrl = CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true);
            ctrl.ClickAction -= ButtonClickAction;
            ctrl.ClickAction += ButtonClickAction;

            // The agency flag from getIsUseCAByAgencyID decides whether the sign and batch-sign
            // buttons appear; search and print-file buttons are added in either case.
            bool IsUseCAByAgencyID = CommonHelperEx.getIsUseCAByAgencyID();
            List<ButtonListVM> btnItems = new List<ButtonListVM>();
            ButtonListVM btnModel = new ButtonListVM();

            #region 标段本身配置要求（现已经将电子签章按钮放入选项卡内部，即签章或者切换的时候使用）
            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "签章";
            btnModel.BtnType = EmButtonType.SubmitButton;
            btnModel.OperType = EmButtonOperType.EleSign;
            btnModel.Tag = this;
            if (IsUseCAByAgencyID)
            {
                btnItems.Add(btnModel);
            }


            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "批量签章";
            btnModel.BtnType = EmButtonType.RoundBorderButton;
            btnModel.OperType = EmButtonOperType.BatchSign;
            if (IsUseCAByAgencyID)
            {
                btnItems.Add(btnModel);
            }

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "查找";
            btnModel.BtnType = EmButtonType.RoundBorderButton;
            btnModel.OperType = EmButtonOperType.Search;
            btnItems.Add(btnModel);

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "保存打印文件";
            btnModel.BtnType = EmButtonType.RoundBorderButton;
            btnModel.OperType = EmButtonOperType.Print;
            btnItems.Add(btnModel);


            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnType = EmButtonType.GoNextButton;
            // On the technical-bid signing page of a two-stage section, the go-next button leads
            // to signing the second-stage business file through GoSignBusBidFile instead of to
            // upload.
            btnModel.BtnName = "去签章二阶段文件";
            btnModel.OperType = EmButtonOperType.GoSignBusBidFile;
            btnItems.Add(btnModel);

            #endregion

            ctrl.Init(EmButtonOperGroup.ElectronicSignatureGroup, btnItems);
        }

        /// <summary>
        /// 设置电子签章空间Button按钮
        /// </summary>
        private void LoadEleSignButton()
        {
            // Same button set as the technical variant except that the go-next button leads to
            // upload. It is used for single-stage sections and for the business tab of a two-stage
            // section.
            var ctrl = CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true);
            ctrl.ClickAction -= ButtonClickAction;
            ctrl.ClickAction += ButtonClickAction;

            bool IsUseCAByAgencyID = CommonHelperEx.getIsUseCAByAgencyID();
            List<ButtonListVM> btnItems = new List<ButtonListVM>();
            ButtonListVM btnModel = new ButtonListVM();

            #region 标段本身配置要求（现已经将电子签章按钮放入选项卡内部，即签章或者切换的时候使用）
            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "签章";
            btnModel.BtnType = EmButtonType.SubmitButton;
            btnModel.OperType = EmButtonOperType.EleSign;
            btnModel.Tag = this;
            if (IsUseCAByAgencyID)
            {
                btnItems.Add(btnModel);
            }


            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "批量签章";
            btnModel.BtnType = EmButtonType.RoundBorderButton;
            btnModel.OperType = EmButtonOperType.BatchSign;
            if (IsUseCAByAgencyID)
            {
                btnItems.Add(btnModel);
            }

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "查找";
            btnModel.BtnType = EmButtonType.RoundBorderButton;
            btnModel.OperType = EmButtonOperType.Search;
            btnItems.Add(btnModel);

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnName = "保存打印文件";
            btnModel.BtnType = EmButtonType.RoundBorderButton;
            btnModel.OperType = EmButtonOperType.Print;
            btnItems.Add(btnModel);

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnType = EmButtonType.GoNextButton;
            btnModel.BtnName = "去上传文件";
            btnModel.OperType = EmButtonOperType.UploadFile;
            btnItems.Add(btnModel);
            #endregion

            ctrl.Init(EmButtonOperGroup.ElectronicSignatureGroup, btnItems);
        }

        /// <summary>
        /// 设置评标办法索引页按钮
        /// </summary>
        private void LoadBindBidPageButton()
        {
            // The index step's strip has one go-to-sign button in FilePreviewGroup;
            // ButtonClickAction checks that indexing is complete before allowing the move.
            var ctrl = CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true);
            ctrl.ClickAction -= ButtonClickAction;
            ctrl.ClickAction += ButtonClickAction;

            List<ButtonListVM> btnItems = new List<ButtonListVM>();
            ButtonListVM btnModel;

            btnModel = new ButtonListVM();
            btnModel.BtnID = Guid.NewGuid().ToString();
            btnModel.BtnType = EmButtonType.GoNextButton;
            btnModel.BtnName = "去签章";
            btnModel.OperType = EmButtonOperType.GoSign;
            btnItems.Add(btnModel);

            ctrl.Init(EmButtonOperGroup.FilePreviewGroup, btnItems);
        }

        #region 操作按钮事件
        /// <summary>
        /// Central dispatcher for the action strip. The group identifies which page family produced
        /// the click and OperType the action. Simple actions are forwarded to the page in
        /// panelContent, while go-next actions complete steps, persist them, and load the next page
        /// and strip.
        /// </summary>
        private void ButtonClickAction(EmButtonOperGroup group, object item)
        {
            ButtonListVM btnItem = (ButtonListVM)item;
            if (group == EmButtonOperGroup.FileEditGroup)
            {
                if (btnItem.OperType == EmButtonOperType.FileEdit)
                {
                    // Editing or importing sets Program.IsEdit, which makes the later GoBindPage
                    // transition regenerate the bid PDFs.
                    Program.IsEdit = true;
                    ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewPdfEdit.EditFile();
                }
                else if (btnItem.OperType == EmButtonOperType.ImportFile)
                {
                    Program.IsEdit = true;
                    ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewPdfEdit.ImportFile();
                }
                else if (btnItem.OperType == EmButtonOperType.ExportFile)
                {
                    ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewPdfEdit.ExportFile();
                }
                else if (btnItem.OperType == EmButtonOperType.SaveFile)
                {
                    ucNewPdfEditEx ucNewPdfEdit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewPdfEdit.SaveToLocaMachine();
                }
                else if (btnItem.OperType == EmButtonOperType.GoBindPage)
                {
                    if (GlobalVariableEx.CurrentBidsection.VersionNum != null && GlobalVariableEx.CurrentBidsection.VersionNum == "1.0")
                    {
                        // For VersionNum "1.0" the edit page must be present, its opening-list
                        // result must pass, and a bid file must exist; any failed check leaves the
                        // user on the edit page.
                        var ucBidFile = CommonHelperEx.getExistControls<ucBidFileImport, Panel>(panelContent);
                        if (ucBidFile == null) return;
                        bool passed = ucBidFile.GetOpenListResult();
                        if (!passed) return;
                        passed = ucBidFile.CheckExistBidFile();
                        if (!passed) return;
                    }

                    // Marks the level-1 edit step as finished before moving on to indexing.
                    SystemNodeVM editNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)EvalNodeType.Node_BidFile).FirstOrDefault();
                    if (editNodeVM != null)
                    {
                        FinishSysNode(editNodeVM);//第一步节点完成
                    }

                    //重新生成标书时删除EvalItemBind.xml文件
                    if (Program.IsEdit || !IsExistBidFileCreate())
                    {
                        // The bid PDFs are regenerated when the user edited or imported in this
                        // session, or when the generated files are missing. The old
                        // EvalItemBind.xml is deleted first so indexing starts over against the
                        // new file. The generation is done by a ucNewSignBidFileEx that is not
                        // placed on the form.
                        ucNewSignBidFileEx ucsignFile = new ucNewSignBidFileEx();
                        string strSignFiles = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalItemBind.xml");
                        if (File.Exists(strSignFiles))
                        {
                            File.Delete(strSignFiles);
                        }

                        ucsignFile.Create();
                    }

                    // Clears the bFileEdit flag in the cached file lists now that the generated
                    // PDFs match the edited content.
                    UpdateBidFileListStatus();
                    ReleaseResource();
                    SystemNodeVM nodeVM = null;
                    if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                    }
                    else
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ID).OrderBy(a => a.SortNum).LastOrDefault();
                    }
                    // Loads the index strip first, then the index page loads the bid file with an
                    // empty argument and its list of evaluation steps; CurrentNodeVM moves to the
                    // level-1 index step.
                    LoadBindBidPageButton();

                    var ucBindEvalMthd = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucBindEvalMthd.LoadBidFile(string.Empty);
                    ucBindEvalMthd.GetEvalStepList();
                    CurrentNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_BindPage && a.Level == 1).FirstOrDefault();
                }
            }
            else if (group == EmButtonOperGroup.ElectronicSignatureGroup)
            {
                if (btnItem.OperType == EmButtonOperType.EleSign)
                {
                    ucNewSignBidFileEx ucNewSignBidFile = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewSignBidFile.RunEleSignature();
                }
                else if (btnItem.OperType == EmButtonOperType.BatchSign)
                {
                    ucNewSignBidFileEx ucNewSignBidFile = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewSignBidFile.RunEleBatchSign();
                }
                // These checks are separate if statements rather than one else-if chain, but a
                // click carries a single OperType, so at most one of them matches.
                if (btnItem.OperType == EmButtonOperType.Search)
                {
                    ucNewSignBidFileEx ucNewSignBidFile = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewSignBidFile.RunSearch();
                }
                else if (btnItem.OperType == EmButtonOperType.Print)
                {
                    ucNewSignBidFileEx ucNewSignBidFile = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewSignBidFile.RunPrint();
                }
                if (btnItem.OperType == EmButtonOperType.GoSignBusBidFile)
                {
                    // When the agency requires CA signing and the current sign page reports no
                    // e-signature, moving on is refused with a tip.
                    bool IsUseCAByAgencyID = CommonHelperEx.getIsUseCAByAgencyID();
                    var signPage = CommonHelperEx.getExistControls<ucNewSignBidFileEx, Panel>(panelContent);
                    if (IsUseCAByAgencyID && !signPage.IsEleSign())
                    {
                        MessageBoxWin.ShowTip("投标文件未签章,请先进行签章！", ConfirmButtonType.OK);
                        return;
                    }

                    ucNewSignBidFileEx ucNewSignBidFile = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewSignBidFile.GotoSealBusinessBid();
                }
                if (btnItem.OperType == EmButtonOperType.GoBindPage)
                {
                    bool IsUseCAByAgencyID = CommonHelperEx.getIsUseCAByAgencyID();
                    var signPage = CommonHelperEx.getExistControls<ucNewSignBidFileEx, Panel>(panelContent);
                    if (IsUseCAByAgencyID && !signPage.IsEleSign())
                    {
                        MessageBoxWin.ShowTip("投标文件未签章,请先进行签章！", ConfirmButtonType.OK);
                        return;
                    }

                    string msg = "注意电子开标一览表确认函需要电子签章，是否返回确认？";
                    if(IsUseCAByAgencyID)
                    {
                        // ShowQuestion returns true when the user chooses to go back and confirm,
                        // which cancels the move; only a "no" lets the transition continue.
                        if(MessageBoxWin.ShowQuestion(msg, ConfirmButtonType.YesOrNo))
                        {
                            return;
                        }
                    }

                    ReleaseResource();
                    SystemNodeVM nodeVM = null;
                    if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                    }
                    else
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ID).OrderBy(a => a.SortNum).LastOrDefault();
                    }
                    FinishSysNode(nodeVM);

                    LoadBindBidPageButton();
                    var ucBindEvalMthd = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucBindEvalMthd.LoadBidFile(string.Empty);
                    ucBindEvalMthd.GetEvalStepList();
                }
                else if (btnItem.OperType == EmButtonOperType.UploadFile)
                {
                    bool IsUseCAByAgencyID = CommonHelperEx.getIsUseCAByAgencyID();
                    var signPage = CommonHelperEx.getExistControls<ucNewSignBidFileEx, Panel>(panelContent);
                    if (IsUseCAByAgencyID && !signPage.IsEleSign())
                    {
                        MessageBoxWin.ShowTip("投标文件未签章,请先进行签章！", ConfirmButtonType.OK, FindForm());
                        return;
                    }

                    string msg = "注意电子开标一览表确认函需要电子签章，是否返回确认？";
                    if (IsUseCAByAgencyID)
                    {
                        if (MessageBoxWin.ShowQuestion(msg, ConfirmButtonType.YesOrNo))
                        {
                            return;
                        }
                    }

                    // Closes the open PDFs, completes the sign step, and opens upload. For
                    // two-stage sections the completed node is the last sign child by SortNum, the
                    // business signing node. CurrentNodeVM then becomes the level-1 upload step.
                    ReleaseResource();
                    SystemNodeVM nodeVM = null;
                    if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                    }
                    else
                    {
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                        nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ID).OrderBy(a => a.SortNum).LastOrDefault();
                    }
                    FinishSysNode(nodeVM);

                    GotoUpload();

                    CurrentNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.BidUpload && a.Level == 1).FirstOrDefault();
                }
            }

            if(group == EmButtonOperGroup.FilePreviewGroup)
            {
                if (btnItem.OperType == EmButtonOperType.SaveTmpFile)
                {
                    SaveTempFile();
                }
                else if (btnItem.OperType == EmButtonOperType.BidPrint)
                {
                    ucNewPdfView ucNewPdfView = CommonHelperEx.getInstance<ucNewPdfView, Panel>(this.panelContent, DockStyle.Fill, true);
                    ucNewPdfView.PrintFile();
                }
                else if (btnItem.OperType == EmButtonOperType.UploadFile)
                {
                    GotoUpload();
                }
                else if (btnItem.OperType == EmButtonOperType.GoSign)
                {
                    // The index page reports whether every required evaluation item has been
                    // indexed; a false first item blocks signing with a tip.
                    var ctrl = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);
                    Tuple<bool, string> result = ctrl.CheckBindEvalMethod();
                    if (!result.Item1)
                    {
                        MessageBoxWin.ShowTip(string.Format("请继续索引评标办法,否则无法签章文件！", result.Item2), ConfirmButtonType.OK, FindForm());
                        return;
                    }

                    // GoToSign completes the index step and opens the sign page, after which
                    // CurrentNodeVM moves to the level-1 sign step.
                    GoToSign();
                    CurrentNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                }
            }
        }
        
        /// <summary>
        /// Completes the level-1 index step and closes open PDFs. It then obtains the sign page in
        /// panelContent with a single subPageChanged subscription and loads the technical strip for
        /// two-stage sections or the standard sign strip otherwise.
        /// </summary>
        public void GoToSign()
        {
            SystemNodeVM bindNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)EvalNodeType.Node_BindPage).FirstOrDefault();
            if (bindNodeVM != null)
            {
                FinishSysNode(bindNodeVM);
            }
            ReleaseResource();
            ucNewSignBidFileEx uc = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
            uc.subPageChanged -= uc_subPageChanged;
            uc.subPageChanged += uc_subPageChanged;
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                LoadEleSignTechnologyButton();
            }
            else
            {
                LoadEleSignButton();
            }
        }
        #endregion


        #endregion

        #region 功能方法
        private void UpdateBidFileListStatus()
        {
            // Cached file lists live under DocumentTemp/<bidSectionID>/BidFiles, one folder per
            // editing section.
            string bidfileCacheDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            // Single-stage sections update OneStageSection only. Two-stage sections update
            // TechnologySection and then BusinessSection, and a missing technical list returns
            // before the business list is reached.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)//一阶段 资格预审
            {
                string strOneStagepath = Path.Combine(bidfileCacheDir, "OneStageSection");
                string path = Path.Combine(strOneStagepath, "BidFileList.xml");
                if (!File.Exists(path)) return;
                BidFileList bidFileList = XMLHelp.LoadFromXml<BidFileList>(path);
                bidFileList.bFileEdit = false;
                XMLHelp.SaveToXML(path, bidFileList);
            }
            else//二阶段 投标
            {
                string strOneStagepath = Path.Combine(bidfileCacheDir, "TechnologySection");
                string path = Path.Combine(strOneStagepath, "BidFileList.xml");
                if (!File.Exists(path)) return;
                BidFileList bidFileList = XMLHelp.LoadFromXml<BidFileList>(path);
                bidFileList.bFileEdit = false;
                XMLHelp.SaveToXML(path, bidFileList);

                string strTwoStagepath = Path.Combine(bidfileCacheDir, "BusinessSection");
                string path1 = Path.Combine(strTwoStagepath, "BidFileList.xml");
                if (!File.Exists(path1)) return;
                BidFileList bidFileList1 = XMLHelp.LoadFromXml<BidFileList>(path1);
                bidFileList1.bFileEdit = false;
                XMLHelp.SaveToXML(path1, bidFileList1);
            }
        }

        /// <summary>
        /// 判断投标文件是否已生成
        /// </summary>
        /// <returns></returns>
        public bool IsExistBidFileCreate()
        {
            // Result starts true and turns false when generated PDFs are missing. That means
            // BasicBid/投标文件.pdf for single-stage sections, or either of the TechBid and BusBid
            // PDFs for two-stage sections.
            bool IsExist = true;
            string strLastBidFileBackupRootPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string strOneStagepath = Path.Combine(strLastBidFileBackupRootPath, "BasicBid", "投标文件.pdf");
                if (!File.Exists(strOneStagepath))
                {
                    IsExist = false;
                }
            }
            else
            {
                string techPath = Path.Combine(strLastBidFileBackupRootPath, "TechBid", "投标文件（技术标）.pdf");
                string busPath = Path.Combine(strLastBidFileBackupRootPath, "BusBid", "投标文件（商务标）.pdf");
                if (!File.Exists(techPath) || !File.Exists(busPath))
                {
                    IsExist = false;
                }
            }
            return IsExist;
        }
        #endregion
        #endregion
        #endregion

        #region 进度节点渲染
        #region 所有ucNodePage空间定义的触发事件
        /// <summary>
        /// 进度节点菜单栏页面跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void nodepage_ClickEvent(object sender, MouseEventArgs e)
        {
            UINode node = sender as UINode;
            // The clicked UINode carries its SystemNodeVM in Tag; a node without one is ignored.
            SystemNodeVM nodevm = node.Tag as SystemNodeVM;
            if (nodevm == null) return;
            if (nodevm.SysNodeState == (int)BidFlowNodeState.NotBegin)
            {
                // A NotBegin step cannot be opened: the node is reset with Init and a "step not
                // started" tip is shown, leaving the current page in place.
                node.Init();
                MessageBoxWin.ShowTip("此步骤尚未开始！", ConfirmButtonType.OK, FindForm());
            }
            else
            {
                // Once the upload step is Handled or GlobalVariableEx.IsUploadFile is set, the
                // finished edit, index and sign steps are locked, so uploaded content cannot be
                // changed from here.
                if (nodevm.SysNodeState == (int)BidFlowNodeState.Handled && (nodevm.NodeType == (int)EvalNodeType.Node_SignPage ||
                    nodevm.NodeType == (int)EvalNodeType.Node_BidFile || nodevm.NodeType == (int)EvalNodeType.Node_BindPage))
                {
                    SystemNodeVM uploadNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.BidUpload).FirstOrDefault();
                    if (uploadNodeVM.SysNodeState == (int)BidFlowNodeState.Handled || GlobalVariableEx.IsUploadFile)
                    {
                        MessageBoxWin.ShowTip("文件已上传，无法修改文件！", ConfirmButtonType.OK, FindForm());
                        return;
                    }
                }
                CurrentNodeVM = nodevm;
                string docBaseDic = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                if (nodevm.NodeType == (int)EvalNodeType.Node_BidFile)
                {
                    // Returning to file editing resets every other step to NotBegin and saves
                    // that, so all later steps must be done again.
                    updateStatetoInit(nodevm);
                }
                // PDFs are closed while the old pages are still in panelContent, then the panel is
                // emptied for the new page.
                ReleaseResource();
                panelContent.Controls.Clear();
                if (nodevm.NodeType == (int)EvalNodeType.Node_BidFile)//材料导入
                {
                    // Each step type gets its own page and strip: editing uses the import page,
                    // signing the sign page with a strip chosen by stage, and indexing the index
                    // page. Upload, opening and results show pages without strip buttons.
                    LoadBidFileEditButton();
                    CommonHelperEx.getInstance<ucBidFileImport, Panel>(panelContent, DockStyle.Fill, true);
                }
                else if (nodevm.NodeType == (int)EvalNodeType.Node_SignPage)
                {
                    if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                    {
                        LoadEleSignTechnologyButton();
                    }
                    else
                    {
                        LoadEleSignButton();
                    }

                    var ucSignFileEx = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
                    ucSignFileEx.subPageChanged -= uc_subPageChanged;
                    ucSignFileEx.subPageChanged += uc_subPageChanged;
                }
                else if (nodevm.NodeType == (int)EvalNodeType.Node_BindPage)
                {
                    LoadBindBidPageButton();
                    var ucBindEvalMthd = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);
                    ucBindEvalMthd.LoadBidFile("");
                    ucBindEvalMthd.GetEvalStepList();
                }
                else if (nodevm.NodeType == (int)EvalNodeType.BidUpload)
                {
                    // The upload page brings no strip buttons, so the strip is cleared; its revert
                    // and go-to-opening callbacks are wired just as in GotoUpload.
                    panelCheck.Visible = true;
                    plButtonList.Controls.Clear();
                    var ucupload = new ucUploadFile("", false);
                    ucupload.gotoOpenBidEvent -= ucUpload_gotoOpenBidEvent;
                    ucupload.gotoOpenBidEvent += ucUpload_gotoOpenBidEvent;
                    ucupload.revertSuccess -= ucUpload_revertSuccess;
                    ucupload.revertSuccess += ucUpload_revertSuccess;
                    panelContent.Controls.Add(ucupload);
                    ucupload.Dock = DockStyle.Fill;
                }
                else if (nodevm.NodeType == (int)EvalNodeType.Node_OpenBid)
                {
                    panelCheck.Visible = true;
                    ucNewOpenBidCtrl openbid = new ucNewOpenBidCtrl();
                    openbid.GotoEvalBid -= openbid_GotoEvalBid;
                    openbid.GotoEvalBid += openbid_GotoEvalBid;
                    openbid.RefreshLevelOneNode -= openbid_RefreshLevelOneNode;
                    openbid.RefreshLevelOneNode += openbid_RefreshLevelOneNode;
                    panelContent.Controls.Add(openbid);
                    openbid.Dock = DockStyle.Fill;
                }
                else if (nodevm.NodeType == (int)EvalNodeType.Node_EvalResult)
                {
                    panelCheck.Visible = true;
                    ucInquiryCtrl inquiry = new ucInquiryCtrl();
                    panelContent.Controls.Add(inquiry);
                    inquiry.Dock = DockStyle.Fill;
                }
                else
                {
                    panelCheck.Visible = true;
                    // Any other step type falls back to the file import page.
                    CommonHelperEx.getInstance<ucBidFileImport, Panel>(panelContent, DockStyle.Fill, true);
                }
            }
        }

        /// <summary>
        /// ucPdfEditor组件中进行页面点击事件
        /// </summary>
        /// <param name="IsOpenList"></param>
        void Pdf_OpenListEvt(bool IsOpenList)
        {
            // Switches the edit strip depending on whether the editor shows the opening list.
            // Without it only the go-to-index button appears; with it, save-local and go-to-sign
            // appear instead.
            if (!IsOpenList)
            {
                LoadBidFileEditButton();
            }
            else
            {
                LoadBidFileEditOnOpenListButton();
            }
        }
        /// <summary>
        /// 释放pdf文件占用资源
        /// </summary>
        public void ReleaseResource()
        {
            // Looks up the index and sign pages already present in panelContent and asks each to
            // close its PDF, so the files are released before callers clear or replace the
            // content.
            var ucBindEvalMthd = CommonHelperEx.getExistControls<ucBindEvalMethod, Panel>(panelContent);
            if (ucBindEvalMthd != null)
            {
                ucBindEvalMthd.ClosePDF();
            }

            var ucNewSignFile = CommonHelperEx.getExistControls<ucNewSignBidFileEx, Panel>(panelContent);
            if (ucNewSignFile != null)
            {
                ucNewSignFile.ClosePDF();
                ucNewSignFile = null;
            }
        }
        #endregion

        #region 开标评标回调函数
        //刷新进度条节点状态
        void openbid_RefreshLevelOneNode()
        {
            // RefreshUI is routed through SafeInvoke so the progress bar is redrawn on the UI
            // thread even if the open-bid control calls back from another thread.
            this.SafeInvoke(RefreshUI);
        }

        /// <summary>
        /// 重置节点状态，仅保留当前文件编辑节点为进行中
        /// </summary>
        /// <param name="node"></param>
        void updateStatetoInit(SystemNodeVM node)
        {
            // Only a node whose type is the edit step stays Handling; called with any other node,
            // every state becomes NotBegin. The match uses reference equality, so node must be the
            // same instance held in lstSystemNode.
            foreach (SystemNodeVM curnode in GlobalVariableEx.lstSystemNode)
            {
                if (node.NodeType == (int)EvalNodeType.Node_BidFile && curnode == node)
                {
                    curnode.SysNodeState = (int)BidFlowNodeState.Handling;
                }
                else
                {
                    curnode.SysNodeState = (int)BidFlowNodeState.NotBegin;
                }
            }
            // RefreshUI both redraws the progress bar and writes the reset states to SysNodes.xml.
            RefreshUI();
        }

        /// <summary>
        /// 远程开标界面跳转，进入解密空间
        /// </summary>
        void openbid_GotoEvalBid(object obj)
        {
            panelContent.Controls.Clear();
            panelCheck.Visible = true;
            // Once evaluation is reached, the import button is hidden so no further bid file can
            // be imported.
            btnImportBidFile.Visible = false;
            RefreshUI();
            ucInquiryCtrl inquiry = new ucInquiryCtrl();
            panelContent.Controls.Add(inquiry);
            inquiry.Dock = DockStyle.Fill;
        }
        #endregion

        void uc_subPageChanged(SystemNodeVM node, object subPage)
        {
            // The sign page reports its active tab by name: "TechnologyBid" loads the technical
            // strip, "BusinessBid" the standard sign strip, and any other value leaves the strip
            // unchanged.
            if(subPage.ToString() == "TechnologyBid")
            {
                LoadEleSignTechnologyButton();
            }
            else if(subPage.ToString() == "BusinessBid")
            {
                LoadEleSignButton();
            }
        }
        #region 方法实现
        /// <summary>
        /// 导入投标文档
        /// </summary>
        private void ImportBidFile()
        {
            frmWaiting _frmWaiting = new frmWaiting(true, 30000);
            try
            {
                #region 用户有效性及投标文件是否导入判断
                // Import needs a logged-in user with a company id and a selected section, and the
                // user must agree to overwrite the content currently being edited.
                if (GlobalVariableEx.CurrentUser == null || string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
                {
                    MessageBoxWin.ShowTip("您尚未登录,请登录后再导入文件！", ConfirmButtonType.OK);
                    return;
                }

                if (GlobalVariableEx.CurrentBidsection == null)
                {
                    MessageBoxWin.ShowTip("请选择项目,请选择项目后再导入文件！", ConfirmButtonType.OK);
                    return;
                }

                if (!MessageBoxWin.ShowQuestion("您正在导入已保存的投标文件,是否覆盖当前正在编辑的文件内容？", default(ConfirmButtonType), false, this.FindForm()))
                {
                    return;
                }

                #endregion

                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The picker lists two filters, .bzcTemp and .bzc; SaveTempFile writes .bzcTemp
                // files, which this import accepts.
                openFileDialog.Filter = string.Format("投标文件|*{0}|投标文件|*{1}", ".bzcTemp", ".bzc");
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;

                string fileName = openFileDialog.FileName;
                bool IsSuccess = false;
                // IsSuccess is captured by the lambda and set by AnalysisBidFile inside the
                // waiting dialog's worker. It is read only after the modal ShowDialog call has
                // returned.
                _frmWaiting.DoAction += bgw =>
                {
                    bgw.ReportProgress(1, "正在导入请稍候...");

                    //解析文件
                    AnalysisBidFile(fileName, bgw, _frmWaiting, ref IsSuccess);

                    bgw.ReportProgress(1, "正在解析投标文件...");
                };
                _frmWaiting.ShowInTaskbar = false;
                _frmWaiting.ShowDialog(this);
                _frmWaiting.Dispose();
                // IsSuccess starts false, so a rejection inside AnalysisBidFile shows its own tip
                // and is then followed by this general import-failed tip.
                if (!IsSuccess)
                {
                    MessageBoxWin.ShowTip("导入失败！", ConfirmButtonType.OK, FindForm());
                    return;
                }

                // Recording FileEditType as ImportBidFile lets other code know the current content
                // came from an import; the content then reloads with a fresh import page.
                GlobalVariableEx.FileEditType = FileOperationType.ImportBidFile;
                if (GlobalVariableEx.CurrentBidsection != null || !string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.tenderProjectName))
                {
                    Text = "优质采投标工具   " + GlobalVariableEx.CurrentBidsection.tenderProjectName + "（" + GlobalVariableEx.CurrentBidsection.tenderProjectCode + "）";
                }
                panelContent.Controls.Clear();
                CommonHelperEx.getInstance<ucBidFileImport, Panel>(panelContent, DockStyle.Fill, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 解析文件
        /// </summary>
        /// <param name="fileSource"></param>
        /// <param name="bgw"></param>
        /// <param name="_frmWaiting"></param>
        /// <param name="IsSuccess"></param>
        private void AnalysisBidFile(string fileSource, System.ComponentModel.BackgroundWorker bgw, frmWaiting _frmWaiting, ref bool IsSuccess)
        {
            // Runs on the waiting dialog's background worker, so every message box here is
            // marshalled through SafeInvoke.
            try
            {
                #region 文件解压
                bgw.ReportProgress(0, "正在解压文件请稍候...");
                // The extraction folder is wiped and recreated so files from an earlier import
                // cannot mix with this one; the document folders are created when missing.
                if (Directory.Exists(GlobalVariable.Temp)) IOHelper.DeleteDirectory(GlobalVariable.Temp);
                Directory.CreateDirectory(GlobalVariable.Temp);
                if (!Directory.Exists(GlobalVariableEx.Document))
                {
                    Directory.CreateDirectory(GlobalVariableEx.Document);
                }

                if (!Directory.Exists(GlobalVariableEx.DocumentTemp))
                {
                    Directory.CreateDirectory(GlobalVariableEx.DocumentTemp);
                }
                // A false result from ReadZipFile stops the import with an extraction-error tip.
                bool IsContainFile = FileHelp.ReadZipFile(fileSource, GlobalVariable.Temp);
                if (!IsContainFile)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("解压文件异常！", ConfirmButtonType.OK, FindForm());
                    });
                    IsSuccess = false;
                    return;
                }
                #endregion

                bgw.ReportProgress(0, "正在解析文件请稍候...");
                //判断投标文件中的项目ID是否一致
                string[] strBidSectionDirs = Directory.GetDirectories(GlobalVariable.Temp);
                // If the archive has any top-level folder, the first one is treated as the content
                // root; otherwise the extraction folder itself is used.
                string newDocTempDir = GlobalVariable.Temp;
                if (strBidSectionDirs.Length > 0)
                    newDocTempDir = strBidSectionDirs[0];

                // The archive must contain ProjectInfo.xml for the same bidSectionID as the
                // current section, and BidInfo.xml whose BidderID equals the logged-in company id.
                ToolBidSectionInfoDto projectInfoDto = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(Path.Combine(newDocTempDir, "ProjectInfo.xml"));
                if (projectInfoDto == null)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("投标文件不包含该项目信息，不允许导入！", ConfirmButtonType.OK, this.FindForm());
                    });
                    return;

                }
                if (projectInfoDto.bidSectionID != GlobalVariableEx.CurrentBidsection.bidSectionID)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("投标文件标段信息与该项目的标段不一致，不允许导入！", ConfirmButtonType.OK, this.FindForm());
                    });
                    return;
                }
                string bidderPath = Path.Combine(newDocTempDir, "BidInfo.xml");

                if (!File.Exists(bidderPath))
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("不存在该用户信息，不允许导入！", ConfirmButtonType.OK, this.FindForm());
                    });
                    return;
                }
                BidInfo bidder = XMLHelp.LoadFromXml<BidInfo>(bidderPath);
                if (bidder.BidderID != GlobalVariableEx.CurrentUser.Companyid)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("用户信息不一致，不允许导入！", ConfirmButtonType.OK, this.FindForm());
                    });
                    return;
                }
                // The content root must hold at least one file directly, not only subfolders.
                string[] docFile = Directory.GetFiles(newDocTempDir);
                if (docFile.Length == 0)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("该投标文件不符合要求！", ConfirmButtonType.OK, this.FindForm());
                    });
                    IsSuccess = false;
                    return;
                }
                // Files are copied into the section's temp folder, and IsSuccess is set only after
                // the copy finishes without throwing.
                MigrationFile(newDocTempDir, bgw, _frmWaiting, false);
                IsSuccess = true;
            }
            catch (Exception ex)
            {
                // Any exception marks the import as failed and is logged.
                IsSuccess = false;
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 将迁移文件放入资源目录下
        /// </summary>
        /// <param name="DocTempDir"></param>
        public bool MigrationFile(string DocTempDir, System.ComponentModel.BackgroundWorker bgw, frmWaiting _frmWaiting, bool IsSplitChapter = true)
        {
            #region 加载文件
            // Copies the root's .doc*, .pdf* and .xml files into DocumentTemp/<bidSectionID>,
            // deleting each target first. It then mirrors each subfolder and one level of nested
            // subfolders, skipping a folder named "000000". Files deeper than that level are not
            // copied.
            bgw.ReportProgress(1, "正在加载文件...");
            string bidFileDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            #region 整体投标文件放入临时目录
            // The "*.doc*" pattern matches both .doc and .docx files.
            string[] lstFile = Directory.GetFiles(DocTempDir, "*.doc*");
            for (int i = 0; i < lstFile.Length; i++)
            {
                IOHelper.DeleteFile(Path.Combine(bidFileDir, Path.GetFileName(lstFile[i])));
                IOHelper.CopyFileTo(lstFile[i], Path.Combine(bidFileDir, Path.GetFileName(lstFile[i])));
            }
            #endregion

            #region 整体投标pdf文件放入临时目录
            string[] strPDFFile = Directory.GetFiles(DocTempDir, "*.pdf*");
            for (int i = 0; i < strPDFFile.Length; i++)
            {
                if (Path.GetFileName(strPDFFile[i]) == "Temp_000.pdf")
                {
                    IOHelper.DeleteFile(Path.Combine(bidFileDir, Path.GetFileName(strPDFFile[i])));
                    IOHelper.CopyFileTo(strPDFFile[i], Path.Combine(bidFileDir, Path.GetFileName(strPDFFile[i])));
                }
                else
                {
                    IOHelper.DeleteFile(Path.Combine(bidFileDir, Path.GetFileName(strPDFFile[i])));
                    IOHelper.CopyFileTo(strPDFFile[i], Path.Combine(bidFileDir, Path.GetFileName(strPDFFile[i])));
                }
            }
            #endregion

            #region 整体投标xml文件放入临时目录
            string[] strBidFileListFile = Directory.GetFiles(DocTempDir, "*.xml");
            foreach (string bidFileListFile in strBidFileListFile)
            {
                IOHelper.DeleteFile(Path.Combine(bidFileDir, Path.GetFileName(bidFileListFile)));
                IOHelper.CopyFileTo(bidFileListFile, Path.Combine(bidFileDir, Path.GetFileName(bidFileListFile)));
            }
            #endregion

            if (Directory.Exists(DocTempDir))
            {
                //复制文件夹结构
                DirectoryInfo docsDir = new DirectoryInfo(DocTempDir);
                // Subfolder files are copied without deleting the target first, unlike the root
                // files above.
                foreach (DirectoryInfo dir in docsDir.GetDirectories())
                {
                    string fileName = Path.GetFileName(dir.FullName);
                    if (fileName == "000000")
                    {
                        continue;
                    }
                    string newBidDir = Path.Combine(bidFileDir, fileName);
                    if (!Directory.Exists(newBidDir))
                    {
                        Directory.CreateDirectory(newBidDir);
                    }

                    //复制文件
                    foreach (FileInfo file in dir.GetFiles())
                    {
                        IOHelper.CopyFileTo(file.FullName, Path.Combine(newBidDir, Path.GetFileName(file.FullName)));
                    }
                    //复制子文件夹
                    foreach (DirectoryInfo subDir in dir.GetDirectories())
                    {
                        string subFileName = Path.GetFileName(subDir.FullName);
                        string newSubBidDir = Path.Combine(bidFileDir, fileName, subFileName);
                        if (!Directory.Exists(newSubBidDir))
                        {
                            Directory.CreateDirectory(newSubBidDir);
                        }

                        foreach (FileInfo file in subDir.GetFiles())
                        {
                            IOHelper.CopyFileTo(file.FullName, Path.Combine(newSubBidDir, Path.GetFileName(file.FullName)));
                        }
                    }
                }
            }

            #endregion

            // Returns true whenever the copying completes; exceptions propagate to
            // AnalysisBidFile, which logs them and marks the import as failed.
            return true;
        }

        /// <summary>
        /// 投标文件转换
        /// </summary>
        /// <param name="bidDir"></param>
        private void DocumentSplit(string bidDir)
        {
            // Maps a generated-bid folder to its editing section under
            // DocumentTemp/<bidSectionID>: BasicBid to OneStageSection, TechBid to
            // TechnologySection and BusBid to BusinessSection. The target folder is created when
            // missing.
            DirectoryInfo dir = new DirectoryInfo(bidDir);
            foreach (FileInfo file in dir.GetFiles())
            {
                string fileName = Path.GetFileNameWithoutExtension(file.FullName);
                if (dir.Name == "BasicBid")//一阶段基本情况
                {
                    string newBid = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "OneStageSection");
                    if (!Directory.Exists(newBid))
                    {
                        Directory.CreateDirectory(newBid);
                    }
                    // Only files with the exact extension ".doc" are split. In BasicBid the name
                    // only has to contain 投标文件格式, while TechBid and BusBid need the exact names
                    // 技术标 and 商务标.
                    if (Path.GetExtension(file.FullName) == ".doc")
                    {
                        if (fileName.Contains("投标文件格式"))
                        {
                            List<FileChapterVM> lstFileChapterVM = new List<FileChapterVM>();
                            // When an XmlFileChapter file sits next to the document, its chapter
                            // list is passed to Split; otherwise Split works without one. The
                            // resulting chapter list is saved into the target section.
                            string noteXmlDir = Path.Combine(Path.GetDirectoryName(file.FullName), GlobalVariableEx.XmlFileChapter);
                            if (File.Exists(noteXmlDir))
                            {
                                lstFileChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(noteXmlDir);
                                lstFileChapterVM = OfficeWordHelper.Split(file.FullName, newBid, 2, lstFileChapterVM);
                            }
                            else
                            {
                                lstFileChapterVM = OfficeWordHelper.Split(file.FullName, newBid, 2);
                            }
                            XMLHelp.SaveToXML(newBid + "\\" + GlobalVariableEx.XmlFileChapter, lstFileChapterVM);
                        }
                    }
                    // XML files are copied into the section folder, overwriting any existing file
                    // of the same name.
                    if (Path.GetExtension(file.FullName) == ".xml")
                    {
                        string newBidFileList = Path.Combine(newBid, file.Name);
                        File.Copy(file.FullName, newBidFileList, true);
                    }
                }
                else if (dir.Name == "TechBid")//二阶段技术部分
                {
                    string newBid = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "TechnologySection");
                    if (!Directory.Exists(newBid))
                    {
                        Directory.CreateDirectory(newBid);
                    }
                    if (Path.GetExtension(file.FullName) == ".doc")
                    {
                        if (fileName == "技术标")
                        {
                            List<FileChapterVM> lstFileChapterVM = new List<FileChapterVM>();
                            string noteXmlDir = Path.Combine(Path.GetDirectoryName(file.FullName), GlobalVariableEx.XmlFileChapter);
                            if (File.Exists(noteXmlDir))
                            {
                                //根据xml中的章节信息拆分文件
                                lstFileChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(noteXmlDir);
                                lstFileChapterVM = OfficeWordHelper.Split(file.FullName, newBid, 2, lstFileChapterVM);
                            }
                            else
                            {
                                lstFileChapterVM = OfficeWordHelper.Split(file.FullName, newBid, 2);
                            }
                            XMLHelp.SaveToXML(newBid + "\\" + GlobalVariableEx.XmlFileChapter, lstFileChapterVM);
                        }
                    }
                    if (Path.GetExtension(file.FullName) == ".xml")
                    {
                        string newBidFileList = Path.Combine(newBid, file.Name);
                        File.Copy(file.FullName, newBidFileList, true);
                    }
                }
                else if (dir.Name == "BusBid")//二阶段商务部分
                {
                    string newBid = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BusinessSection");
                    if (!Directory.Exists(newBid))
                    {
                        Directory.CreateDirectory(newBid);
                    }
                    if (Path.GetExtension(file.FullName) == ".doc")
                    {
                        if (fileName == "商务标")
                        {
                            List<FileChapterVM> lstFileChapterVM = new List<FileChapterVM>();
                            string noteXmlDir = Path.Combine(Path.GetDirectoryName(file.FullName), GlobalVariableEx.XmlFileChapter);
                            if (File.Exists(noteXmlDir))
                            {
                                lstFileChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(noteXmlDir);
                                lstFileChapterVM = OfficeWordHelper.Split(file.FullName, newBid, 2, lstFileChapterVM);
                            }
                            else
                            {
                                lstFileChapterVM = OfficeWordHelper.Split(file.FullName, newBid, 2);
                            }
                            XMLHelp.SaveToXML(newBid + "\\" + GlobalVariableEx.XmlFileChapter, lstFileChapterVM);
                        }
                    }
                    if (Path.GetExtension(file.FullName) == ".xml")
                    {
                        string newBidFileList = Path.Combine(newBid, file.Name);
                        File.Copy(file.FullName, newBidFileList, true);
                    }
                }
            }
        }

        /// <summary>
        /// 校验是否已签章
        /// </summary>
        /// <returns></returns>
        private bool Verify(VerifyType enumType)
        {
            try
            {
                // Collects each section's chapter list from its XmlFileChapter file under
                // BidFiles, paired with that folder in a DictionaryEntry. Single-stage sections
                // use OneStageSection; two-stage sections use BusinessSection, then
                // TechnologySection. Material lists are uploaded while collecting.
                string bidFileFolder = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");

                ArrayList lstFilePath = new ArrayList();
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                {
                    string noteFilepath = Path.Combine(bidFileFolder, "OneStageSection", GlobalVariableEx.XmlFileChapter);
                    if (File.Exists(noteFilepath))
                    {
                        List<FileChapterVM> lstFileChapter = XMLHelp.LoadFromXml<List<FileChapterVM>>(noteFilepath);
                        DictionaryEntry de = new DictionaryEntry();
                        de.Key = Path.GetDirectoryName(noteFilepath);
                        de.Value = lstFileChapter;
                        lstFilePath.Add(de);
                        PickupMaterialList(enumType, lstFileChapter);
                    }
                }
                else
                {
                    string businessNoteFilepath = Path.Combine(bidFileFolder, "BusinessSection", GlobalVariableEx.XmlFileChapter);
                    string techNoteFilepath = Path.Combine(bidFileFolder, "TechnologySection", GlobalVariableEx.XmlFileChapter);

                    if (File.Exists(businessNoteFilepath))
                    {

                        List<FileChapterVM> lstBidFileChapter = XMLHelp.LoadFromXml<List<FileChapterVM>>(businessNoteFilepath);
                        DictionaryEntry de = new DictionaryEntry();
                        de.Key = Path.GetDirectoryName(businessNoteFilepath);
                        de.Value = lstBidFileChapter;
                        lstFilePath.Add(de);
                        PickupMaterialList(enumType, lstBidFileChapter);
                    }
                    if (File.Exists(techNoteFilepath))
                    {

                        List<FileChapterVM> lstBidFileChapter = XMLHelp.LoadFromXml<List<FileChapterVM>>(techNoteFilepath);
                        DictionaryEntry de = new DictionaryEntry();
                        de.Key = Path.GetDirectoryName(techNoteFilepath);
                        de.Value = lstBidFileChapter;
                        lstFilePath.Add(de);
                        PickupMaterialList(enumType, lstBidFileChapter);
                    }
                }

                string strFilePath = string.Empty;

                foreach (DictionaryEntry de in lstFilePath)
                {
                    List<FileChapterVM> lstBidFileChapter = de.Value as List<FileChapterVM>;
                    lstBidFileChapter.OrderBy(l => l.SortNum);
                    foreach (FileChapterVM item in lstBidFileChapter)
                    {
                        // The Word source is derived from the chapter's PDF path; for example
                        // chap1.pdf becomes chap1.doc, and if that file is missing, chap1.docx.
                        string strExCuteFileName = item.FilePath.Replace(".pdf", ".doc");
                        //如果对应的doc文件不存在则替换为docx后缀
                        if (!File.Exists(strExCuteFileName)) strExCuteFileName = item.FilePath.Replace(".pdf", ".docx");

                        if (enumType == VerifyType.OpenListType)//开标一览表
                        {
                            // Opening-list checks apply only when the section is not
                            // prequalification. A Word opening list must pass
                            // AnalysisOpenListResult, whose message is shown on failure; an Excel
                            // opening list needs OpenListResult.xml in the section folder.
                            if (item.FileChapterType == (int)FileChapterType.OpenListResult && GlobalVariableEx.CurrentBidsection.IsPrePart != "1")
                            {
                                string xmlOpenList = Path.Combine(de.Key.ToString(), "OpenList.xml");
                                string xmlOpenListResult = Path.Combine(de.Key.ToString(), "OpenListResult.xml");
                                if (!CommonHelper.AnalysisOpenListResult(strExCuteFileName, xmlOpenList, xmlOpenListResult, ref strFilePath))
                                {
                                    Form _form = this.FindForm();
                                    MessageBoxWin.ShowTip(strFilePath, ConfirmButtonType.OK, _form);
                                    return false;
                                }
                            }
                            if (item.FileChapterType == (int)FileChapterType.ExcelOpenListResult && GlobalVariableEx.CurrentBidsection.IsPrePart != "1")
                            {
                                string xmlOpenListResult = Path.Combine(de.Key.ToString(), "OpenListResult.xml");
                                if (!File.Exists(xmlOpenListResult))
                                {
                                    MessageBoxWin.ShowTip("未填写开标一览表结果！", ConfirmButtonType.OK, this.FindForm());
                                    return false;
                                }
                            }
                        }

                        if (enumType == VerifyType.SignType)//检测盖章情况
                        {
                            // The first chapter marked 未签章 stops the scan, and the user's answer
                            // to "continue generating?" becomes the result.
                            if (item.IsSign == "未签章")
                            {
                                return MessageBoxWin.ShowQuestion("检测到有未签章的章节，是否继续生成？", default(ConfirmButtonType), false, this.FindForm());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the method goes on to return true.
                LogHelper.WriteException(ex);
            }
            return true;
        }

        private void PickupMaterialList(VerifyType enumType, List<FileChapterVM> lstChapterVM)
        {
            // Material lists are sent only during signature checks, and only the first Material
            // chapter of the list is parsed.
            if (enumType == VerifyType.OpenListType) return;

            List<FileChapterVM> lstMaterialList = lstChapterVM.Where(item => item.FileChapterType == (int)FileChapterType.Material).ToList();
            if (lstMaterialList.Count == 0) return;
            FileChapterVM fileChapter = lstMaterialList.FirstOrDefault();
            try
            {
                string strMessage = string.Empty;
                List<MaterialListVM> lstMaterialList0 = new List<MaterialListVM>();
                OfficeWordHelper.AsposeAnalysisMaterialListResult(fileChapter.FilePath.Replace(".pdf", ".doc"), ref lstMaterialList0, ref strMessage);
                // Rows without a MaterialCode are dropped. The rest are stamped with the current
                // user's id and name and the project's section id, then sent to the server through
                // IMaterialListBLL.
                lstMaterialList0 = lstMaterialList0.Where(item => !string.IsNullOrEmpty(item.MaterialCode)).ToList();
                lstMaterialList0.ForEach(m =>
                {
                    m.BidderID = GlobalVariable.User.UserId;
                    m.BidderName = GlobalVariable.User.UserName;
                    m.BidsectionID = GlobalVariableEx.CurrentProject.BidSectionID;
                });

                IMaterialListBLL materialListBLL = ContractMrg.CreateProxy<IMaterialListBLL>();
                materialListBLL.InsertMaterialList(lstMaterialList0);
            }
            catch (Exception ex)
            {
                // Failures are logged only, so the calling Verify continues with its own checks.
                LogHelper.WriteException(ex);
            }
        }
        #endregion

        #region 进度显示实现

        #region 初始化流程节点
        private void InitSysNode()
        {
            try
            {
                {
                    // Every call creates new Guid IDs, so these nodes cannot match IDs from an
                    // earlier SysNodes.xml. Level-1 steps chain through Pre_ID: edit, index, sign,
                    // upload, remote opening, result. Only editing starts as Handling.
                    SystemNodeVM nodeEdit = new SystemNodeVM() { SysNodeName = "文件编辑", NodeType = (int)EvalNodeType.Node_BidFile, Level = 1, ID = Guid.NewGuid().ToString(), SysNodeState = (int)BidFlowNodeState.Handling };
                    SystemNodeVM nodeBind = new SystemNodeVM() { SysNodeName = "评标办法索引", NodeType = (int)EvalNodeType.Node_BindPage, Level = 1, ID = Guid.NewGuid().ToString(), SysNodeState = (int)BidFlowNodeState.NotBegin, Pre_ID = nodeEdit.ID };
                    SystemNodeVM nodeSign = new SystemNodeVM() { SysNodeName = "电子签章", NodeType = (int)EvalNodeType.Node_SignPage, Level = 1, Pre_ID = nodeBind.ID, ID = Guid.NewGuid().ToString(), SysNodeState = (int)BidFlowNodeState.NotBegin };

                    SystemNodeVM nodeFileUpload = new SystemNodeVM() { SysNodeName = "文件上传", NodeType = (int)EvalNodeType.BidUpload, Level = 1, ID = Guid.NewGuid().ToString(), Pre_ID = nodeSign.ID, SysNodeState = (int)BidFlowNodeState.NotBegin };
                    SystemNodeVM nodeOpenBid = new SystemNodeVM() { SysNodeName = "远程开标", NodeType = (int)EvalNodeType.Node_OpenBid, Level = 1, ID = Guid.NewGuid().ToString(), Pre_ID = nodeFileUpload.ID, SysNodeState = (int)BidFlowNodeState.NotBegin };
                    SystemNodeVM nodeResult = new SystemNodeVM() { SysNodeName = "评标结果", NodeType = (int)EvalNodeType.Node_EvalResult, Level = 1, ID = Guid.NewGuid().ToString(), Pre_ID = nodeOpenBid.ID, SysNodeState = (int)BidFlowNodeState.NotBegin };

                    // Level-2 nodes hang off a level-1 step through ParentID and are ordered by
                    // SortNum. The two signing children belong to sign; sign-in, decryption, the
                    // opening result and the business decrypt and result belong to remote opening.
                    SystemNodeVM Lvl2Sign1 = new SystemNodeVM() { SysNodeName = "技术标投标文件签章", NodeType = (int)EvalNodeType.Node_SignPage, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = nodeSign.ID, Pre_ID = nodeBind.ID, SysNodeState = (int)BidFlowNodeState.NotBegin, SortNum = 1 };
                    SystemNodeVM Lvl2Sign2 = new SystemNodeVM() { SysNodeName = "商务标投标文件签章", NodeType = (int)EvalNodeType.Node_SignPage, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = nodeSign.ID, Pre_ID = Lvl2Sign1.ID, SysNodeState = (int)BidFlowNodeState.NotBegin, SortNum = 2 };

                    SystemNodeVM nodeUserSign = new SystemNodeVM() { SysNodeName = "在线签到", NodeType = (int)EvalNodeType.Node_UserSign, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = nodeOpenBid.ID, Pre_ID = nodeFileUpload.ID, SysNodeState = (int)BidFlowNodeState.NotBegin, SortNum = 1 };
                    SystemNodeVM nodeUploadDecrypt = new SystemNodeVM() { SysNodeName = "投标人解密", NodeType = (int)EvalNodeType.Node_UploadDecrypt, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = nodeOpenBid.ID, Pre_ID = nodeUserSign.ID, SysNodeState = (int)BidFlowNodeState.NotBegin, SortNum = 2 };
                    SystemNodeVM nodeOpenDecrypt = new SystemNodeVM() { SysNodeName = "查看开标结果", NodeType = (int)EvalNodeType.Node_OpenDecrypt, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = nodeOpenBid.ID, Pre_ID = nodeUploadDecrypt.ID, SysNodeState = (int)BidFlowNodeState.NotBegin, SortNum = 3 };
                    SystemNodeVM Lvl2OpenDecrypt1 = new SystemNodeVM() { SysNodeName = "商务标文件解密", NodeType = (int)EvalNodeType.Node_BosBidDecrypt, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = nodeOpenBid.ID, Pre_ID = nodeOpenDecrypt.ID, SysNodeState = (int)BidFlowNodeState.NotBegin, SortNum = 4 };
                    SystemNodeVM Lvl2OpenDecrypt2 = new SystemNodeVM() { SysNodeName = "查看商务标结果", NodeType = (int)EvalNodeType.Node_Lvl2OpenDec, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = nodeOpenBid.ID, Pre_ID = Lvl2OpenDecrypt1.ID, SysNodeState = (int)BidFlowNodeState.NotBegin, SortNum = 5 };

                    // Prequalification sections rename the opening, result, decryption and
                    // result-view steps. The result step is chained after the result view, and the
                    // list has 9 nodes with no signing children or business-decrypt nodes.
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        nodeOpenBid.SysNodeName = "资格预审申请文件开启";
                        nodeResult.SysNodeName = "资格预审评审";
                        nodeUploadDecrypt.SysNodeName = "资格预审申请人解密";
                        nodeOpenDecrypt.SysNodeName = "查看文件开启结果";
                        nodeResult.Pre_ID = nodeOpenDecrypt.ID;
                        GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { nodeEdit, nodeBind, nodeSign, nodeFileUpload, nodeOpenBid, nodeUserSign, nodeUploadDecrypt, nodeOpenDecrypt, nodeResult };
                    }
                    else
                    {
                        //投标工具一阶段
                        if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                        {
                            // Single-stage sections use the same 9 nodes as prequalification, with
                            // the default step names.
                            nodeResult.Pre_ID = nodeOpenDecrypt.ID;
                            nodeSign.Pre_ID = nodeBind.ID;
                            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { nodeEdit, nodeBind, nodeSign, nodeFileUpload, nodeOpenBid, nodeUserSign, nodeUploadDecrypt, nodeOpenDecrypt, nodeResult };

                        }
                        else
                        {
                            // Two-stage Pre_IDs join two IDs with "|": upload follows the business
                            // signing child or sign, and result follows either result view. The
                            // list grows to 13 nodes, with the 4 level-2 stage nodes appended
                            // last.
                            nodeFileUpload.Pre_ID = Lvl2Sign2.ID + "|" + nodeSign.ID;
                            nodeResult.Pre_ID = nodeOpenDecrypt.ID + '|' + Lvl2OpenDecrypt2.ID;
                            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { nodeEdit, nodeBind, nodeSign, nodeFileUpload, nodeOpenBid, nodeUserSign, nodeUploadDecrypt, nodeOpenDecrypt, nodeResult, Lvl2Sign1, Lvl2Sign2, Lvl2OpenDecrypt1, Lvl2OpenDecrypt2 };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 流程节点渲染
        /// </summary>
        /// <param name="node"></param>
        private void FinishSysNode(SystemNodeVM node)
        {
            try
            {
                // Hands the step to CommonHelperEx.FinishSysNode and then saves the list.
                // RefreshUI redraws the progress bar and saves again, and any error is logged so a
                // failed save does not interrupt navigation.
                CommonHelperEx.FinishSysNode(node);
                string path = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "SysNodes.xml");
                XMLHelp.SaveToXML(path, GlobalVariableEx.lstSystemNode);
                RefreshUI();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 刷新进度条
        /// </summary>
        private void RefreshUI()
        {
            // Pushes the whole step list into the progress bar and saves it to SysNodes.xml. It
            // touches controls, so callers on other threads wrap it in SafeInvoke.
            ucNodePage NodePage = CommonHelperEx.getInstance<ucNodePage, Panel>(panelNodes, DockStyle.Fill, true);
            NodePage.RefreshNodeState(GlobalVariableEx.lstSystemNode);
            string path = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "SysNodes.xml");
            XMLHelp.SaveToXML(path, GlobalVariableEx.lstSystemNode);
        }

        /// <summary>
        /// 根据标书步骤更新标段状态
        /// </summary>
        private void UpdateNodeStateByBidStatus()
        {
            try
            {
                this.SafeInvoke(() =>
                {
                    // Runs on a BackgroundWorker thread, so the strip is re-enabled through
                    // SafeInvoke; every later UI update here uses SafeInvoke too.
                    plButtonList.Enabled = true;
                });

                // The Handling step is captured before any state changes so the "not submitted"
                // branch can reopen the page the user was on.
                SystemNodeVM currNode = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.SysNodeState == (int)BidFlowNodeState.Handling).FirstOrDefault();
                // For BidStatus "1" or "2" the server is asked for this bidder's uploaded files.
                // The file type used depends on whether the section is prequalification, and
                // reverted uploads, with IsRevert not 0, are discarded.
                if (GlobalVariableEx.CurrentProject.BidStatus == "1" || GlobalVariableEx.CurrentProject.BidStatus == "2")
                {
                    //获取到已经上传的文件
                    IEnumerable<BidderAttachmentRelationVM> availUploadData = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.InvokeSC).GetBidderFileList(new QueryDTO.AttachmentDto
                    {
                        FileType = (GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.资格预审.ToNumericString()) ? (int)FileTypeEnum.BidFile_PPreAudit : (int)FileTypeEnum.BidFile,
                        SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                        BidderID = GlobalVariableEx.CurrentUser.Companyid
                    });

                    availUploadData = availUploadData.Where(a => a.IsRevert == 0).ToList();

                    if (availUploadData == null || availUploadData.Count() == 0)
                    {
                        // With no upload, IsUploadFile is cleared. For status "2" the current page
                        // is reopened, a tip says the file was not submitted in time and bidding
                        // has ended, and the strip is disabled.
                        GlobalVariableEx.IsUploadFile = false;
                        if (GlobalVariableEx.CurrentProject.BidStatus == "2")
                        {
                            if(currNode != null)
                            {
                                this.SafeInvoke(() =>
                                {
                                    nodePage.ClickOneNode(currNode);
                                });
                            }

                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip("未在规定的时间内递交文件，本次投标已结束！", ConfirmButtonType.OK);
                                plButtonList.Enabled = false;
                            });
                        }

                        return;
                    }

                    // With an upload before SubmitEndDate, the sign step and its predecessors,
                    // index and edit, become Handled. After SubmitEndDate the chain from the
                    // upload step is completed instead.
                    GlobalVariableEx.IsUploadFile = true;
                    DateTime currentTime = CommonHelperEx.GetCurrentTime();
                    if (currentTime < GlobalVariableEx.SubmitEndDate)
                    {
                        SystemNodeVM node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_SignPage && a.Level == 1).FirstOrDefault();
                        FinishNodeInInit(node);
                        CommonHelperEx.FinishSysNode(node);
                    }
                    else
                    {
                        SystemNodeVM node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.BidUpload && a.Level == 1).FirstOrDefault();
                        FinishNodeInInit(node);
                        CommonHelperEx.FinishSysNode(node);
                    }
                }
                else if (GlobalVariableEx.CurrentProject.BidStatus == "4" || GlobalVariableEx.CurrentProject.BidStatus == "3")
                {
                    // For BidStatus "3" or "4" the whole chain up to results becomes Handled. In
                    // the single-stage list it walks result, result view, decrypt, sign-in,
                    // upload, sign, index and edit. Sign-in's parent, remote opening, is marked
                    // through ParentID.
                    SystemNodeVM node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_EvalResult && a.Level == 1).FirstOrDefault();
                    FinishNodeInInit(node);
                }
                // After the updates, the first Handling level-1 step is opened; if none is
                // Handling, the results step is opened instead.
                currNode = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.SysNodeState == (int)BidFlowNodeState.Handling).FirstOrDefault();


                this.SafeInvoke(() =>
                {
                    RefreshUI();
                });
                if (currNode != null)
                {
                    this.SafeInvoke(() =>
                    {
                        nodePage.ClickOneNode(currNode);
                    });
                    return;
                }
                else
                {
                    currNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_EvalResult).FirstOrDefault();
                }
                this.SafeInvoke(() =>
                {
                    nodePage.ClickOneNode(currNode);
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 初始化
        /// 节点,将之前步骤节点设置为已完成
        /// </summary>
        /// <param name="nodevm"></param>
        private void FinishNodeInInit(SystemNodeVM nodevm)
        {
            // Recursion finishes the earliest predecessor first and stops at a node with an empty
            // Pre_ID, which in the default lists is only the edit step.
            if (!string.IsNullOrEmpty(nodevm.Pre_ID))
            {
                // Pre_ID may hold several IDs joined by "|", so a substring match is used.
                // FirstOrDefault follows the first node in lstSystemNode order whose ID is
                // contained. For the two-stage upload node (Pre_ID = Lvl2Sign2 | nodeSign),
                // nodeSign comes earlier in the list, so the walk continues through nodeSign →
                // nodeBind → nodeEdit.
                SystemNodeVM pre_Node = GlobalVariableEx.lstSystemNode.Where(a => nodevm.Pre_ID.Contains(a.ID)).FirstOrDefault();
                FinishNodeInInit(pre_Node);
            }
            nodevm.SysNodeState = (int)BidFlowNodeState.Handled;
            //更新父级节点为已完成
            if (!string.IsNullOrEmpty(nodevm.ParentID))
            {
                // A level-2 node also marks its level-1 parent Handled, so finishing any child
                // completes the parent step.
                SystemNodeVM parentNode = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodevm.ParentID).FirstOrDefault();
                parentNode.SysNodeState = (int)BidFlowNodeState.Handled;
            }
        }

        /// <summary>
        /// 时间变化更新状态
        /// </summary>
        /// <returns></returns>
        private int UpdateNodeStateByDateTime()
        {
            // Nothing changes until a file has been uploaded, in which case this returns 0 at
            // once.
            int res = 0;
            //文件未上传时不更新节点
            if (!GlobalVariableEx.IsUploadFile) return 0;
            DateTime currentTime = CommonHelperEx.GetCurrentTime();
            //当前时间小于系统提交节点时间结束时间
            if (GlobalVariableEx.SubmitEndDate != null && currentTime <= GlobalVariableEx.SubmitEndDate)
            {
                // Before submission ends, the index chain is completed; before bid opening, the
                // upload chain; after that NodeTimer is disposed.
                SystemNodeVM node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Node_BindPage).FirstOrDefault();
                FinishNodeInInit(node);
                CommonHelperEx.FinishSysNode(node);
                res = (int)EvalNodeType.BidUpload;
                return 10;
            }
            else if (currentTime <= GlobalVariableEx.bidOpenDate)
            {
                SystemNodeVM node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.BidUpload).FirstOrDefault();
                FinishNodeInInit(node);
                CommonHelperEx.FinishSysNode(node);
                res = (int)EvalNodeType.Node_OpenBid;
                return 11;
            }
            else
            {
                if (NodeTimer != null)
                {
                    NodeTimer.Dispose();
                }
                return res;
            }
        }

        private void AsyncUpdateNode()
        {
            // Runs UpdateNodeStateByBidStatus off the UI thread so the server query does not
            // freeze Load. That method catches its own exceptions, and the completion handler is
            // empty.
            BackgroundWorker work = new BackgroundWorker();
            work.DoWork += (a, b) =>
            {
                UpdateNodeStateByBidStatus();
            };
            work.RunWorkerCompleted += (a, b) =>
            {
            };
            work.RunWorkerAsync();
        }

        private void NodeTimer_Elapsed(object state)
        {
        }
        #endregion

        /// <summary>
        /// 查看招标文件
        /// </summary>
        private void CheckTendFile()
        {
            try
            {
                // Needs a selected project with a tender project name before the viewer is
                // created.
                if (GlobalVariableEx.CurrentProject == null || string.IsNullOrEmpty(GlobalVariableEx.CurrentProject.TendProjectName))
                {
                    MessageBoxWin.ShowTip("请先选择项目！", ConfirmButtonType.OK, FindForm());
                    return;
                }

                frmTendFileView frm = new frmTendFileView();
                // The viewer reports through IsShowForm whether a local tender file exists. If it
                // does, it opens as a centred modal window owned by this form; if not, the viewer
                // is disposed and a tip is shown.
                if (frm.IsShowForm)
                {
                    frm.Activate();
                    frm.Owner = this.FindForm();
                    frm.ShowInTaskbar = false;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);
                }
                else
                {
                    MessageBoxWin.ShowTip("本地暂无招标文件！", ConfirmButtonType.OK, FindForm());
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 保存临时bzc文件
        /// </summary>
        private void SaveTempFile()
        {
            // The default file name has its ".pdf" part replaced, so "X.pdf" is offered as
            // "X.bzcTemp". Cancelling returns before the waiting dialog is created.
            string docName = CommonHelperEx.GetDefaultFileName();
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = string.Format("投标文件|*{0}", ".bzcTemp");
            dialog.FileName = docName.Replace(".pdf", ".bzcTemp");
            if (dialog.ShowDialog() != DialogResult.OK) return;

            string errMsg = string.Empty;
            frmWaiting _frmWaiting = new frmWaiting(true, 30000);
            try
            {
                // Compression runs in the waiting dialog's worker, and the success or error
                // message is marshalled back through SafeInvoke.
                _frmWaiting.DoAction += bkg =>
                {
                    bkg.ReportProgress(0, "正在压缩文件...");
                    if (CommonHelperEx.CompressFileDirToLocal("", "", dialog.FileName, ref errMsg, false))
                    {
                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.Show("保存成功！");
                        });
                    }
                    else
                    {
                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.OK, FindForm());
                        });
                    }

                };
                _frmWaiting.ShowDialog();
                _frmWaiting.Dispose();
            }
            catch (Exception ex)
            {
                // If showing the dialog throws, the error is logged and the waiting dialog is
                // disposed.
                LogHelper.WriteException(ex);
                _frmWaiting.Dispose();
                _frmWaiting.Close();
            }
        }
        #endregion

        private void btnExportBidFile_Click(object sender, EventArgs e)
        {
            // Export writes the same .bzcTemp package that the import button accepts.
            SaveTempFile();
        }

        private void btnSpecialService_Click(object sender, EventArgs e)
        {
            // The dialog receives CurrentNodeVM, which is still null if no step click or
            // transition has set it.
            frmSpecialService frm = new frmSpecialService(this.CurrentNodeVM);
            frm.ShowDialog();
        }
    }
}

/*
 * Runs the bid-opening workflow for the current bidder and section. ucOpenBid1 in the left panel
 * shows the steps. Each time it raises ClickAction, a page for that step replaces the content of
 * the right panel. On construction, a background task asks the business layer how far this bidder
 * has got: opening-check records, then decryption records, then sign-in. It marks the furthest
 * step found, and every step before it, as finished in GlobalVariableEx.lstSystemNode, then
 * redraws ucOpenBid1 on the UI thread. Each step page reports completion through its own event,
 * and this control forwards it to ucOpenBid1.GotoNextStage or to GotoEvalBid.
 */
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Proxy.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 开标
    /// </summary>
    public partial class ucNewOpenBidCtrl : UserControl
    {

        /// <summary>
        /// Raised with a null argument, and only from checkOpenResult_GotoNextPage when the check
        /// page asks to leave the opening.
        /// </summary>
        public event Action<object> GotoEvalBid;//跳转到评标
        /// <summary>
        /// Raised only by the two-stage restore, when a technical-bid check record exists. It is
        /// called from the background task outside SafeInvoke, so handlers run on that thread.
        /// </summary>
        public event Action RefreshLevelOneNode; //刷新1级菜单
        public ucNewOpenBidCtrl()
        {
            InitializeComponent();
            ucOpenBid1.InitializationState();
            // UpdateNode makes blocking business-layer calls, so it runs on a pool thread. Nothing
            // fixes its order relative to Load; that is why each UI refresh inside it goes through
            // SafeInvoke.
            var taskFactory = new System.Threading.Tasks.TaskFactory();
            taskFactory.StartNew(() =>
            {
                UpdateNode();
            });

        }

        /// <summary>
        /// 开标页面加载
        /// </summary>
        private void ucNewOpenBidCtrl_Load(object sender, EventArgs e)
        {
            // IsPrePart "1" selects the prequalification heading. Any other value, or a null
            // current section, gets the plain opening heading.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                ucOpenBid1.HeadText("资格预审文件开启");
            }
            else
            {
                ucOpenBid1.HeadText("开标");
            }

            ucOpenBid1.Init();

            // Removing the handler before adding it keeps a repeated Load from attaching
            // ClickAction twice, which would build every page twice.
            ucOpenBid1.ClickAction -= ClickAction;
            ucOpenBid1.ClickAction += ClickAction;
            // Calls the handler directly with the boxed int CheckResult, so the first page shown
            // is the opening-check result.
            ucOpenBid1.ClickAction.Invoke((int)OpenBidEnum.CheckResult);//进入开标检查结果
        }
        /// <summary>
        /// 事件
        /// </summary>
        private void ClickAction(object obj)
        {
            // Used as the owner of the message boxes shown below.
            var frm = this.FindForm();
           
            // obj arrives as a boxed stage code. ToString followed by Enum.Parse accepts either
            // the number or the member name. A value that matches no case leaves the right panel
            // as it is.
            switch ((OpenBidEnum)Enum.Parse(typeof(OpenBidEnum), obj.ToString()))
            {
                case OpenBidEnum.BidderSign:
                    var ucsigninUI = new NewStyleBidTool.ucNewSignin();
                    ucsigninUI.GotoDecrypt -= new Action<int>(ucsigninUI_GotoDecrypt);
                    ucsigninUI.GotoDecrypt += new Action<int>(ucsigninUI_GotoDecrypt);
                    // Each case replaces the right panel's content, so only one step page is shown
                    // at a time.
                    ucsigninUI.Dock = DockStyle.Fill;
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(ucsigninUI);
                    break;
                case OpenBidEnum.Decrypt:    //进入一阶段的解密
                case OpenBidEnum.DecryptTehBid://进入二阶段技术标的解密
                case OpenBidEnum.DecryptBusinessBid://进入二阶段商务标的解密                    
                    // All three decryption stages share one page type; the stage code passed in
                    // tells it which file to decrypt and is reported back through GotoNext.
                    var decrypt = new ucNewDecrypt((int)obj);
                    decrypt.GotoNext += new Action<int>(decrypt_GotoNext);
                    decrypt.Dock = DockStyle.Fill;
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(decrypt);
                    break;
                case OpenBidEnum.CheckResult:    //一阶段开标结果检查
                case OpenBidEnum.CheckTehBidResult: //二阶技术标开标结果检查
                case OpenBidEnum.CheckBusinessBidResult://二阶段商务标开标结果检查
                    // A DecryptState of 0 blocks every check page. The warning is shown and the
                    // previous page stays, because Clear only runs after this test.
                    if (GlobalVariableEx.DecryptState == 0)
                    {
                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.ShowTip("请解密文件！", ConfirmButtonType.OK, frm);
                        });
                        break;
                    }
                    // Cleared before the prequalification test, so if the opening is not found the
                    // panel is left empty under the warning.
                    splitContainer1.Panel2.Controls.Clear();
                    if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        #region 资格预审
                        IBidFileKeysBLL bidfilekeys = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.BLL);
                        var attrDto = new QueryDTO.AttachDto();
                        attrDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                        attrDto.AttFileType = (int)AttFileType.预审投标文件;
                        attrDto.AuditType = 2;
                        // Inside this branch the test always holds, so AuditType always ends as
                        // the prequalification value rather than 2.
                        if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                        {
                            attrDto.AuditType = (int)AuditType.资格预审;
                        }
                        var lstpublishbidder = bidfilekeys.PublishBidderListBySectinID(attrDto);
                        // The result page is shown only if this company's record is both signed in
                        // and decrypted.
                        var opened = lstpublishbidder.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1 && a.IsBidderDecrypt == 1).FirstOrDefault();
                        if (opened == null)
                        {
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip("资格预审申请文件文件尚未开启！", ConfirmButtonType.OK, frm);
                            });
                            break;
                        }
                        var ucNewPreOpenResult = new UCNewPreOpenResult();
                        ucNewPreOpenResult.Dock = DockStyle.Fill;
                        splitContainer1.Panel2.Controls.Add(ucNewPreOpenResult);

                        #endregion
                    }
                    else
                    {
                        // Non-prequalification sections get the check page for the given stage.
                        // Its GotoNextPage decides between moving on to evaluation and opening the
                        // next stage.
                        var checkOpenResult = new ucNewCheckOpenResult((int)obj);
                        checkOpenResult.GotoNextPage += new Action<bool, int>(checkOpenResult_GotoNextPage);
                        checkOpenResult.Dock = DockStyle.Fill;
                        splitContainer1.Panel2.Controls.Add(checkOpenResult);

                    }

                    break;

            }
        }
        /// <summary>
        /// 恢复数据
        /// </summary>
        private void UpdateNode()
        {
            // A project with BidStatus "3" or "4" skips the restore completely, and all nodes keep
            // their loaded state.
            if (GlobalVariableEx.CurrentProject.BidStatus == "4" ||
                GlobalVariableEx.CurrentProject.BidStatus == "3")
            {
                return;
            }
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                //二阶段
                UpdateTwoStageNode();
            }
            else
            {
                //一阶段
                UpdateOneStageNode();
            }
        }
        /// <summary>
        /// 一阶段恢复节点状态
        /// </summary>
        private void UpdateOneStageNode()
        {
            try
            {
                // Steps are tested from latest to earliest and the first hit returns, so only the
                // furthest step reached is marked. FinishNodeInInit then finishes the earlier ones
                // through the Pre_ID chain.
                var checkResult = GetCheckDecryptResult(OpenBidFileType.技术标与商务标);
                if (checkResult != null)
                {
                    var nodeOpen = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)BidFlowNodeType.开标).FirstOrDefault();
                    // Picks the last child of the level-1 opening node by SortNum. With children
                    // numbered 1, 2 and 3, the one numbered 3 is marked, along with everything
                    // before it.
                    var nodeCheck = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeOpen.ID).OrderBy(a => a.SortNum).LastOrDefault();
                    //先把前面的节点都改为已办完
                    FinishNodeInInit(nodeCheck);
                    CommonHelperEx.FinishSysNode(nodeCheck);

                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                // The title string narrows the decryption lookup to the whole tender file; the
                // two-stage restore passes the technical or business titles instead.
                var decryptresult = GetDecryptResult("投标文件");
                if (decryptresult != null)
                {
                    var node = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 2 && a.NodeType == EvalNodeType.Node_UploadDecrypt.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(node);
                    CommonHelperEx.FinishSysNode(node);
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                var signindata = GetSigninData();
                if (signindata != null)
                {
                    var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标人签到.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(node);
                    CommonHelperEx.FinishSysNode(node);
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Nodes already set by FinishNodeInInit stay set,
                // and the UI refresh for that branch is skipped.
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 二阶段恢复节点状态
        /// </summary>
        private void UpdateTwoStageNode()
        {
            try
            {
                // The two-stage order is business check, business decryption, technical check,
                // technical decryption, then sign-in; the first record found wins.
                var businessCheck = GetCheckDecryptResult(OpenBidFileType.商务标);
                if (businessCheck != null)
                {
                    var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标文件商务标开标检查结果录入.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(node);
                    CommonHelperEx.FinishSysNode(node);
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                var businessDecrypt = GetDecryptResult("投标文件（商务标）");
                if (businessDecrypt != null)
                {
                    var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标文件二次开标_解密投标文件_商务标.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(node);
                    CommonHelperEx.FinishSysNode(node);
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                var techCheck = GetCheckDecryptResult(OpenBidFileType.技术标);
                if (techCheck != null)
                {
                    var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标文件开标检查结果录入.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(node);
                    CommonHelperEx.FinishSysNode(node);
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });

                    // Finishing the technical check completes the first stage, so the level-1 menu
                    // is asked to refresh as well.
                    if (RefreshLevelOneNode != null)
                    {
                        RefreshLevelOneNode();
                    }
                    return;
                }
                var techDecrypt = GetDecryptResult("投标文件（技术标）");
                if (techDecrypt != null)
                {
                    var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标文件_解密投标文件_技术标.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(node);
                    CommonHelperEx.FinishSysNode(node);
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                var signinData = GetSigninData();
                if (signinData != null)
                {
                    var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标人签到.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(node);
                    CommonHelperEx.FinishSysNode(node);
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        ///检查开标结果之后是否要跳转到评标文件编制
        /// </summary>
        void checkOpenResult_GotoNextPage(bool gotoEvalBid, int nextStage)
        {

            // true raises GotoEvalBid to leave the opening; false stays in the opening and moves
            // on to the stage given in nextStage.
            if (gotoEvalBid)
            {
                if (GotoEvalBid != null)
                {
                    GotoEvalBid(null);
                }
            }
            else
            {
                ucOpenBid1.GotoNextStage(nextStage);//跳转到第二阶段；
            }
        }
        /// <summary>
        /// Forwards the stage reported by the decryption page so the step list moves to it.
        /// </summary>
        void decrypt_GotoNext(int stage)
        {
            ucOpenBid1.GotoNextStage(stage);
        }

        /// <summary>
        /// Same forwarding for the sign-in page when it finishes and moves to decryption.
        /// </summary>
        void ucsigninUI_GotoDecrypt(int stage)
        {
            ucOpenBid1.GotoNextStage(stage);
        }
        /// <summary>
        /// 根据标段以及登录账户获取签到数据
        /// </summary>
        private PublishBidder GetSigninData()
        {
            // Defaults to the ordinary tender file with AuditType 2; a prequalification section
            // switches both the file type and the audit type.
            var attrDto = new QueryDTO.AttachDto();
            attrDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            attrDto.AttFileType = (int)AttFileType.投标文件;
            attrDto.AuditType = 2;
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                attrDto.AttFileType = (int)AttFileType.预审投标文件;
                attrDto.AuditType = (int)AuditType.资格预审;
            }
            IBidFileKeysBLL bidfilekeys = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.BLL);
            var lstpublishbidder = bidfilekeys.PublishBidderListBySectinID(attrDto);
            // A missing or empty list returns null without touching SigninState. Only the case
            // where a list exists but has no signed entry for this company resets SigninState to
            // 0.
            if (lstpublishbidder == null || lstpublishbidder.Count <= 0)
            {
                return null;
            }
            // A sign-in counts only if the company is both signed in and has submitted a file.
            var publishModel = lstpublishbidder.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1 && a.IsSubmitFile == 1).FirstOrDefault();
            if (publishModel == null)
            {
                GlobalVariableEx.SigninState = 0;
                return null;
            }
            return publishModel;
        }
        /// <summary>
        /// 根据标段以及登录账户获取解密结果
        /// </summary>
        private QueryDTO.BidFileKeysDto GetDecryptResult(string filetitle)
        {
            var attrDto = new QueryDTO.AttachmentDto();
            attrDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            attrDto.FileType = (int)AttFileType.投标文件;
            attrDto.AuditType = 2;
            attrDto.FileTitle = filetitle;
            // Prequalification is detected here by comparing IsPrePart with the number of
            // AuditType.资格审查 as text.
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == ((int)AuditType.资格审查).ToString())
            {
                attrDto.FileType = (int)AttFileType.预审投标文件;
                attrDto.AuditType = (int)AuditType.资格预审;
            }
            // Runs after the prequalification check, so for a second-stage section the file type
            // is always the two-stage tender file.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                attrDto.FileType = (int)AttFileType.二阶段投标文件;
            }
            IBidFileKeysBLL bidfilekeys = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.BLL);
            var decryptResult = bidfilekeys.GetDecryptBidFileList(attrDto);
            if (decryptResult == null || decryptResult.Count == 0)
            {
                return null;
            }
            // Sorted by SortNumber first, so if this company has several decrypted records, the
            // one with the lowest SortNumber is returned.
            decryptResult = decryptResult.OrderBy(a => a.SortNumber).ToList();
            var bidder = decryptResult.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsBidderDecrypt == 1).FirstOrDefault();
            return bidder;
        }
        /// <summary>
        /// 根据标段及登录账户获取检查结果数据
        /// </summary>
        /// <param name="openBidFileType">开标文件类型：技术标、商务标或技术标商务标不分两阶段开标</param>
        private BidderSigninOpenDataVM GetCheckDecryptResult(OpenBidFileType openBidFileType)
        {
            BidderSigninOpenDataVM model = new BidderSigninOpenDataVM();
            model.BidderID = GlobalVariableEx.CurrentUser.Companyid;
            model.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            IBidderSigninOpenDataBLL bll = ContractMrg.CreateProxy<IBidderSigninOpenDataBLL>(EnumConnectMode.BLL);
            List<BidderSigninOpenDataVM> results = bll.GetVMByBidder(model);
            // Keeps only records whose audit type number, as text, equals IsPrePart, so
            // prequalification and ordinary records are not mixed.
            results = results.Where(a => a.AuditType.Value.ToString() == GlobalVariableEx.CurrentBidsection.IsPrePart).ToList();//阶段匹配
            BidderSigninOpenDataVM checkData = null;
            // Both branches apply the same filter: the first record whose OpenBidType equals the
            // requested file type, or null if none matches.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)//二阶段
            {
                checkData = results.Where(a => a.OpenBidType == openBidFileType.ToInt32()).FirstOrDefault();
            }
            else
            {
                checkData = results.Where(a => a.OpenBidType == openBidFileType.ToInt32()).FirstOrDefault();
            }
            return checkData;
        }

        /// <summary>
        /// Marks nodevm finished after first walking back through its predecessors. Its parent is
        /// also marked, but the parent's own predecessors are not walked. Recursion stops at a node
        /// with an empty Pre_ID. A null node throws, and the callers' try blocks catch it.
        /// </summary>
        private void FinishNodeInInit(SystemNodeVM nodevm)
        {
            if (!string.IsNullOrEmpty(nodevm.Pre_ID))
            {
                // Pre_ID is matched by substring. The predecessor is the first node in list order
                // whose ID is contained in Pre_ID, so only one chain is followed even if Pre_ID
                // names several nodes.
                var pre_node = GlobalVariableEx.lstSystemNode.Where(a => nodevm.Pre_ID.Contains(a.ID)).FirstOrDefault();
                FinishNodeInInit(pre_node);
            }
            nodevm.SysNodeState = (int)SysNodeState.办结;
            if (!string.IsNullOrEmpty(nodevm.ParentID))
            {
                var parentnode = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodevm.ParentID).FirstOrDefault();
                parentnode.SysNodeState = (int)SysNodeState.办结;
            }
        }

    }
}

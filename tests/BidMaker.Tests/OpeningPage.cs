/*
 * Puts the client into the state its opening page expects and then drives that page. SysNodes
 * rebuilds the global workflow node list with NewNode, linking each node to its predecessor by
 * Pre_ID and to its parent by ParentID, and marks the early nodes finished. Open then hosts
 * ucNewOpenBidCtrl, which works from that list and the server. Shown, Steps, ClickStep and Node
 * reach into the page's private controls and the node list so tests can act and assert.
 * MoveOpening rewrites a section's times on the test server, and tests call it before SysNodes and
 * Open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.Model;
using BridaLin.ViewModel;
using Newtonsoft.Json;
using static BidMaker.Tests.ProjectList;

namespace BidMaker.Tests
{
    /// <summary>
    /// The workspace nodes and the opening page as ucMain makes them.
    /// </summary>
    public static class OpeningPage
    {
        /// <summary>
        /// Builds GlobalVariableEx.lstSystemNode as ucMain.InitSysNode does (one-stage, two-stage or
        /// prequalification, as the current section is), then finishes the nodes up to and
        /// including the one given, as the workspace has when the upload is done.
        /// </summary>
        public static void SysNodes(EvalNodeType finishedUpTo = EvalNodeType.BidUpload)
        {
            // Prequalification is keyed on the string "1", and twoStage is only possible when
            // prequal is false, so a prequalification section always gets the one-stage node set.
            bool prequal = GlobalVariableEx.CurrentBidsection.IsPrePart == "1";
            bool twoStage = !prequal && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1;
            // The edit node is the only one to start as Handling; NewNode leaves every other node
            // NotBegin.
            SystemNodeVM edit = NewNode("文件编辑", EvalNodeType.Node_BidFile, null, null, 0);
            edit.SysNodeState = (int)BidFlowNodeState.Handling;
            SystemNodeVM bind = NewNode("评标办法索引", EvalNodeType.Node_BindPage, edit, null, 0);
            SystemNodeVM sign = NewNode("电子签章", EvalNodeType.Node_SignPage, bind, null, 0);
            SystemNodeVM upload = NewNode("文件上传", EvalNodeType.BidUpload, sign, null, 0);
            SystemNodeVM open = NewNode(prequal ? "资格预审申请文件开启" : "远程开标", EvalNodeType.Node_OpenBid, upload, null, 0);
            SystemNodeVM result = NewNode(prequal ? "资格预审评审" : "评标结果", EvalNodeType.Node_EvalResult, open, null, 0);
            // Nodes with a parent become level 2. The two sign nodes sit under sign, and sign-in
            // through check2 sit under open, with SortNum giving their order, 1 to 5.
            SystemNodeVM sign1 = NewNode("技术标投标文件签章", EvalNodeType.Node_SignPage, bind, sign, 1);
            SystemNodeVM sign2 = NewNode("商务标投标文件签章", EvalNodeType.Node_SignPage, sign1, sign, 2);
            SystemNodeVM userSign = NewNode("在线签到", EvalNodeType.Node_UserSign, upload, open, 1);
            SystemNodeVM decrypt = NewNode(prequal ? "资格预审申请人解密" : "投标人解密", EvalNodeType.Node_UploadDecrypt, userSign, open, 2);
            SystemNodeVM check = NewNode(prequal ? "查看文件开启结果" : "查看开标结果", EvalNodeType.Node_OpenDecrypt, decrypt, open, 3);
            SystemNodeVM decrypt2 = NewNode("商务标文件解密", EvalNodeType.Node_BosBidDecrypt, check, open, 4);
            SystemNodeVM check2 = NewNode("查看商务标结果", EvalNodeType.Node_Lvl2OpenDec, decrypt2, open, 5);
            // result first follows check alone; the two-stage branch below widens this to both
            // check nodes.
            result.Pre_ID = check.ID;
            // The one-stage list holds nine nodes. sign1, sign2, decrypt2 and check2 are always
            // created but join the list only for two stages, so their IDs dangle otherwise.
            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { edit, bind, sign, upload, open, userSign, decrypt, check, result };
            if (twoStage)
            {
                // Several predecessors are written as IDs joined by '|', for example "<sign2
                // ID>|<sign ID>" for the upload node.
                upload.Pre_ID = sign2.ID + "|" + sign.ID;
                result.Pre_ID = check.ID + '|' + check2.ID;
                GlobalVariableEx.lstSystemNode.AddRange(new[] { sign1, sign2, decrypt2, check2 });
            }
            EvalNodeType[] before = { EvalNodeType.Node_BidFile, EvalNodeType.Node_BindPage, EvalNodeType.Node_SignPage, EvalNodeType.BidUpload };
            // Nodes are matched by the position of their type in before. With the default
            // BidUpload (index 3), every node typed at index 0 to 3 is finished, including the
            // level-2 sign nodes, because they share Node_SignPage. A finishedUpTo outside before
            // gives -1, and nothing is finished. ToList snapshots the matches before FinishSysNode
            // runs.
            foreach (SystemNodeVM node in GlobalVariableEx.lstSystemNode.Where(n => Array.IndexOf(before, (EvalNodeType)n.NodeType) >= 0
                && Array.IndexOf(before, (EvalNodeType)n.NodeType) <= Array.IndexOf(before, finishedUpTo)).ToList())
            {
                CommonHelperEx.FinishSysNode(node);
            }
        }

        /// <summary>
        /// Each call draws a fresh GUID, so every rebuild gives new IDs and Pre_ID links only
        /// within one rebuild.
        /// </summary>
        private static SystemNodeVM NewNode(string name, EvalNodeType type, SystemNodeVM pre, SystemNodeVM parent, int sortNum)
        {
            return new SystemNodeVM
            {
                SysNodeName = name,
                NodeType = (int)type,
                Level = parent == null ? 1 : 2,
                ID = Guid.NewGuid().ToString(),
                Pre_ID = pre == null ? null : pre.ID,
                ParentID = parent == null ? null : parent.ID,
                SysNodeState = (int)BidFlowNodeState.NotBegin,
                SortNum = sortNum
            };
        }

        /// <summary>
        /// Opens the opening page as ucMain does after gotoOpenBidEvent, in a content panel of the
        /// host, and lets its restore from the server finish.
        /// </summary>
        public static ucNewOpenBidCtrl Open(Form host)
        {
            // The panel fills the host and is brought to the front so it covers whatever content
            // the host already shows.
            Panel panelContent = new Panel { Dock = DockStyle.Fill };
            host.Controls.Add(panelContent);
            panelContent.BringToFront();
            ucNewOpenBidCtrl ctrl = new ucNewOpenBidCtrl();
            ctrl.Dock = DockStyle.Fill;
            panelContent.Controls.Add(ctrl);
            // Returning only after Settle means callers see node states already restored from the
            // server.
            SignPage.Settle();
            return ctrl;
        }

        public static T Shown<T>(ucNewOpenBidCtrl ctrl) where T : Control
        {
            // The view currently shown in the right pane; Single throws when no control of that
            // type is shown or when more than one is.
            return Field<SplitContainer>(ctrl, "splitContainer1").Panel2.Controls.OfType<T>().Single();
        }

        /// <summary>
        /// The step labels of the navigator, top down.
        /// </summary>
        public static Label[] Steps(ucNewOpenBidCtrl ctrl)
        {
            return Field<Panel>(Field<ucNewOpenBid>(ctrl, "ucOpenBid1"), "pnlTopSub").Controls.OfType<Label>().ToArray();
        }

        public static void ClickStep(ucNewOpenBidCtrl ctrl, string text)
        {
            // Raises the protected OnClick through reflection so the label's Click handlers run as
            // a user click would.
            Call(Steps(ctrl).Single(l => l.Text == text), typeof(Control), "OnClick", EventArgs.Empty);
        }

        public static SystemNodeVM Node(EvalNodeType type)
        {
            // Filters on level 2 because Node_SignPage appears at both levels. Single throws for a
            // type that is not in the list, such as Node_Lvl2OpenDec in a one-stage section.
            return GlobalVariableEx.lstSystemNode.Single(n => n.NodeType == (int)type && n.Level == 2);
        }

        /// <summary>
        /// Moves the section's deadline and opening time (minutes from the server's start) with the
        /// server stand-in's test call; null puts back the seed's.
        /// </summary>
        public static void MoveOpening(string bidSectionID, int? submitEndMinutes = -2, int? openMinutes = -1)
        {
            // The seeded record is read from the server store's sections.json, so a reset always
            // restores the original times.
            Section seed = JsonConvert.DeserializeObject<Section[]>(System.IO.File.ReadAllText(TestEnvironment.Server.Store.DataFile("sections.json")))
                .Single(s => s.BidSectionID == bidSectionID);
            Section moved = new Section { BidSectionID = bidSectionID, SubmitEndMinutes = submitEndMinutes, OpenMinutes = openMinutes };
            // A null deadline sends the seed record back, and openMinutes is then ignored. The
            // defaults -2 and -1 place the deadline one minute before the opening.
            if (submitEndMinutes == null)
            {
                moved = seed;
            }
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Posts the record as UTF-8 JSON; UploadString throws if the server answers with
                // an error status.
                client.UploadString(TestEnvironment.Server.BaseAddress + "/test/MoveOpening", JsonConvert.SerializeObject(moved));
            }
        }
    }
}

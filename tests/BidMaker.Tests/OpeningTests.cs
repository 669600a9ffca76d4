using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.Model;
using BridaLin.ViewModel;
using Xunit;
using static BidMaker.Tests.ProjectList;

namespace BidMaker.Tests
{
    public class OpeningTests : IDisposable
    {
        private readonly List<string> messages = new List<string>();
        private readonly Store store = TestEnvironment.Server.Store;

        public OpeningTests()
        {
            Dispose();
        }

        /// <summary>
        /// Removes the bidder's uploads and its sign-in, decryptions and confirmations.
        /// </summary>
        public void Dispose()
        {
            new UploadTests().Dispose();
            lock (store)
            {
                store.Signins.RemoveAll(s => s.BidderID == "C0001");
                store.OpenLists.RemoveAll(o => o.BidderID == "C0001");
                store.ConfirmedResults.RemoveAll(r => r.BidderID == "C0001");
            }
        }

        /// <summary>
        /// The level-1 and level-2 nodes as ucMain.InitSysNode builds them, the upload finished.
        /// </summary>
        private static void SysNodes(bool twoStage)
        {
            SystemNodeVM upload = new SystemNodeVM { NodeType = (int)EvalNodeType.BidUpload, Level = 1, ID = Guid.NewGuid().ToString(), SysNodeState = (int)BidFlowNodeState.Handled };
            SystemNodeVM open = new SystemNodeVM { NodeType = (int)EvalNodeType.Node_OpenBid, Level = 1, ID = Guid.NewGuid().ToString(), Pre_ID = upload.ID, SysNodeState = (int)BidFlowNodeState.Handling };
            SystemNodeVM sign = new SystemNodeVM { NodeType = (int)EvalNodeType.Node_UserSign, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = open.ID, Pre_ID = upload.ID, SysNodeState = (int)BidFlowNodeState.Handling, SortNum = 1 };
            SystemNodeVM decrypt = new SystemNodeVM { NodeType = (int)EvalNodeType.Node_UploadDecrypt, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = open.ID, Pre_ID = sign.ID, SortNum = 2 };
            SystemNodeVM check = new SystemNodeVM { NodeType = (int)EvalNodeType.Node_OpenDecrypt, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = open.ID, Pre_ID = decrypt.ID, SortNum = 3 };
            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { upload, open, sign, decrypt, check };
            if (twoStage)
            {
                SystemNodeVM decrypt2 = new SystemNodeVM { NodeType = (int)EvalNodeType.Node_BosBidDecrypt, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = open.ID, Pre_ID = check.ID, SortNum = 4 };
                SystemNodeVM check2 = new SystemNodeVM { NodeType = (int)EvalNodeType.Node_Lvl2OpenDec, Level = 2, ID = Guid.NewGuid().ToString(), ParentID = open.ID, Pre_ID = decrypt2.ID, SortNum = 5 };
                GlobalVariableEx.lstSystemNode.AddRange(new[] { decrypt2, check2 });
            }
        }

        /// <summary>
        /// Uploads the section's sealed bid and opens the opening page as ucMain does after
        /// gotoOpenBidEvent.
        /// </summary>
        private void WithOpeningPage(string bidSectionID, bool twoStage, Action<ucNewOpenBidCtrl> act)
        {
            Enter("bidder01", bidSectionID, messages, hone =>
            {
                SignPage.CreateAndSeal(hone);
                ucUploadFile upload = UploadTests.Open(hone);
                UploadTests.Answering();
                Field<Button>(upload, "btnUpload").PerformClick();
                SysNodes(twoStage);
                Panel panelContent = new Panel { Dock = DockStyle.Fill };
                hone.Controls.Add(panelContent);
                panelContent.BringToFront();
                ucNewOpenBidCtrl ctrl = new ucNewOpenBidCtrl();
                ctrl.Dock = DockStyle.Fill;
                panelContent.Controls.Add(ctrl);
                SignPage.Settle();
                act(ctrl);
            });
        }

        private static T Shown<T>(ucNewOpenBidCtrl ctrl) where T : Control
        {
            return Field<SplitContainer>(ctrl, "splitContainer1").Panel2.Controls.OfType<T>().Single();
        }

        [Fact]
        public void OneStageSignInDecryptAndConfirmRaiseTheEvaluation()
        {
            bool eval = false;
            string values = null;
            WithOpeningPage("S001", false, ctrl =>
            {
                ctrl.GotoEvalBid += o => eval = true;
                UploadTests.Answering();
                Field<ucNewOpenBid>(ctrl, "ucOpenBid1").GotoNextStage(3);
                Field<Button>(Shown<ucNewSignin>(ctrl), "btnSignin").PerformClick();
                UploadTests.Answering();
                Field<Button>(Shown<ucNewDecrypt>(ctrl), "btnDecrypt").PerformClick();
                ucNewCheckOpenResult check = Shown<ucNewCheckOpenResult>(ctrl);
                values = string.Join(",", (Field<DataGridView>(check, "gridOpenResult").DataSource as System.Data.DataTable).Rows[0].ItemArray);
                Field<Button>(check, "btnConfirm").PerformClick();
            });
            Assert.True(eval, string.Join("|", messages));
            Assert.Contains("解密成功！", messages);
            Assert.Contains(store.ConfirmedResults, r => r.BidderID == "C0001" && r.OpenBidType == (int)OpenBidFileType.技术标与商务标);
            Assert.False(string.IsNullOrEmpty(values));
        }
    }
}

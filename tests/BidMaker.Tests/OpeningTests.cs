/*
 * Drives the opening page end to end against the test server. Each test enters a section as
 * bidder01, seals and uploads its bid, moves the opening time, rebuilds the workflow nodes and
 * opens the page. It then steps through sign-in, decryption and confirmation by clicking the
 * page's private buttons. Messages shown to the user collect in messages, and WithOpeningPage
 * clears them just before the page opens so assertions see only the page's own. The constructor
 * and Dispose both clear bidder C0001's server records, restore the section times and reset the
 * global states, so each test starts from the seeded store.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.Model;
using BridaLin.ViewModel;
using CryptoKitLib;
using Xunit;
using static BidMaker.Tests.OpeningPage;
using static BidMaker.Tests.ProjectList;

namespace BidMaker.Tests
{
    public class OpeningTests : IDisposable
    {
        /// <summary>
        /// Filled through the message hook that Enter installs; tests assert on its exact contents
        /// and order.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        private readonly Store store = TestEnvironment.Server.Store;

        public OpeningTests()
        {
            // Clearing at construction as well as at Dispose means a test does not inherit records
            // a failed run left behind.
            Dispose();
        }

        /// <summary>
        /// Removes the bidder's uploads, its sign-ins, decryptions and confirmations, and puts back
        /// the sections' opening times.
        /// </summary>
        public void Dispose()
        {
            // Uploads are removed first through UploadTests' own cleanup. The store is then locked
            // because the server handles requests against these same lists.
            new UploadTests().Dispose();
            lock (store)
            {
                store.Signins.RemoveAll(s => s.BidderID == "C0001");
                store.OpenLists.RemoveAll(o => o.BidderID == "C0001");
                store.ConfirmedResults.RemoveAll(r => r.BidderID == "C0001");
            }
            foreach (string id in new[] { "S001", "S002", "S003" })
            {
                // A null deadline restores the seeded times of the three sections these tests
                // move.
                MoveOpening(id, null);
            }
            // These are static globals that outlive any one page, so they are reset by hand.
            GlobalVariableEx.DecryptState = 0;
            GlobalVariableEx.SigninState = 0;
        }

        /// <summary>
        /// Uploads the section's sealed bid, moves its opening to now and opens the opening page as
        /// ucMain does after gotoOpenBidEvent.
        /// </summary>
        private void WithOpeningPage(string bidSectionID, Action<Form, ucNewOpenBidCtrl> act)
        {
            Enter("bidder01", bidSectionID, messages, hone =>
            {
                SignPage.CreateAndSeal(hone);
                ucUploadFile upload = UploadTests.Open(hone);
                UploadTests.Answering();
                Field<Button>(upload, "btnUpload").PerformClick();
                // Removing the upload view's panel leaves Open's new panel as the host's only
                // page.
                hone.Controls.Remove(upload.Parent);
                // The order matters: the bid is uploaded under the seeded times, then the opening
                // is moved, and only then are the nodes rebuilt for the current section.
                MoveOpening(bidSectionID);
                SysNodes();
                // Cleared here so that messages from entering and uploading are not counted
                // against the page.
                messages.Clear();
                act(hone, Open(hone));
            });
        }

        private static void SignIn(ucNewOpenBidCtrl ctrl)
        {
            // Jumps the navigator directly to the stage that shows ucNewSignin, whose button is
            // then pressed.
            Field<ucNewOpenBid>(ctrl, "ucOpenBid1").GotoNextStage(3);
            Field<Button>(Shown<ucNewSignin>(ctrl), "btnSignin").PerformClick();
        }

        private static void Decrypt(ucNewOpenBidCtrl ctrl)
        {
            UploadTests.Answering();
            Field<Button>(Shown<ucNewDecrypt>(ctrl), "btnDecrypt").PerformClick();
        }

        private static DataTable Record(ucNewOpenBidCtrl ctrl)
        {
            // The as-cast yields null if the grid is bound to anything other than a DataTable.
            return Field<DataGridView>(Shown<ucNewCheckOpenResult>(ctrl), "gridOpenResult").DataSource as DataTable;
        }

        private static void Confirm(ucNewOpenBidCtrl ctrl)
        {
            Field<Button>(Shown<ucNewCheckOpenResult>(ctrl), "btnConfirm").PerformClick();
        }

        [Fact]
        public void PageShowsItsTitleAndTheOpeningStepsAndRefusesAStepNotBegun()
        {
            string title = null;
            string[] steps = null;
            WithOpeningPage("S001", (hone, ctrl) =>
            {
                title = Field<Label>(Field<ucNewOpenBid>(ctrl, "ucOpenBid1"), "labTitle").Text;
                steps = Steps(ctrl).Select(l => l.Text).ToArray();
                // Clicking the decryption step before signing in is expected to be refused.
                ClickStep(ctrl, "在线解密");
            });
            Assert.Equal("开标", title);
            Assert.Equal(new[] { "在线签到", "在线解密", "确认唱标结果" }, steps);
            // The first message appears while the page opens, because the list was cleared just
            // before Open; the second comes from the refused click.
            Assert.Equal(new[] { "请解密文件！", "此步骤尚未开始" }, messages);
        }

        [Fact]
        public void OneStageSignInDecryptAndConfirmRaiseTheEvaluation()
        {
            bool eval = false;
            DataTable record = null;
            WithOpeningPage("S001", (hone, ctrl) =>
            {
                ctrl.GotoEvalBid += o => eval = true;
                SignIn(ctrl);
                Decrypt(ctrl);
                record = Record(ctrl);
                Confirm(ctrl);
            });
            Assert.True(eval, string.Join("|", messages));
            Assert.Contains("解密成功！", messages);
            // A one-stage section stores a single confirmation that covers both parts of the bid.
            Assert.Contains(store.ConfirmedResults, r => r.BidderID == "C0001" && r.OpenBidType == (int)OpenBidFileType.技术标与商务标);
            Assert.Equal(new[] { "广州市城建设计院有限公司", "深圳市华建工程有限公司" }, record.Rows.Cast<DataRow>().Select(r => r["投标人"]));
            // The current user's row is joined with commas, so an empty field shows as ",,", as in
            // "A,,B".
            string row = record.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).Single(r => r.StartsWith(GlobalVariableEx.CurrentUser.UserCompany + ","));
            Assert.DoesNotContain(",,", row);
        }

        [Fact]
        public void TwoStageDecryptsAndConfirmsEachStageBeforeTheEvaluation()
        {
            bool eval = false;
            string shownAfterFirst = null;
            WithOpeningPage("S002", (hone, ctrl) =>
            {
                ctrl.GotoEvalBid += o => eval = true;
                SignIn(ctrl);
                Decrypt(ctrl);
                Confirm(ctrl);
                // After the first stage is confirmed, the page returns to the decryption view with
                // the second-stage title, and the evaluation has not been raised yet.
                shownAfterFirst = Field<Label>(Shown<ucNewDecrypt>(ctrl), "labTitle").Text;
                Assert.False(eval);
                Decrypt(ctrl);
                Confirm(ctrl);
            });
            Assert.True(eval, string.Join("|", messages));
            Assert.Equal("解密二阶段文件", shownAfterFirst);
            // Two confirmations are expected for S002, the first stage's type and then the
            // second's, in that order.
            Assert.Equal(new[] { (int)OpenBidFileType.技术标, (int)OpenBidFileType.商务标 },
                store.ConfirmedResults.Where(r => r.BidderID == "C0001" && r.SectionSourceID == "S002").Select(r => r.OpenBidType));
            // This node exists only in the two-stage list, so the check also confirms the
            // two-stage nodes were built.
            Assert.Equal((int)SysNodeState.办结, Node(EvalNodeType.Node_Lvl2OpenDec).SysNodeState);
        }

        [Fact]
        public void AKeyThatDoesNotOpenTheUploadIsRefusedAndChangesNothing()
        {
            int decryptState = -1;
            WithOpeningPage("S001", (hone, ctrl) =>
            {
                SignIn(ctrl);
                lock (store)
                {
                    // Only the current key, not a reverted one, is swapped: its envelope now wraps
                    // a random GUID for the same CA key, so it opens but does not unlock the
                    // upload.
                    BidFileKeysVM key = store.BidFileKeys.Single(k => k.BidderID == "C0001" && k.IsRevert != 1);
                    key.BidderEncrypKey = CaKey.EncryptEnvelope(Guid.NewGuid().ToString(), CaKey.Open());
                }
                Decrypt(ctrl);
                decryptState = GlobalVariableEx.DecryptState;
                // The decryption node stays Handling, so the bidder can try again.
                Assert.Equal((int)BidFlowNodeState.Handling, Node(EvalNodeType.Node_UploadDecrypt).SysNodeState);
            });
            Assert.StartsWith("文件解密失败", messages.Last());
            // decryptState starts at -1, so reading 0 proves the value was actually read inside
            // the page callback.
            Assert.Equal(0, decryptState);
            Assert.DoesNotContain(store.OpenLists, o => o.BidderID == "C0001");
            // A refused decryption leaves nothing behind on the server: no opening list entry and
            // no decrypt flag on the relation.
            Assert.DoesNotContain(store.Relations, r => r.BidderID == "C0001" && r.IsBidderDecrypt == 1);
        }

        [Fact]
        public void ConfirmBeforeDecryptionIsRefused()
        {
            Control shown = null;
            WithOpeningPage("S001", (hone, ctrl) =>
            {
                SignIn(ctrl);
                // Jumps straight to the confirmation stage without decrypting; the page is
                // expected to fall back to the decryption view with a prompt.
                Field<ucNewOpenBid>(ctrl, "ucOpenBid1").GotoNextStage(5);
                shown = Field<SplitContainer>(ctrl, "splitContainer1").Panel2.Controls.Cast<Control>().Single();
            });
            Assert.Equal("请解密文件！", messages.Last());
            Assert.IsType<ucNewDecrypt>(shown);
            Assert.DoesNotContain(store.ConfirmedResults, r => r.BidderID == "C0001");
        }

        [Fact]
        public void PageOpenedAgainRestoresTheStepsDoneFromTheServer()
        {
            int[] states = null;
            WithOpeningPage("S001", (hone, ctrl) =>
            {
                SignIn(ctrl);
                Decrypt(ctrl);
                // The page's panel is dropped and the nodes are rebuilt with fresh IDs and
                // NotBegin states. Any finished states after reopening can therefore only come
                // from the server restore.
                hone.Controls.Remove(ctrl.Parent);
                SysNodes();
                Open(hone);
                states = new[] { EvalNodeType.Node_UserSign, EvalNodeType.Node_UploadDecrypt, EvalNodeType.Node_OpenDecrypt }.Select(t => Node(t).SysNodeState).ToArray();
            });
            Assert.Equal(new[] { (int)SysNodeState.办结, (int)SysNodeState.办结, (int)BidFlowNodeState.Handling }, states);
        }

        [Fact]
        public void PrequalificationResultTipsBeforeSignInAndDecryptionThenListsTheBidder()
        {
            bool tipBefore = false, tipAfter = true;
            List<PublishBidder> rows = null;
            WithOpeningPage("S003", (hone, ctrl) =>
            {
                // Added straight to the host before sign-in so it loads on its own; the tip label
                // is expected to show while nothing is done.
                UCNewPreOpenResult before = new UCNewPreOpenResult();
                hone.Controls.Add(before);
                tipBefore = Field<Label>(before, "lblTips").Visible;
                hone.Controls.Remove(before);
                SignIn(ctrl);
                Decrypt(ctrl);
                UCNewPreOpenResult after = Shown<UCNewPreOpenResult>(ctrl);
                tipAfter = Field<Label>(after, "lblTips").Visible;
                // The as-cast gives null if the grid holds any other source, which would make
                // Single below throw.
                rows = Field<DevExpress.XtraGrid.GridControl>(after, "gridBidderList").DataSource as List<PublishBidder>;
            });
            Assert.True(tipBefore, string.Join("|", messages));
            Assert.False(tipAfter, string.Join("|", messages));
            PublishBidder row = rows.Single();
            Assert.Equal(GlobalVariableEx.CurrentUser.UserCompany, row.BidderName);
            Assert.NotNull(row.UpLoadTime);
            Assert.Equal(new[] { "已签到", "已递交", "解密成功" }, new[] { row.IssignDescription, row.UploadDescription, row.DecryptDescription });
        }

        [Fact]
        public void PrequalificationResultWithTheServerUnreachableLoadsWithoutAList()
        {
            string address = BridaLin.ServiceLib.Utility.ServiceConfig.ToolAzureAddr;
            // Starts as a non-null value so that Assert.Null passes only if the callback ran and
            // read a null DataSource.
            object rows = "";
            Enter("bidder01", "S003", messages, hone =>
            {
                // Points the service address at a local port where nothing answers; the finally
                // block puts the address back even if loading throws.
                BridaLin.ServiceLib.Utility.ServiceConfig.ToolAzureAddr = "http://127.0.0.1:9";
                UCNewPreOpenResult result = new UCNewPreOpenResult();
                try
                {
                    // Adding the control to the host makes it load, which is when it calls the
                    // server.
                    hone.Controls.Add(result);
                }
                finally
                {
                    BridaLin.ServiceLib.Utility.ServiceConfig.ToolAzureAddr = address;
                }
                rows = Field<DevExpress.XtraGrid.GridControl>(result, "gridBidderList").DataSource;
            });
            Assert.Null(rows);
        }
    }
}

/*
 * Drives the bidder's workspace through section S001 with real button clicks against the test
 * server. After each step it records both the node bar on screen and the node states saved to
 * SysNodes.xml. Each test enters S001 as bidder01 through Enter, waits for the import page that
 * the workspace reopens after restoring node states, then imports, binds, seals and uploads. One
 * test goes on through sign-in, decryption and confirmation; the other checks a refused node, a
 * closed editing node and a withdrawal. Every recorded entry joins Bar and Saved, so it is twelve
 * digits: six on screen, then six saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.BidMaker.UI.Ctls;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Xunit;
using static BidMaker.Tests.ProjectList;

namespace BidMaker.Tests
{
    /// <summary>
    /// The workspace (ucMain in frmHone) moved through its nodes with its button bar.
    /// </summary>
    public class WorkspaceFlowTests : IDisposable
    {
        /// <summary>
        /// Every message box text shown while Enter runs, in order, so each test can compare the
        /// whole dialogue at once.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        private readonly Store store = TestEnvironment.Server.Store;
        /// <summary>
        /// The flow test moves this section's deadline and opening time into the past; Dispose puts
        /// them back.
        /// </summary>
        private readonly Section section = TestEnvironment.Server.Store.Section("S001");

        public WorkspaceFlowTests()
        {
            // Runs the cleanup before each test as well, so records left by an earlier or aborted
            // run cannot change the starting node states.
            Dispose();
        }

        /// <summary>
        /// Removes the bidder's uploads, sign-ins, decryptions and confirmations and puts back the
        /// sections' deadlines and opening times, as the opening tests do.
        /// </summary>
        public void Dispose()
        {
            new OpeningTests().Dispose();
            // Resets the global upload flag so the next workspace starts with it false.
            GlobalVariableEx.IsUploadFile = false;
        }

        private static ucMain Main(frmHone hone)
        {
            // Single throws if the content panel holds no workspace or more than one.
            return Field<Panel>(hone, "pnlContent").Controls.OfType<ucMain>().Single();
        }

        /// <summary>
        /// The import page, once the workspace has opened it again after restoring the node states
        /// from the server on a worker.
        /// </summary>
        private static ucBidFileImport Opened(ucMain main)
        {
            Panel content = Field<Panel>(main, "panelContent");
            Control first = content.Controls[0];
            // Waits up to 10 seconds, pumping messages, until the control first shown is replaced.
            // Without this, Shown could return the page that was there before the restore.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (content.Controls[0] == first && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return Shown<ucBidFileImport>(main);
        }

        private static T Shown<T>(ucMain main) where T : Control
        {
            Panel content = Field<Panel>(main, "panelContent");
            // Settles up to 40 times until exactly one page of type T is present, then once more
            // so that page finishes loading. Single then throws if the page never appeared.
            for (int i = 0; i < 40 && content.Controls.OfType<T>().Count() != 1; i++)
            {
                SignPage.Settle();
            }
            SignPage.Settle();
            return content.Controls.OfType<T>().Single();
        }

        /// <summary>
        /// The states of the node bar, left to right (0 not begun, 1 in progress, 2 done).
        /// </summary>
        private static string Bar(ucMain main)
        {
            ucNodePage page = Field<ucNodePage>(main, "nodePage");
            // Reads each node's private nodeStage and joins the numbers. Six nodes with only the
            // first in progress read 100000.
            return string.Concat(Field<FlowLayoutPanel>(page, "flowLayoutPanel1").Controls.Cast<UINode>()
                .Select(n => (int)Field<BidFlowNodeState>(n, "nodeStage")));
        }

        private static T Step<T>(ucNewOpenBidCtrl opening) where T : Control
        {
            return Field<SplitContainer>(opening, "splitContainer1").Panel2.Controls.OfType<T>().Single();
        }

        private static string Saved()
        {
            List<SystemNodeVM> nodes = XMLHelp.LoadFromXml<List<SystemNodeVM>>(Path.Combine(SectionFolder("S001"), "SysNodes.xml"));
            // Only level 1 nodes appear on the bar, so filtering keeps this string the same length
            // as Bar's.
            return string.Concat(nodes.Where(n => n.Level == 1).Select(n => n.SysNodeState));
        }

        private static void Next(ucMain main, string button)
        {
            // The bar's buttons sit in its first child control. Single by text throws if a label
            // is missing or doubled, so a changed bar fails loudly.
            Field<Panel>(main, "plButtonList").Controls.OfType<ucButtonList>().Single().Controls[0].Controls.Cast<Button>()
                .Single(b => b.Text == button).PerformClick();
        }

        private static void ClickNode(ucMain main, string name)
        {
            UINode node = Field<FlowLayoutPanel>(Field<ucNodePage>(main, "nodePage"), "flowLayoutPanel1").Controls.Cast<UINode>()
                .Single(n => ((SystemNodeVM)n.Tag).SysNodeName == name);
            // Invokes the node's protected OnMouseClick through Call with a left click at 5,5, the
            // same path a real mouse click takes.
            Call(node, typeof(UINode), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>
        /// From the import page that the workspace shows, imports and fills, binds, seals and
        /// uploads with the button bar, noting the node bar and the saved nodes after each step.
        /// </summary>
        private static ucUploadFile Upload(ucMain main, List<string> bars)
        {
            ImportPage.Fill(Shown<ucBidFileImport>(main), SignPage.BidPdf());
            Next(main, "去索引页码");
            IndexPage.BindAll(Shown<ucBindEvalMethod>(main));
            // After binding, the first node is done and the second in progress, so this entry
            // reads 210000210000.
            bars.Add(Bar(main) + Saved());
            Next(main, "去签章");
            Shown<ucNewSignBidFileEx>(main);
            bars.Add(Bar(main) + Saved());
            // The PIN is entered before the seal button is clicked, so sealing has a PIN to use.
            SignPage.EnterPin("123456");
            Next(main, "签章");
            Next(main, "去上传文件");
            ucUploadFile upload = Shown<ucUploadFile>(main);
            bars.Add(Bar(main) + Saved());
            string copy = Path.Combine(ImportPage.Input, "未加密副本.bzc");
            // Deletes any earlier unencrypted copy so the upload writes a fresh file, and has the
            // dialogs answered with this path.
            File.Delete(copy);
            UploadTests.Answering(copy);
            Field<Button>(upload, "btnUpload").PerformClick();
            return upload;
        }

        private static bool Declined(string message)
        {
            // True for the prompt about the opening list confirmation letter; both flow tests pass
            // this to Enter.
            return message.StartsWith("注意电子开标一览表确认函");
        }

        [Fact]
        public void OneStageSectionGoesFromEditingToTheEvaluationWithTheButtonBar()
        {
            List<string> bars = new List<string>();
            Enter("bidder01", "S001", messages, hone =>
            {
                ucMain main = Main(hone);
                Opened(main);
                bars.Add(Bar(main) + Saved());
                ucUploadFile upload = Upload(main, bars);
                // Putting the submission end two minutes and the opening one minute in the past
                // lets the opening page be entered right after the upload.
                section.SubmitEndMinutes = -2;
                section.OpenMinutes = -1;
                Field<Button>(upload, "btnGotoOpenBid").PerformClick();
                ucNewOpenBidCtrl opening = Shown<ucNewOpenBidCtrl>(main);
                bars.Add(Bar(main) + Saved());
                Label[] steps = Field<Panel>(Field<ucNewOpenBid>(opening, "ucOpenBid1"), "pnlTopSub").Controls.OfType<Label>().ToArray();
                // Clicking the first label of the opening step bar puts the sign-in step in the
                // split container's right panel, where Step finds it.
                Call(steps[0], typeof(Control), "OnClick", EventArgs.Empty);
                Field<Button>(Step<ucNewSignin>(opening), "btnSignin").PerformClick();
                UploadTests.Answering();
                Field<Button>(Step<ucNewDecrypt>(opening), "btnDecrypt").PerformClick();
                Field<Button>(Step<ucNewCheckOpenResult>(opening), "btnConfirm").PerformClick();
                Shown<ucInquiryCtrl>(main);
                bars.Add(Bar(main) + Saved());
            }, true, Declined);
            // Each entry is six on-screen digits followed by six saved digits. One more node
            // becomes done at each step until all six read 2.
            Assert.Equal(new[] { "100000100000", "210000210000", "221000221000", "222100222100", "222210222210", "222221222221" }, bars);
            Assert.Equal(new[] { "注意电子开标一览表确认函需要电子签章，是否返回确认？", "文件上传成功", "保存本地成功,请按照招标文件要求携带电子投标文件及CA数字证书至开标现场！", "请解密文件！", "解密成功！" }, messages);
            Assert.Contains(store.ConfirmedResults, r => r.BidderID == "C0001" && r.SectionSourceID == "S001");
        }

        [Fact]
        public void NodeNotBegunIsRefusedAnUploadClosesTheEditingAndAWithdrawalReturnsToIt()
        {
            string uploaded = null, withdrawn = null;
            Enter("bidder01", "S001", messages, hone =>
            {
                ucMain main = Main(hone);
                Opened(main);
                // The signature node has not begun yet, so the "step not begun" message comes
                // first in the list.
                ClickNode(main, "电子签章");
                ucUploadFile upload = Upload(main, new List<string>());
                ClickNode(main, "文件编辑");
                // After the upload, clicking file editing leaves the upload page shown and gives
                // the "already uploaded" message; the bar reads 222100.
                uploaded = Bar(main) + Shown<ucUploadFile>(main).GetType().Name;
                UploadTests.Answering();
                // Clicking the rollback cell of the first row withdraws the file. The bar and the
                // saved nodes go back to 100000100000, and the import page opens again.
                ClickCell(Field<GridControl>(upload, "gridControl1"), 0, Field<GridColumn>(upload, "gcRollback"));
                withdrawn = Bar(main) + Saved() + Shown<ucBidFileImport>(main).GetType().Name;
            }, true, Declined);
            Assert.Equal("222100ucUploadFile", uploaded);
            Assert.Equal("100000100000ucBidFileImport", withdrawn);
            Assert.Equal(new[] { "此步骤尚未开始！", "注意电子开标一览表确认函需要电子签章，是否返回确认？", "文件上传成功", "保存本地成功,请按照招标文件要求携带电子投标文件及CA数字证书至开标现场！",
                "文件已上传，无法修改文件！", "您确定撤回该文件吗？", "文件撤回成功" }, messages);
        }
    }
}

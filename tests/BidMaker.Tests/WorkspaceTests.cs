/*
 * Checks the workspace's parts first on their own and then inside a running workspace. The node
 * bar and the button bar are each built on a bare form. The other tests cover entering a section
 * and going home, the node sets of each section kind, restoring an opened section, and the header
 * buttons for the tender file and the draft. They also cover the special service window, the
 * feedback form, and sealing a reply on the evaluation page. UI work runs inside Ui.Run or
 * ProjectList.Enter; results are captured into locals there and asserted only after the UI has
 * closed. Private fields are read through ProjectList.Field, and protected handlers are invoked by
 * reflection, so clicks follow the same paths a user's clicks do.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Model;
using BridaLin.ViewModel;
using Xunit;

namespace BidMaker.Tests
{
    /// <summary>
    /// The parts of the workspace (ucMain in frmHone) as ucMain and frmHone use them.
    /// </summary>
    public class WorkspaceTests
    {
        private static SystemNodeVM Node(string id, string name, BidFlowNodeState state)
        {
            // Builds a level 1 node with its state stored as the enum's int, the form the bar
            // reads.
            return new SystemNodeVM { ID = id, SysNodeName = name, Level = 1, SysNodeState = (int)state };
        }

        [Fact]
        public void NodeBarShowsStatesAndReportsTheClickedNode()
        {
            List<SystemNodeVM> nodes = new List<SystemNodeVM>
            {
                Node("1", "文件编辑", BidFlowNodeState.Handled),
                Node("2", "评标办法索引", BidFlowNodeState.Handling),
                Node("3", "电子签章", BidFlowNodeState.NotBegin)
            };
            Ui.Run(() =>
            {
                using (Form host = new Form())
                {
                    ucNodePage page = new ucNodePage(nodes);
                    List<UINode> clicked = new List<UINode>();
                    page.ClickEvent += (s, e) => clicked.Add((UINode)s);
                    host.Controls.Add(page);
                    host.Show();
                    // The page's first child holds one UINode per node in list order, and each
                    // carries its node ID in AccessibleDescription.
                    List<UINode> bar = page.Controls[0].Controls.Cast<UINode>().ToList();
                    Assert.Equal(new[] { "1", "2", "3" }, bar.Select(n => n.AccessibleDescription).ToArray());
                    Assert.Equal(new[] { BidFlowNodeState.Handled, BidFlowNodeState.Handling, BidFlowNodeState.NotBegin }, bar.Select(n => ProjectList.Field<BidFlowNodeState>(n, "nodeStage")).ToArray());

                    // ClickOneNode raises ClickEvent only for a node on the bar. Null and the
                    // unknown ID 9 add nothing, so clicked holds only bar[1].
                    page.ClickOneNode(nodes[1]);
                    page.ClickOneNode(null);
                    page.ClickOneNode(Node("9", "评标结果", BidFlowNodeState.NotBegin));
                    Assert.Equal(new[] { bar[1] }, clicked);
                    // The chosen node's name is drawn bold.
                    Assert.True(ProjectList.Field<Label>(bar[1], "lblNodeName").Font.Bold);

                    // A mouse click on bar[2] also raises ClickEvent and takes the bold off
                    // bar[1], so only one node is marked at a time.
                    bar[2].GetType().GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(bar[2], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    Assert.Equal(bar[2], clicked.Last());
                    Assert.False(ProjectList.Field<Label>(bar[1], "lblNodeName").Font.Bold);

                    // RefreshNodeState matches by ID: the node with ID 3 changes to Handling, and
                    // its Tag still holds a node with that ID.
                    page.RefreshNodeState(new List<SystemNodeVM> { Node("3", "电子签章", BidFlowNodeState.Handling) });
                    Assert.Equal(BidFlowNodeState.Handling, ProjectList.Field<BidFlowNodeState>(bar[2], "nodeStage"));
                    Assert.Equal("3", ((SystemNodeVM)bar[2].Tag).ID);
                }
            });
        }

        [Fact]
        public void ButtonBarDrawsOneButtonPerItemAndReportsItsGroupAndItem()
        {
            Ui.Run(() =>
            {
                using (Form host = new Form())
                {
                    Panel plButtonList = new Panel { Dock = DockStyle.Fill };
                    host.Controls.Add(plButtonList);
                    host.Show();
                    List<Tuple<EmButtonOperGroup, ButtonListVM>> clicks = new List<Tuple<EmButtonOperGroup, ButtonListVM>>();
                    // getInstance places a ucButtonList in the panel; the second call further down
                    // returns the same instance, so Init is repeated on one bar.
                    ucButtonList bar = CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true);
                    bar.ClickAction += (group, item) => clicks.Add(Tuple.Create(group, (ButtonListVM)item));

                    // Init draws one button per item in order. Each button's class comes from
                    // BtnType and its Enabled state from IsEnable.
                    bar.Init(EmButtonOperGroup.ElectronicSignatureGroup, new List<ButtonListVM>
                    {
                        new ButtonListVM { BtnID = "a", BtnName = "签章", BtnType = EmButtonType.SubmitButton, OperType = EmButtonOperType.EleSign },
                        new ButtonListVM { BtnID = "b", BtnName = "查找", BtnType = EmButtonType.RoundBorderButton, OperType = EmButtonOperType.Search, IsEnable = false },
                        new ButtonListVM { BtnID = "c", BtnName = "去上传文件", BtnType = EmButtonType.GoNextButton, OperType = EmButtonOperType.UploadFile }
                    });
                    List<Button> buttons = bar.Controls[0].Controls.Cast<Button>().ToList();
                    Assert.Equal(new[] { "签章", "查找", "去上传文件" }, buttons.Select(b => b.Text).ToArray());
                    Assert.Equal(new[] { typeof(BridaLin.Base.Utility.SubmitButton), typeof(BridaLin.Base.Utility.RoundBorderButton), typeof(BridaLin.Base.Utility.GoNextButton) }, buttons.Select(b => b.GetType()).ToArray());
                    Assert.False(buttons[1].Enabled);
                    // Clicking reports both the group given to Init and the clicked item.
                    buttons[2].PerformClick();
                    Assert.Equal(EmButtonOperGroup.ElectronicSignatureGroup, clicks.Single().Item1);
                    Assert.Equal(EmButtonOperType.UploadFile, clicks.Single().Item2.OperType);

                    Assert.Same(bar, CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true));
                    // Calling Init again replaces the buttons: Single below proves the three old
                    // ones are gone, and the next click reports the new group.
                    bar.Init(EmButtonOperGroup.FilePreviewGroup, new List<ButtonListVM>
                    {
                        new ButtonListVM { BtnID = "d", BtnName = "去签章", BtnType = EmButtonType.GoNextButton, OperType = EmButtonOperType.GoSign }
                    });
                    Button next = bar.Controls[0].Controls.Cast<Button>().Single();
                    next.PerformClick();
                    Assert.Equal(Tuple.Create(EmButtonOperGroup.FilePreviewGroup, EmButtonOperType.GoSign), Tuple.Create(clicks.Last().Item1, clicks.Last().Item2.OperType));
                }
            });
        }

        /// <summary>
        /// Pumps messages for up to 20 seconds until done is true. It returns quietly on timeout
        /// and leaves the failure to the following assertions.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static ucMain Workspace(frmHone hone)
        {
            // SingleOrDefault returns null once the workspace has been removed, which the go-home
            // checks rely on.
            return ProjectList.Field<Panel>(hone, "pnlContent").Controls.OfType<ucMain>().SingleOrDefault();
        }

        private static List<UINode> NodeBar(ucMain main)
        {
            return ProjectList.Field<ucNodePage>(main, "nodePage").Controls[0].Controls.Cast<UINode>().ToList();
        }

        private static string[] States(ucMain main)
        {
            // Gives entries such as "文件编辑:1": the node's name, then its state as a number.
            return NodeBar(main).Select(n => ((SystemNodeVM)n.Tag).SysNodeName + ":" + (int)ProjectList.Field<BidFlowNodeState>(n, "nodeStage")).ToArray();
        }

        [Fact]
        public void EnteringShowsTheWorkspaceWithItsNodesAndCountdownAndGoingHomeReloadsTheList()
        {
            List<string> messages = new List<string>();
            string title = null, countdown = null;
            string[] states = null;
            bool specialService = false, serviceShown = false, homeShowsList = false, disposed = false, stayedOpen = false;
            ProjectList.Enter("bidder01", "S001", messages, hone =>
            {
                ucMain main = Workspace(hone);
                title = hone.Text;
                // The countdown label is filled later, so the test waits until it holds the
                // remaining-time text.
                Pump(() => ProjectList.Field<Label>(main, "lblCurrentTime").Text.Contains("还有"));
                specialService = ProjectList.Field<Button>(main, "btnSpecialService").Visible;
                countdown = ProjectList.Field<Label>(main, "lblCurrentTime").Text;
                states = States(main);
                // Registers a handler for the next matching form; closing it lets the click below
                // return.
                Ui.When(f => f is frmSpecialService, service =>
                {
                    serviceShown = true;
                    service.Close();
                });
                ProjectList.Field<Button>(main, "btnSpecialService").PerformClick();
                ProjectList.Field<Button>(main, "btnToHomepage").PerformClick();
                // Going home disposes ucMain and removes it from the content panel.
                disposed = main.IsDisposed && Workspace(hone) == null;
                homeShowsList = ProjectList.Field<ucTenderProject>(hone, "ucTenderProject1").Visible && hone.Text == "优质采投标工具";

                // Enters again, answering the three-choice message with its second button. Closing
                // the main form and choosing go-home in QuitForm then leaves the form visible with
                // no workspace.
                Ui.When(f => f is BridaLin.Control.Utility.ThreeItemMessage, m => Ui.Find<Button>(m, "btnSecond").PerformClick());
                ProjectList.ClickEnter(ProjectList.Field<ucTenderProject>(hone, "ucTenderProject1"), "S001");
                Ui.When(f => f is QuitForm, quit => ProjectList.Call(quit, typeof(QuitForm), "lblGoHomePage_Click", null, EventArgs.Empty));
                hone.Close();
                stayedOpen = hone.Visible && Workspace(hone) == null;
            }, workspace: true);
            Assert.Equal("优质采投标工具   市政道路改造工程（ZB2026-001）", title);
            Assert.True(specialService);
            Assert.True(serviceShown);
            Assert.StartsWith("距投标文件递交截止时间还有", countdown);
            // A fresh S001 has only its first node in progress.
            Assert.Equal(new[] { "文件编辑:1", "评标办法索引:0", "电子签章:0", "文件上传:0", "远程开标:0", "评标结果:0" }, states);
            // Entering a section writes its node states into the section folder.
            Assert.True(File.Exists(Path.Combine(ProjectList.SectionFolder("S001"), "SysNodes.xml")));
            Assert.True(disposed);
            Assert.True(homeShowsList);
            Assert.True(stayedOpen);
        }

        [Fact]
        public void SectionKindsGetTheirNodesAndAChangedTenderFileSendsTheBidderHome()
        {
            List<string> messages = new List<string>();
            Section twoStage = TestEnvironment.Server.Store.Section("S002");
            string[] twoStageNodes = null, prequalNodes = null;
            string prequalImport = null;
            bool specialService = true, wentHome = false;
            try
            {
                ProjectList.Enter("bidder02", "S002", messages, hone =>
                {
                    ucMain main = Workspace(hone);
                    // The special service button is hidden for S002, so the wait ends once it is
                    // gone.
                    Pump(() => !ProjectList.Field<Button>(main, "btnSpecialService").Visible);
                    specialService = ProjectList.Field<Button>(main, "btnSpecialService").Visible;
                    // The global node list holds both level 1 and level 2 nodes; each name is
                    // prefixed with its level digit.
                    twoStageNodes = GlobalVariableEx.lstSystemNode.Select(n => n.Level + n.SysNodeName).ToArray();
                    // A change ID that differs from the one set at entry makes the timer tick send
                    // the bidder back to the project list.
                    twoStage.NewTenderFileChangeId = "CHG-2";
                    ProjectList.Call(main, typeof(ucMain), "timer2_Tick", null, EventArgs.Empty);
                    wentHome = main.IsDisposed && ProjectList.Field<ucTenderProject>(hone, "ucTenderProject1").Visible;
                }, workspace: true);
            }
            finally
            {
                // Restores the change ID and removes bidder02's fee and section folder, so later
                // tests see S002 as it was before this one.
                twoStage.NewTenderFileChangeId = "CHG-1";
                TestEnvironment.Server.Store.PaidFees.RemoveAll(f => f.BidSectionID == "S002" && f.CompanyId == "C0002");
                BridaLin.Common.Utility.IOHelper.DeleteDirectory(ProjectList.SectionFolder("S002"));
            }
            ProjectList.Enter("bidder01", "S003", messages, hone =>
            {
                ucMain main = Workspace(hone);
                // The prequalification section S003 ends with its own two nodes, and its import
                // button has its own text.
                prequalNodes = NodeBar(main).Select(n => ((SystemNodeVM)n.Tag).SysNodeName).ToArray();
                prequalImport = ProjectList.Field<Button>(main, "btnImportBidFile").Text;
            }, workspace: true);
            Assert.False(specialService);
            Assert.Equal(new[] { "1文件编辑", "1评标办法索引", "1电子签章", "1文件上传", "1远程开标", "1评标结果" }, twoStageNodes.Where(n => n[0] == '1').ToArray());
            Assert.Subset(new HashSet<string>(twoStageNodes), new HashSet<string> { "2技术标投标文件签章", "2商务标投标文件签章", "2商务标文件解密", "2查看商务标结果" });
            Assert.True(wentHome);
            Assert.Equal(new[] { "文件编辑", "评标办法索引", "电子签章", "文件上传", "资格预审申请文件开启", "资格预审评审" }, prequalNodes);
            Assert.Equal("导入资格预审申请文件", prequalImport);
        }

        [Fact]
        public void OpenedSectionIsRestoredUpToTheEvaluationPage()
        {
            List<string> messages = new List<string>();
            string[] states = null;
            bool evaluationShown = false;
            ProjectList.Enter("bidder01", "S004", messages, hone =>
            {
                ucMain main = Workspace(hone);
                Panel content = ProjectList.Field<Panel>(main, "panelContent");
                // The workspace restores an opened section in the background, so the test waits
                // until the evaluation page has been added.
                Pump(() => content.Controls.OfType<ucInquiryCtrl>().Any());
                evaluationShown = content.Controls.OfType<ucInquiryCtrl>().Any(c => c.Visible);
                states = States(main);
            }, workspace: true);
            Assert.True(evaluationShown);
            Assert.Equal(new[] { "文件编辑:2", "评标办法索引:2", "电子签章:2", "文件上传:2", "远程开标:2", "评标结果:2" }, states);
        }

        /// <summary>
        /// A copy of the draft with one text replaced in one of its files.
        /// </summary>
        private static string DraftWith(string draft, string file, string from, string to)
        {
            string copy = Path.Combine(ImportPage.Input, file + "改.bzcTemp");
            File.Copy(draft, copy, true);
            // Opens the copy in Update mode and finds the first entry with that name anywhere in
            // the archive.
            using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.Open(copy, System.IO.Compression.ZipArchiveMode.Update))
            {
                System.IO.Compression.ZipArchiveEntry entry = zip.Entries.First(e => e.Name == file);
                string text;
                using (StreamReader reader = new StreamReader(entry.Open()))
                {
                    text = reader.ReadToEnd();
                }
                string name = entry.FullName;
                // The entry is deleted and created again under the same full path, so no old bytes
                // are left past the end of the new text.
                entry.Delete();
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                {
                    writer.Write(text.Replace(from, to));
                }
            }
            return copy;
        }

        [Fact]
        public void HeaderButtonsShowTheTenderFileAndExportAndImportTheDraft()
        {
            List<string> messages = new List<string>();
            string draft = Path.Combine(ImportPage.Input, "草稿.bzcTemp");
            File.Delete(draft);
            bool viewShown = false, reopened = false, restored = false;
            ProjectList.Enter("bidder01", "S001", messages, hone =>
            {
                ucMain main = Workspace(hone);
                Panel content = ProjectList.Field<Panel>(main, "panelContent");
                // Only matches the view form once no waiting form is visible, so the view is
                // closed after it has loaded.
                Ui.When(f => f is frmTendFileView && !Application.OpenForms.OfType<BridaLin.Common.Utility.frmWaiting>().Any(w => w.Visible), view =>
                {
                    viewShown = true;
                    view.Close();
                });
                ProjectList.Field<Button>(main, "btnCheckTenderFile").PerformClick();

                // The save dialog is answered with the draft path, which gives the first message,
                // "保存成功！".
                Ui.When(Ui.IsFileDialog, dialog => Ui.SaveAs(dialog, draft));
                ProjectList.Field<Button>(main, "btnExportBidFile").PerformClick();

                Button import = ProjectList.Field<Button>(main, "btnImportBidFile");
                string broken = Path.Combine(ImportPage.Input, "损坏.bzcTemp");
                // Three bad imports follow: a file that is not a zip, a draft naming another
                // section, and a draft naming another company. Each one gives the overwrite
                // prompt, a reason and a failure message.
                File.WriteAllText(broken, "not a zip");
                ImportPage.Choosing(broken, import.PerformClick);
                ImportPage.Choosing(DraftWith(draft, "ProjectInfo.xml", "S001", "S002"), import.PerformClick);
                ImportPage.Choosing(DraftWith(draft, "BidInfo.xml", "C0001", "C0002"), import.PerformClick);
                string openList = Path.Combine(ProjectList.SectionFolder("S001"), "OpenList.xml");
                // OpenList.xml is deleted first so that importing the good draft can be seen to
                // write it back.
                File.Delete(openList);
                ucBidFileImport before = content.Controls.OfType<ucBidFileImport>().Single();
                ImportPage.Choosing(draft, import.PerformClick);
                restored = File.Exists(openList);
                // A good import puts a new import page in the content panel instead of keeping the
                // old one.
                reopened = content.Controls.OfType<ucBidFileImport>().Single() != before;
            }, workspace: true);
            Assert.True(viewShown);
            Assert.Equal(new[]
            {
                "保存成功！",
                "您正在导入已保存的投标文件,是否覆盖当前正在编辑的文件内容？", "解压文件异常！", "导入失败！",
                "您正在导入已保存的投标文件,是否覆盖当前正在编辑的文件内容？", "投标文件标段信息与该项目的标段不一致，不允许导入！", "导入失败！",
                "您正在导入已保存的投标文件,是否覆盖当前正在编辑的文件内容？", "用户信息不一致，不允许导入！", "导入失败！",
                "您正在导入已保存的投标文件,是否覆盖当前正在编辑的文件内容？"
            }, messages);
            Assert.True(restored);
            Assert.True(reopened);
        }

        [Fact]
        public void SpecialServiceShowsManagerToVipAndHintWithCountToNormalMember()
        {
            ServerHost server = TestEnvironment.Server;
            // Sets the current user and shows the special service window for a node in progress.
            // It then waits until either the VIP panel shows the expected manager or the normal
            // member count is filled.
            Func<string, string, string[]> open = (loginId, nodeName) =>
            {
                GlobalVariableEx.CurrentUser = server.Store.Users.First(u => u.LoginId == loginId);
                string[] shown = null;
                Ui.Run(() =>
                {
                    using (frmSpecialService form = new frmSpecialService(Node("3", nodeName, BidFlowNodeState.Handling)))
                    {
                        form.Show();
                        ucSpecialService uc = ProjectList.Field<ucSpecialService>(form, "ucSpecialService1");
                        Pump(() => uc.panelGoldLevel.Visible ? uc.lblManageer.Text.Contains("王芳") : uc.labelCompanyNum.Text != "");
                        shown = new[] { uc.panelGoldLevel.Visible ? "VIP" : "普通", uc.lblManageer.Text, uc.labelNormalHint1.Text, uc.labelCompanyNum.Text };
                    }
                });
                return shown;
            };

            string[] vip = open("bidder02", "电子签章");
            Assert.Equal("VIP", vip[0]);
            Assert.Equal("   客户经理：王芳", vip[1]);

            string[] normal = open("bidder01", "文件上传");
            Assert.Equal("普通", normal[0]);
            Assert.Equal("如果您在上传过程中存有顾虑\n\n\n投标过程中需要咨询其他细节问题", normal[2]);
            // The normal member view shows how many member levels are not marked for VIP display.
            Assert.Equal(server.Store.MemberLevels.Count(m => m.IsShowVip == 0).ToString(), normal[3]);
        }

        [Fact]
        public void FeedbackFromHeaderRefusesEmptyTextAndHidesAfterServerAcceptsIt()
        {
            ServerHost server = TestEnvironment.Server;
            int before = server.Store.Opinions.Count;
            List<string> messages = new List<string>();
            bool hiddenAfterSubmit = false;
            string textAfterSubmit = null;
            ProjectList.Open("bidder01", messages, (hone, list) =>
            {
                Label header = Ui.Find<Label>(hone, "lblAdvise");
                // Invokes OnClick on the header label, which opens the feedback form.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(header, new object[] { EventArgs.Empty });
                frmAdvise advise = Application.OpenForms.OfType<frmAdvise>().Single(f => f.Visible);
                Button submit = Ui.Find<Button>(advise, "btnSubmit");
                TextBox opinion = Ui.Find<TextBox>(advise, "txtOpinion");
                // Whitespace-only text is refused: the form stays visible and the refusal message
                // is recorded.
                opinion.Text = "   ";
                submit.PerformClick();
                Assert.True(advise.Visible);
                opinion.Text = "希望增加批量导出功能";
                submit.PerformClick();
                hiddenAfterSubmit = !advise.Visible;
                textAfterSubmit = opinion.Text;
            });
            Assert.Equal(new[] { "建议不能为空！", "提交成功，感谢您的反馈" }, messages.ToArray());
            Assert.True(hiddenAfterSubmit);
            Assert.Equal("", textAfterSubmit);
            // The store keeps the new opinion after the ones counted before the test, so Skip then
            // Single finds exactly that one.
            BridaLin.QueryDTO.OpinionCollectDto kept = server.Store.Opinions.Skip(before).Single();
            Assert.Equal(new[] { "希望增加批量导出功能", "5", "张伟", "P019" }, new[] { kept.Suggest, kept.sType, kept.ByMan, kept.MethodCode });
        }

        [Fact]
        public void EvaluationPageSignsTheChosenReplyAndRefusesSendingItUnsealed()
        {
            // Reads TestEnvironment.Server first so it exists before the page is created, and the
            // test fails at once if it is missing.
            Assert.NotNull(TestEnvironment.Server);
            GlobalVariableEx.CurrentProject = new TenderViewModel { AgencyId = "A001" };
            string reply = Path.Combine(Path.GetTempPath(), "询标函回复.pdf");
            File.Copy(SignPage.BidPdf(), reply, true);
            List<string> messages = new List<string>();
            string shown = null;
            Ui.Run(() =>
            {
                using (Form host = new Form())
                {
                    ucInquiryCtrl page = new ucInquiryCtrl { Dock = DockStyle.Fill };
                    host.Controls.Add(page);
                    host.Show();
                    ProjectList.AnswerMessages(messages);
                    // Clicking upload before sealing gives the "not sealed" message. The PIN and
                    // sign click then seal the reply, and the second upload click asks whether to
                    // send it.
                    Ui.When(f => f is frmInquiryBidFileSign && messages.Contains("加载完成"), sign =>
                    {
                        Ui.Find<Button>(sign, "buttonUpload").PerformClick();
                        SignPage.EnterPin("123456");
                        Ui.Find<Button>(sign, "goSign").PerformClick();
                        Ui.Find<Button>(sign, "buttonUpload").PerformClick();
                    });
                    ImportPage.Choosing(reply, () => Ui.Find<Button>(page, "btnChooseReply").PerformClick());
                    shown = Ui.Find<Label>(page, "lblReplyFile").Text;
                }
            });
            Assert.Equal(new[] { "加载完成", "询标函回复文件未签章，请签章！", "确定发送回复文件？\n如需添加附件，请先添加附件" }, messages.ToArray());
            Assert.Equal("已签章的回复文件：" + reply, shown);
            // Reopens the saved reply and checks that GetNoteNum(3) finds exactly one note in it.
            AxHWPOSTILLib.AxHWPostil saved = new AxHWPOSTILLib.AxHWPostil();
            saved.LoadFile(reply);
            Assert.Equal(1, saved.GetNoteNum(3));
        }
    }
}

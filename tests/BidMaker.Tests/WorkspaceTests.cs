using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.NewStyleBidTool;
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
                    List<UINode> bar = page.Controls[0].Controls.Cast<UINode>().ToList();
                    Assert.Equal(new[] { "1", "2", "3" }, bar.Select(n => n.AccessibleDescription).ToArray());
                    Assert.Equal(new[] { BidFlowNodeState.Handled, BidFlowNodeState.Handling, BidFlowNodeState.NotBegin }, bar.Select(n => ProjectList.Field<BidFlowNodeState>(n, "nodeStage")).ToArray());

                    page.ClickOneNode(nodes[1]);
                    page.ClickOneNode(null);
                    page.ClickOneNode(Node("9", "评标结果", BidFlowNodeState.NotBegin));
                    Assert.Equal(new[] { bar[1] }, clicked);
                    Assert.True(ProjectList.Field<Label>(bar[1], "lblNodeName").Font.Bold);

                    bar[2].GetType().GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(bar[2], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    Assert.Equal(bar[2], clicked.Last());
                    Assert.False(ProjectList.Field<Label>(bar[1], "lblNodeName").Font.Bold);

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
                    ucButtonList bar = CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true);
                    bar.ClickAction += (group, item) => clicks.Add(Tuple.Create(group, (ButtonListVM)item));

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
                    buttons[2].PerformClick();
                    Assert.Equal(EmButtonOperGroup.ElectronicSignatureGroup, clicks.Single().Item1);
                    Assert.Equal(EmButtonOperType.UploadFile, clicks.Single().Item2.OperType);

                    Assert.Same(bar, CommonHelperEx.getInstance<ucButtonList, Panel>(plButtonList, DockStyle.Fill, true));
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

        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void SpecialServiceShowsManagerToVipAndHintWithCountToNormalMember()
        {
            ServerHost server = TestEnvironment.Server;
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
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(header, new object[] { EventArgs.Empty });
                frmAdvise advise = Application.OpenForms.OfType<frmAdvise>().Single(f => f.Visible);
                Button submit = Ui.Find<Button>(advise, "btnSubmit");
                TextBox opinion = Ui.Find<TextBox>(advise, "txtOpinion");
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
            BridaLin.QueryDTO.OpinionCollectDto kept = server.Store.Opinions.Skip(before).Single();
            Assert.Equal(new[] { "希望增加批量导出功能", "5", "张伟", "P019" }, new[] { kept.Suggest, kept.sType, kept.ByMan, kept.MethodCode });
        }

        [Fact]
        public void EvaluationPageSignsTheChosenReplyAndRefusesSendingItUnsealed()
        {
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
            AxHWPOSTILLib.AxHWPostil saved = new AxHWPOSTILLib.AxHWPostil();
            saved.LoadFile(reply);
            Assert.Equal(1, saved.GetNoteNum(3));
        }
    }
}

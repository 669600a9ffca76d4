/*
 * Checks the project list shown after login: paging, search and the not-opened filter. It also
 * checks the gates that run when a section is entered, from login and platform fee through
 * deadline, opening-time and key checks to downloading and unpacking the tender package. Each test
 * opens the list through ProjectList.Open, which logs the given user in and collects shown
 * messages. It then presses list controls through private handlers and afterwards checks the
 * messages, the current section global and the files in the section folder. Tests that change a
 * section in the server store restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.Control.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BidMaker.Tests.ProjectList;

namespace BidMaker.Tests
{
    public class ProjectListTests
    {
        private readonly ServerHost server = TestEnvironment.Server;
        private readonly List<string> messages = new List<string>();

        private void WithProjectList(string loginId, Action<frmHone, ucTenderProject> act)
        {
            Open(loginId, messages, act);
        }

        [Fact]
        public void ListPagesSearchesAndFilters()
        {
            int total = 0, secondPage = 0, searched = 0, notOpen = 0;
            string firstSection = null;
            WithProjectList("bidder01", (hone, list) =>
            {
                Pager pager = Field<Pager>(list, "pager1");
                // A full first page holds 15 rows. The second page is expected to hold total minus
                // 15, which holds only while bidder01 has between 16 and 30 sections.
                Assert.Equal(15, Rows(list).Count);
                total = pager.RecordCount;
                firstSection = Rows(list)[0].BidSectionID;

                // The private click handler is invoked through reflection with a null sender.
                Call(pager, typeof(Pager), "btnNext_Click", null, EventArgs.Empty);
                secondPage = Rows(list).Count;

                Field<DevExpress.XtraEditors.TextEdit>(list, "txtSearch").Text = "污水";
                // Pressing Return in the search box runs the search, and this term matches exactly
                // one section.
                Call(list, typeof(ucTenderProject), "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
                searched = Rows(list).Count;

                // The search text is cleared first so the not-opened filter is not narrowed by the
                // earlier term.
                Field<DevExpress.XtraEditors.TextEdit>(list, "txtSearch").Text = "";
                Field<RadioButton>(list, "rdnNotOpen").Checked = true;
                Call(list, typeof(ucTenderProject), "btnQuery_Click", null, EventArgs.Empty);
                notOpen = Rows(list).Count;

                list.RemoveDataGrid();
                // RemoveDataGrid leaves the grid with no data source at all, rather than an empty
                // list.
                Assert.Null(Rows(list));
            });
            Assert.Equal(server.Store.Sections.Count(s => s.Companies.Contains("C0001")), total);
            Assert.Equal(total - 15, secondPage);
            Assert.Equal(1, searched);
            Assert.Equal(5, notOpen);
            Assert.Equal("S006", firstSection);
        }

        [Fact]
        public void NothingLoadsAndNothingIsEnteredWithoutLogin()
        {
            // Without a login, nothing loads, and no message is shown either.
            WithProjectList(null, (hone, list) => Assert.Null(Rows(list)));
            Assert.Empty(messages);
        }

        [Fact]
        public void EnteringStopsAtUnpaidPlatformFee()
        {
            bool payShown = false;
            WithProjectList("bidder02", (hone, list) =>
            {
                // Registers a handler for when the payment form appears. Paid is pressed, then
                // Cancel; the server still has no payment record, so entry stops with a single
                // message.
                Ui.When(f => f is frmPay, pay =>
                {
                    payShown = true;
                    Ui.Find<Button>(pay, "btnPaid").PerformClick();
                    Ui.Find<Button>(pay, "btnCancel").PerformClick();
                });
                ClickEnter(list, "S002");
            });
            Assert.True(payShown);
            Assert.Equal(new[] { "未查询到平台服务费支付记录，请完成支付后再试！" }, messages);
            Assert.Null(GlobalVariableEx.CurrentBidsection);
            // A refused entry creates no section folder and sets no current section.
            Assert.False(Directory.Exists(SectionFolder("S002")));
        }

        [Fact]
        public void EnteringDownloadsAndUnpacksTenderPackage()
        {
            // DocumentTemp is deleted so the download unpacks into an empty folder.
            IOHelperReset();
            MarkFeePaid("S001", "C0001");
            string title = null;
            WithProjectList("bidder01", (hone, list) =>
            {
                ClickEnter(list, "S001");
                title = hone.Text;
            });
            Assert.Empty(messages);
            Assert.Equal("优质采投标工具   市政道路改造工程（ZB2026-001）", title);
            Assert.Equal("S001", GlobalVariableEx.CurrentBidsection.bidSectionID);
            Assert.Equal("KEY-S001", GlobalVariableEx.CurrentBidsection.TenderKey);
            // The global deadline must parse from the project's SubmitEndDate string.
            Assert.Equal(DateTime.Parse(GlobalVariableEx.CurrentProject.SubmitEndDate), GlobalVariableEx.SubmitEndDate);
            Assert.True(File.Exists(Path.Combine(SectionFolder("S001"), "ProjectInfo.xml")));
            Assert.True(File.Exists(Path.Combine(SectionFolder("S001"), "Temp_000.pdf")));
        }

        [Fact]
        public void EnteringGatesStopWithTheirMessage()
        {
            IOHelperReset();
            foreach (string id in new[] { "S003", "S004", "S005", "S006", "S007" })
            {
                MarkFeePaid(id, "C0001");
            }
            Section prequal = server.Store.Section("S003");
            // An empty TenderKey makes S003 trip the missing-key gate; the finally block restores
            // it.
            prequal.TenderKey = "";
            bool openedPastDeadline = false;
            try
            {
                WithProjectList("bidder01", (hone, list) =>
                {
                    // Searching first makes all the sections clicked below appear in the list.
                    Search(list, "ZB2026");
                    var user = GlobalVariableEx.CurrentUser;
                    // The user is cleared for one click only, which produces the login message,
                    // and is then put back.
                    GlobalVariableEx.CurrentUser = null;
                    ClickEnter(list, "S001");
                    GlobalVariableEx.CurrentUser = user;

                    ClickEnter(list, "S007");
                    ClickEnter(list, "S005");
                    // None of the gates passed so far sets a current section.
                    Assert.Null(GlobalVariableEx.CurrentBidsection);
                    ClickEnter(list, "S006");
                    ClickEnter(list, "S003");

                    // The title is blanked so that any project name in it afterwards can only come
                    // from entering S004.
                    hone.Text = "";
                    ClickEnter(list, "S004");
                    openedPastDeadline = hone.Text.Contains("学校教学楼建设工程");
                });
            }
            finally
            {
                prequal.TenderKey = "KEY-S003";
            }
            // One message per click, in click order: S001 without a user, then S007, S005, S006,
            // S003 and S004. S004 opens past its deadline, but its download fails.
            Assert.Equal(new[]
            {
                "您尚未登录，请进行登录！", "未获取到文件递交截止时间！", "此项目不是电子全流程项目，请重新选择！",
                "当前项目未设置开标时间！", "招标文件缺失项目负责人CA密文！", "文件下载出错"
            }, messages);
            Assert.True(openedPastDeadline);
            Assert.False(File.Exists(Path.Combine(SectionFolder("S004"), "ProjectInfo.xml")));
        }

        [Fact]
        public void ChangedOrExistingTenderFileIsHandledOnReentry()
        {
            IOHelperReset();
            // The second bidder has paid for S001, so it gets past the fee gate.
            MarkFeePaid("S001", "C0002");
            Section section = server.Store.Section("S001");
            List<Result> asked = new List<Result>();
            try
            {
                WithProjectList("bidder02", (hone, list) =>
                {
                    ClickEnter(list, "S001");
                    // An extra file in the section folder stands for work already done there.
                    File.WriteAllText(Path.Combine(SectionFolder("S001"), "mine.txt"), "draft");

                    // On re-entry, a three-button prompt appears; pressing btnSecond keeps the
                    // folder, so mine.txt survives.
                    Ui.When(f => f is ThreeItemMessage, m => Ui.Find<Button>(m, "btnSecond").PerformClick());
                    ClickEnter(list, "S001");
                    Assert.True(File.Exists(Path.Combine(SectionFolder("S001"), "mine.txt")));

                    // With a new change ID and key, the next entry shows one message and replaces
                    // the folder. mine.txt is gone, and ProjectInfo.xml carries the new values.
                    section.NewTenderFileChangeId = "CHG-2";
                    section.TenderKey = "KEY-S001-2";
                    ClickEnter(list, "S001");
                });
            }
            finally
            {
                section.NewTenderFileChangeId = "CHG-1";
                section.TenderKey = "KEY-S001";
            }
            Assert.Equal(new[] { "发现招标文件有更新，将下载最新招标文件，您需要重新编制投标文件！" }, messages);
            Assert.False(File.Exists(Path.Combine(SectionFolder("S001"), "mine.txt")));
            Assert.Contains("CHG-2", File.ReadAllText(Path.Combine(SectionFolder("S001"), "ProjectInfo.xml")));
            Assert.Contains("KEY-S001-2", File.ReadAllText(Path.Combine(SectionFolder("S001"), "ProjectInfo.xml")));
        }

        private static void IOHelperReset()
        {
            // Deletes the whole temporary document folder that section folders live under.
            BridaLin.Common.Utility.IOHelper.DeleteDirectory(GlobalVariableEx.DocumentTemp);
        }
    }
}

/*
 * Works the evaluation-method index page after a section's bid files have been imported and signed
 * bid PDFs created. WithPage runs that setup inside Enter, lets a test seed the saved binding file
 * before the page opens, and always closes the PDF afterwards. Through IndexPage's helpers the
 * tests check that the page combo, page buttons and viewer stay in step, and that the step
 * navigator and item tree show the saved binding. Other tests check what each bound or removed
 * range writes to EvalItemBind.xml, when CheckBindEvalMethod passes, and how ranges bound in one
 * bid PDF of a two-stage section reopen that PDF.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxHWPOSTILLib;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.Ctls;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using iTextSharp.text.pdf;
using Xunit;
using static BidMaker.Tests.ProjectList;
using static BidMaker.Tests.IndexPage;

namespace BidMaker.Tests
{
    public class EvalMethodBindingTests
    {
        /// <summary>
        /// Collects the message texts that Enter passes on during a test.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        /// <summary>
        /// Enters the section through the project list, imports its bid files and generates the bid
        /// PDFs and shows the index page in the main window as ucMain does on 去索引页码; ClosePDF
        /// releases it afterwards as ReleaseResource does.
        /// </summary>
        private void WithPage(string bidSectionID, Action<ucBindEvalMethod> act, Action<string> before = null)
        {
            Enter("bidder01", bidSectionID, messages, hone =>
            {
                ImportPage.ImportAndFill(hone, SignPage.BidPdf());
                // The signed bid PDFs must be created successfully before the page can open them.
                Assert.True(new ucNewSignBidFileEx().Create());
                if (before != null)
                {
                    // Runs after the PDFs exist but before the page loads, so a binding file saved
                    // here is the one the page reads.
                    before(SectionFolder(bidSectionID));
                }
                ucBindEvalMethod page = IndexPage.Open(hone);
                try
                {
                    act(page);
                }
                finally
                {
                    // Runs in finally, so the PDF is released even when an assertion inside act
                    // throws.
                    page.ClosePDF();
                }
            });
        }

        private static string Ranges(EvalItemBindPageVM item)
        {
            // Each range is written as "ItemID:from-to" and the ranges are joined by spaces, so a
            // single range 2 to 3 on C12 gives "C12:2-3".
            return string.Join(" ", item.lstBindPages.Select(p => p.ItemID + ":" + p.PageFrom + "-" + p.PageTo));
        }

        [Fact]
        public void OneStageBidPdfOpensAndPageComboButtonsAndViewerStayInStep()
        {
            string opened = null, reopened = null;
            bool radiosShown = true;
            List<string> entries = null;
            List<int> pages = new List<int>();
            List<string> shown = new List<string>();
            WithPage("S001", page =>
            {
                opened = Viewer(page).PathName;
                // The technical and business radio buttons must stay hidden for a one-stage
                // section.
                radiosShown = Field<RadioButton>(page, "rdTech").Visible || Field<RadioButton>(page, "rdBus").Visible;
                ComboBoxEdit combo = Field<ComboBoxEdit>(page, "cmbCurrPage");
                entries = combo.Properties.Items.Cast<string>().ToList();
                // Selecting index 3 ("页码 4 ") moves the viewer to CurrPage 3, and one page down
                // moves it to 4, with the combo then showing "页码 5 ".
                combo.SelectedIndex = 3;
                pages.Add(Viewer(page).CurrPage);
                Field<Button>(page, "btnPageDown").PerformClick();
                pages.Add(Viewer(page).CurrPage);
                shown.Add(combo.Text);
                Field<Button>(page, "btnPageUp").PerformClick();
                // Two steps up from the fifth page leave the combo on "页码 3 ".
                Field<Button>(page, "btnPageUp").PerformClick();
                shown.Add(combo.Text);
                // Moving the viewer directly must also update the combo, which then shows "页码 1 ".
                Viewer(page).GotoPosition(4, "", 0, 0, 0);
                shown.Add(combo.Text);
                page.ClosePDF();
                // After ClosePDF, loading again must reopen the same one-stage bid PDF.
                page.LoadBidFile(string.Empty);
                reopened = Viewer(page).PathName;
            });
            string pdf = Path.Combine(SectionFolder("S001"), "BidFilesCreate", "BasicBid", "投标文件.pdf");
            Assert.Equal(pdf, opened);
            Assert.False(radiosShown);
            Assert.Equal(new[] { "页码 1 ", "页码 2 ", "页码 3 ", "页码 4 ", "页码 5 " }, entries);
            Assert.Equal(new[] { 3, 4 }, pages);
            Assert.Equal(new[] { "页码 5 ", "页码 3 ", "页码 1 " }, shown);
            Assert.Equal(pdf, reopened);
        }

        [Fact]
        public void StepNavigatorListsScoredStepsAndTreeShowsTheSavedBinding()
        {
            List<string> groups = null, first = null, chosen = null;
            string active = null, rangeShown = null, parent = null;
            int containers = 0;
            WithPage("S001", page =>
            {
                groups = Field<NavBarControl>(page, "navBarControl1").Groups.Select(g => g.Caption).ToList();
                active = Field<NavBarControl>(page, "navBarControl1").ActiveGroup.Caption;
                first = Ids(page);
                parent = Node(page, "C12").ParentNode.GetValue("ID") as string;
                // The range column's editor shows the seeded C12 range as "2-3", and C12 sits
                // under C1 in the tree.
                rangeShown = Tree(page).Columns["EvalItemPages"].ColumnEdit.GetDisplayText(Node(page, "C12").GetValue("EvalItemPages"));
                ClickGroup(page, "详细评审");
                chosen = Ids(page);
                ClickGroup(page, "形式评审");
                // Switching back and forth between groups must leave the navigator with two child
                // controls.
                containers = Field<NavBarControl>(page, "navBarControl1").Controls.Count;
            }, folder => XMLHelp.SaveToXML(Path.Combine(folder, "EvalItemBind.xml"), new List<EvalItemBindPageVM>
            {
                new EvalItemBindPageVM { StepID = "STEP01", ItemID = "C12", BindFileName = "投标文件", lstBindPages = new List<BindPagePointVM> { new BindPagePointVM { ItemID = "C12", PageFrom = 2, PageTo = 3 } } }
            }));
            Assert.Equal(new[] { "形式评审", "资格评审", "详细评审" }, groups);
            Assert.Equal("形式评审", active);
            Assert.Equal(new[] { "C1", "C11", "C12", "C13" }, first);
            Assert.Equal("C1", parent);
            Assert.Equal("2-3", rangeShown);
            Assert.Equal(new[] { "T1", "T11", "T12", "T2", "T21", "T22" }, chosen);
            Assert.Equal(2, containers);
        }

        [Fact]
        public void BoundRangeIsSavedWithThePdfNameAndChoosingItJumpsToItsFirstPage()
        {
            List<EvalItemBindPageVM> bound = null, removed = null;
            int jumped = -1;
            string shown = null;
            WithPage("S001", page =>
            {
                Bind(page, "C12", 2, 3);
                bound = SavedBinding("S001");
                ClickLink(Editor(page), "2-3");
                jumped = Viewer(page).CurrPage;
                shown = Field<ComboBoxEdit>(page, "cmbCurrPage").Text;
                ClickLink(Editor(page), "×");
                removed = SavedBinding("S001");
            });
            // Binding one item saves an entry for each of the 12 items, and only C12 has a range.
            Assert.Equal(12, bound.Count);
            EvalItemBindPageVM item = bound.Single(b => b.ItemID == "C12");
            Assert.Equal(new[] { "STEP01", "投标文件", "C12:2-3" }, new[] { item.StepID, item.BindFileName, Ranges(item) });
            Assert.All(bound.Where(b => b.ItemID != "C12"), b => Assert.Empty(b.lstBindPages ?? new List<BindPagePointVM>()));
            // Following the "2-3" link moves the viewer to CurrPage 1, which the combo shows as
            // "页码 2 ".
            Assert.Equal(1, jumped);
            Assert.Equal("页码 2 ", shown);
            // The × link removes the range, leaving C12 saved with an empty range list.
            Assert.Empty(removed.Single(b => b.ItemID == "C12").lstBindPages);
        }

        [Fact]
        public void CheckBindEvalMethodFailsUntilEveryItemIsBound()
        {
            List<Tuple<bool, string>> checks = new List<Tuple<bool, string>>();
            WithPage("S001", page =>
            {
                checks.Add(page.CheckBindEvalMethod());
                Bind(page, "C11", 1, 1);
                Bind(page, "C12", 2, 2);
                Bind(page, "C13", 3, 3);
                ClickGroup(page, "资格评审");
                Bind(page, "Q1", 4, 4);
                Bind(page, "Q2", 4, 5);
                ClickGroup(page, "详细评审");
                Bind(page, "T11", 5, 5);
                Bind(page, "T12", 5, 5);
                Bind(page, "T21", 1, 2);
                // T22 is still unbound here, so this second check fails with the same message as
                // the first.
                checks.Add(page.CheckBindEvalMethod());
                Bind(page, "T22", 3, 4);
                // With every leaf item of all three steps bound, the check passes with an empty
                // message.
                checks.Add(page.CheckBindEvalMethod());
            });
            Assert.Equal(new[] { Tuple.Create(false, "还有评审项未增加索引"), Tuple.Create(false, "还有评审项未增加索引"), Tuple.Create(true, "") }, checks);
        }

        [Fact]
        public void TwoStageSwitchOpensTheOtherPdfAndARangeOpensThePdfItWasBoundIn()
        {
            string first = null, switched = null, jumpedIn = null;
            bool techChecked = false, busChecked = false, sameTree = false;
            int busPages = 0, jumped = -1;
            List<EvalItemBindPageVM> bound = null;
            WithPage("S002", page =>
            {
                first = Viewer(page).PathName;
                techChecked = Field<RadioButton>(page, "rdTech").Checked;
                // Switching to rdBus opens the business bid PDF, which has four pages.
                Field<RadioButton>(page, "rdBus").PerformClick();
                switched = Viewer(page).PathName;
                busPages = Field<ComboBoxEdit>(page, "cmbCurrPage").Properties.Items.Count;
                Bind(page, "C11", 3, 4);
                bound = SavedBinding("S002");
                // Switching back to the technical PDF before following C11's link shows that the
                // link reopens the PDF its range was bound in.
                Field<RadioButton>(page, "rdTech").PerformClick();
                TreeList tree = Tree(page);
                ClickLink(OpenEditor(page, "C11"), "3-4");
                jumpedIn = Viewer(page).PathName;
                jumped = Viewer(page).CurrPage;
                busChecked = Field<RadioButton>(page, "rdBus").Checked;
                sameTree = Tree(page) == tree;
            });
            string root = Path.Combine(SectionFolder("S002"), "BidFilesCreate");
            Assert.Equal(Path.Combine(root, "TechBid", "投标文件（技术标）.pdf"), first);
            Assert.True(techChecked);
            Assert.Equal(Path.Combine(root, "BusBid", "投标文件（商务标）.pdf"), switched);
            Assert.Equal(4, busPages);
            // The range is stored with the business PDF's name, which is the file shown when it
            // was bound.
            Assert.Equal("投标文件（商务标）", bound.Single(b => b.ItemID == "C11").BindFileName);
            Assert.Equal(switched, jumpedIn);
            // Range 3-4 jumps to CurrPage 2, rdBus is checked again, and the active tree object is
            // kept.
            Assert.Equal(2, jumped);
            Assert.True(busChecked);
            Assert.True(sameTree);
        }

        [Fact]
        public void ItemMissingFromTheSavedBindingIsAddedWhenBound()
        {
            List<EvalItemBindPageVM> bound = null;
            WithPage("S001", page =>
            {
                Bind(page, "C13", 4, 5);
                bound = SavedBinding("S001");
            }, folder => XMLHelp.SaveToXML(Path.Combine(folder, "EvalItemBind.xml"), new List<EvalItemBindPageVM>
            {
                new EvalItemBindPageVM { StepID = "STEP01", ItemID = "C12", BindFileName = "投标文件", lstBindPages = new List<BindPagePointVM>() }
            }));
            // The new item is appended after the seeded one, and no entries are added for the
            // other items.
            Assert.Equal(new[] { "C12", "C13" }, bound.Select(b => b.ItemID));
            Assert.Equal("C13:4-5", Ranges(bound[1]));
        }
    }
}

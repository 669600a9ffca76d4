/*
 * Drives the bid-file chapter editor and its PDF preview end to end inside a section window that
 * Enter opens. WithEditor puts the editor in a fresh content panel, records the editor's
 * OpenListEvt values and then hands it to each test. The helpers find menus and chapter labels
 * through named private fields and click them. They also stage edited Word copies and make the
 * system's document opener a script that writes a chosen copy back. Each test then reads the
 * stored chapter list, result XML, server store, messages and open-list events to check what the
 * editor wrote.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using AxHWPOSTILLib;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using static BidMaker.Tests.ProjectList;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace BidMaker.Tests
{
    public class ChapterEditorTests
    {
        /// <summary>
        /// Collects the message texts that Enter passes on, so a test can check that a run showed
        /// none, or exactly the prompts it expected, in order.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Receives every value the editor raises through OpenListEvt. The one-stage test expects a
        /// single false, and the section with an added opening-list chapter expects a single true.
        /// </summary>
        private readonly List<bool> openListEvents = new List<bool>();

        /// <summary>
        /// Enters the section and opens the chapter editor in a content panel, as ucMain's edit
        /// handlers do (getInstance), and acts on it.
        /// </summary>
        private void WithEditor(string bidSectionID, Action<frmHone, ucNewPdfEditEx> act, Action<frmHone> before = null)
        {
            // The optional before step runs inside the section window before the editor exists, so
            // the state it leaves (pages removed, files imported) is what the editor sees when it
            // loads.
            Enter("bidder01", bidSectionID, messages, hone =>
            {
                if (before != null)
                {
                    before(hone);
                }
                // Like the editor itself, the docked panel is brought to the front so it covers
                // the rest of the host window.
                Panel panelContent = new Panel { Dock = DockStyle.Fill };
                hone.Controls.Add(panelContent);
                panelContent.BringToFront();
                ucNewPdfEditEx edit = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
                // Subscribed before act runs, so every event raised while a test works the editor
                // is recorded.
                edit.OpenListEvt += openListEvents.Add;
                act(hone, edit);
            });
        }

        private static string Stage(string bidSectionID, string stage, string file)
        {
            return ImportPage.Stage(bidSectionID, stage, file);
        }

        /// <summary>
        /// The left menus of the editor (the first, and the business one of a two-stage section).
        /// </summary>
        private static List<ucLeft> Menus(ucNewPdfEditEx edit)
        {
            // Sorting by Top puts the first menu at index 0, and in a two-stage section the
            // business menu at index 1.
            return Field<Panel>(edit, "panel1").Controls.OfType<ucLeft>().OrderBy(m => m.Top).ToList();
        }

        private static List<string> Chapters(ucLeft menu)
        {
            return Field<Panel>(menu, "pnlTopSub").Controls.OfType<Label>().Select(l => l.Text).ToList();
        }

        /// <summary>
        /// Clicks a chapter of the left menus, as the mouse does.
        /// </summary>
        private static void Choose(ucNewPdfEditEx edit, string chapter)
        {
            // Searches the labels of every menu, so a business chapter of a two-stage section can
            // be clicked by its text as well. First throws when no label has that text.
            Label label = Menus(edit).SelectMany(m => Field<Panel>(m, "pnlTopSub").Controls.OfType<Label>()).First(l => l.Text == chapter);
            Call(label, typeof(Control), "OnClick", EventArgs.Empty);
        }

        private static List<FileChapterVM> ChapterList(string bidSectionID, string stage)
        {
            return XMLHelp.LoadFromXml<List<FileChapterVM>>(Stage(bidSectionID, stage, GlobalVariableEx.XmlFileChapter));
        }

        private static void Run(string program, string arguments)
        {
            // UseShellExecute is false, so the program is started directly, and WaitForExit makes
            // a chmod finish before the test goes on to run the stubbed document.
            Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }).WaitForExit();
        }

        /// <summary>
        /// Points the system's opener of the chapter document at a test editor: Mono here runs the
        /// path it is given when that is executable (it hands no document to xdg-open), so the
        /// document becomes a stub naming the editor script. The editor takes the file with
        /// LibreOffice's lock file, writes the edited document over it and releases it.
        /// </summary>
        private static void OpenerWrites(string document, string edited)
        {
            // Each call gets its own folder named by a new GUID, so a second chapter's editor
            // script never overwrites the first one's.
            string dir = Directory.CreateDirectory(Path.Combine(ImportPage.Input, "opener-" + Guid.NewGuid().ToString("N"))).FullName;
            string script = Path.Combine(dir, "editor.sh");
            // The script writes the lock and waits a second before overwriting the document, so
            // the lock is in place while the file changes. It then clears the execute bit that was
            // set on the stub, waits again and removes the lock last.
            File.WriteAllText(script, "#!/bin/sh\nlock=\"$(dirname \"$1\")/.~lock.$(basename \"$1\")#\"\necho tester > \"$lock\"\nsleep 1\n"
                + "cat '" + edited + "' > \"$1\"\nchmod -x \"$1\"\nsleep 1\nrm -f \"$lock\"\n");
            // The document now holds only a shebang line naming the script, so running it runs the
            // script with the document's path as its first argument.
            File.WriteAllText(document, "#!" + script + "\n");
            Run("chmod", "+x '" + script + "' '" + document + "'");
        }

        /// <summary>
        /// A copy of the document with a row added to its first table, as a user edits it in Word.
        /// </summary>
        private static string WithRow(string document, params string[] cells)
        {
            // The copy goes under ImportPage.Input with a GUID name, so several edits in one test
            // never collide and the staged document itself is left unchanged.
            string edited = Path.Combine(ImportPage.Input, Guid.NewGuid().ToString("N") + ".docx");
            File.Copy(document, edited);
            using (WordprocessingDocument word = WordprocessingDocument.Open(edited, true))
            {
                // Only the first table in the body is changed; First throws if the document has
                // none.
                W.Table table = word.MainDocumentPart.Document.Body.Descendants<W.Table>().First();
                // A deep clone of the last row keeps its cell count and formatting. Cells past
                // cells.Length keep the cloned text, and passing more values than the row has
                // cells throws.
                W.TableRow row = (W.TableRow)table.Elements<W.TableRow>().Last().CloneNode(true);
                List<W.TableCell> rowCells = row.Elements<W.TableCell>().ToList();
                for (int i = 0; i < cells.Length; i++)
                {
                    rowCells[i].RemoveAllChildren<W.Paragraph>();
                    rowCells[i].AppendChild(new W.Paragraph(new W.Run(new W.Text(cells[i]))));
                }
                // The new row goes after every existing row. Disposing the WordprocessingDocument
                // at the end of the using block saves the change to the copy.
                table.AppendChild(row);
            }
            return edited;
        }

        [Fact]
        public void TheEditorListsTheChaptersFindsTheOpeningListBookmarkAndShowsAChosenChapter()
        {
            List<string> chapters = null;
            string shown = null;
            WithEditor("S001", (hone, edit) =>
            {
                chapters = Chapters(Menus(edit).Single());
                Choose(edit, "评标办法");
                shown = edit.axHWPostil1.PathName;
            });
            // The chapter labels of the single one-stage menu appear in this order.
            Assert.Equal(new[] { "投标函", "投标文件格式", "评标办法", "资料清单" }, chapters);
            Assert.Equal(Stage("S001", "OneStageSection", "评标办法.pdf"), shown);
            Assert.Equal(new[] { false }, openListEvents);
            List<FileChapterVM> saved = ChapterList("S001", "OneStageSection");
            // The second stored chapter points at its .doc in the OneStageSection stage folder,
            // while the chosen chapter's PDF is what the viewer shows.
            Assert.Equal(Stage("S001", "OneStageSection", "投标文件格式.doc"), saved[1].FilePath);
            // The first chapter is stored with type 0, and the others with the FileChapterType
            // value named after them.
            Assert.Equal(new[] { 0, (int)FileChapterType.投标文件格式, (int)FileChapterType.评标办法, (int)FileChapterType.资料清单 }, saved.Select(c => c.FileChapterType));
            Assert.Empty(messages);
        }

        [Fact]
        public void EditingTheEvaluationAndMaterialChaptersReadsThemBackAndRemakesTheirPdfs()
        {
            string evalXml = Path.Combine(GlobalVariableEx.DocumentTemp, "EvalMethod.xml");
            // Deleting the result first means the assertions below can only pass on XML written
            // during this run.
            File.Delete(evalXml);
            List<string> shown = new List<string>();
            List<DateTime> editedAt = new List<DateTime>();
            UserInfoModel user = null;
            WithEditor("S001", (hone, edit) =>
            {
                // The signed-in user is set before any edit, so the material list sent to the
                // server carries that user's id as BidderID.
                GlobalVariable.User = user = GlobalVariableEx.CurrentUser;
                foreach (string chapter in new[] { "评标办法", "资料清单" })
                {
                    Choose(edit, chapter);
                    string document = Stage("S001", "OneStageSection", chapter + ".doc");
                    // WithRow is evaluated as an argument before OpenerWrites turns the document
                    // into a stub, so the edited copy is made from the real chapter document.
                    OpenerWrites(document, chapter == "资料清单" ? WithRow(document, "4", "ZL03", "资质证书") : WithRow(document, "投标文件格式", "符合招标文件要求"));
                    // Taken just before EditFile, so a PDF write time at or after it shows that
                    // the PDF was remade by this edit.
                    editedAt.Add(DateTime.Now);
                    edit.EditFile();
                    shown.Add(edit.axHWPostil1.PathName);
                }
            });
            Assert.Equal(new[] { Stage("S001", "OneStageSection", "评标办法.pdf"), Stage("S001", "OneStageSection", "资料清单.pdf") }, shown);
            Assert.All(shown.Zip(editedAt, (pdf, at) => File.GetLastWriteTime(pdf) >= at), Assert.True);
            // No lock file may remain in the stage folder, so EditFile must have waited until the
            // editor script released the document.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(shown[0]), ".~lock.*"));
            EvalMethodVM method = XMLHelp.LoadFromXml<EvalMethodVM>(evalXml);
            Assert.Equal(new[] { "形式评审", "施工组织设计评审" }, method.EvalStepList.Select(s => s.StepName));
            // The row added to the evaluation document becomes the third conformity item of the
            // first step.
            Assert.Equal(new[] { "投标人名称", "投标函签字盖章", "投标文件格式" }, method.EvalStepList[0].ConformItemList.Select(i => i.ItemName));
            Assert.Equal(new[] { "10", "5" }, method.EvalStepList[1].TechnologyItemList.Select(i => i.Score));
            List<MaterialListVM> sent = TestEnvironment.Server.Store.MaterialLists.Where(m => m.BidsectionID == "S001").ToList();
            // The server store holds the material list read back from the edited document,
            // including the added ZL03 row.
            Assert.Equal(new[] { "ZL01", "ZL02", "ZL03" }, sent.Select(m => m.MaterialCode));
            Assert.All(sent, m => Assert.Equal(user.UserId, m.BidderID));
            Assert.Empty(messages);
        }

        [Fact]
        public void TheWheelTurnedUpScrollsTheMenusUp()
        {
            List<int> values = new List<int>();
            WithEditor("S002", (hone, edit) =>
            {
                Panel menus = Field<Panel>(edit, "panel1");
                // A short panel makes the menus taller than the visible area, so a scroll position
                // of 5 is valid and there is room to move up.
                menus.Height = 60;
                menus.VerticalScroll.Value = 5;
                // A positive Delta of 120 is one notch of the wheel turned up, so the position
                // must fall below 5.
                Call(menus, typeof(Control), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                values.Add(menus.VerticalScroll.Value);
            });
            Assert.True(values.Single() < 5);
        }

        [Fact]
        public void ImportingADocxMakesTheChapterADocWithItsPdf()
        {
            string shown = null;
            string doc = Stage("S001", "OneStageSection", "资料清单.doc");
            WithEditor("S001", (hone, edit) =>
            {
                Choose(edit, "资料清单");
                // The edited copy is a .docx built from the chapter's .doc with one material row
                // added, and it is handed to the editor's ImportFile.
                ImportPage.Choosing(WithRow(doc, "4", "ZL03", "资质证书"), edit.ImportFile);
                shown = edit.axHWPostil1.PathName;
            });
            // The chapter keeps its .doc path, and the first four bytes of that file must match
            // these exact values.
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, File.ReadAllBytes(doc).Take(4));
            // No .docx may be left beside the chapter after the import.
            Assert.False(File.Exists(Path.ChangeExtension(doc, ".docx")));
            List<MaterialListVM> imported = null;
            string error = null;
            OfficeWordHelper.AsposeAnalysisMaterialListResult(doc, ref imported, ref error);
            // Parsing the stored document yields the new ZL03 row after the existing rows, with an
            // empty code in between.
            Assert.Equal(new[] { "ZL01", "ZL02", "", "ZL03" }, imported.Select(m => m.MaterialCode));
            Assert.Equal(Stage("S001", "OneStageSection", "资料清单.pdf"), shown);
            // A new viewer control must be able to load the PDF the editor shows.
            Assert.Equal(1, new AxHWPostil().LoadFile(shown));
            Assert.Empty(messages);
        }

        [Fact]
        public void TheChapterIsExportedAndTheWorkSavedAsABzcTemp()
        {
            string export = Path.Combine(Path.GetTempPath(), "评标办法-导出.doc");
            string saved = Path.Combine(Path.GetTempPath(), "投标文件.bzcTemp");
            // Deleting the targets first keeps files from an earlier run from meeting the byte and
            // archive checks.
            File.Delete(export);
            File.Delete(saved);
            List<string> proposed = new List<string>();
            WithEditor("S001", (hone, edit) =>
            {
                Choose(edit, "评标办法");
                // Each handler answers the next file dialog with the chosen path, and proposed
                // records the file name the dialog offered.
                Ui.When(Ui.IsFileDialog, dialog => proposed.Add(Ui.SaveAs(dialog, export)));
                edit.ExportFile();
                // IsEdit is set just before saving, so the check below shows that
                // SaveToLocaMachine clears it.
                ImportPage.Flag("IsEdit", true);
                Ui.When(Ui.IsFileDialog, dialog => proposed.Add(Ui.SaveAs(dialog, saved)));
                edit.SaveToLocaMachine();
            });
            Assert.Equal(new[] { "评标办法.doc", "投标文件（深圳市华建工程有限公司）.bzcTemp" }, proposed);
            // The export is a byte-for-byte copy of the chapter's stored .doc.
            Assert.Equal(File.ReadAllBytes(Stage("S001", "OneStageSection", "评标办法.doc")), File.ReadAllBytes(export));
            Assert.Equal(new[] { "导出成功！", "保存成功！" }, messages);
            Assert.False(ImportPage.Flag("IsEdit"));
            // The saved .bzcTemp is read as a zip archive, with the bid info, chapter list and
            // chapter documents under 投标文件.
            using (ZipArchive archive = ZipFile.OpenRead(saved))
            {
                List<string> entries = archive.Entries.Select(e => e.FullName).ToList();
                Assert.Contains("投标文件/BidInfo.xml", entries);
                Assert.Contains("投标文件/BidFiles/OneStageSection/FileChapter.xml", entries);
                Assert.Contains("投标文件/BidFiles/OneStageSection/资料清单.doc", entries);
            }
        }

        [Fact]
        public void AnOpeningListWithAnItemLeftEmptyFailsTheCheck()
        {
            bool passed = true;
            // The check runs on an editor opened after the before step, which fills the opening
            // list on the import page and then removes that page's host panel.
            WithEditor("S001", (hone, edit) => passed = edit.CheckOpenListResult(), hone =>
            {
                ucBidFileImport page = ImportPage.OpenPage(hone);
                ucOpenListUI list = ImportPage.OpenList(page);
                BandedGridView view = ImportPage.ListView(list);
                foreach (string item in new[] { "投标报价", "下浮率", "质量标准", "密封情况" })
                {
                    // Each named row is located by its FieldName, and "100" is typed into it. 工期
                    // is left out, so it is the item the check reports.
                    ImportPage.Type(list, Enumerable.Range(0, view.RowCount).First(r => view.GetDataRow(r)["FieldName"].ToString() == item), "100");
                }
                hone.Controls.Remove(page.Parent);
            });
            Assert.False(passed);
            // The check fails and shows exactly one message, naming the first empty item.
            Assert.Equal(new[] { "开标项[工期],未填写!" }, messages);
        }

        [Fact]
        public void TheAddedOpeningListChapterShowsTheListAndSavesEachEditForTheBidder()
        {
            List<string> business = null;
            List<string> items = null;
            string unit = null;
            WithEditor("S002", (hone, edit) =>
            {
                // S002 is two-stage, so index 1 is the business menu, whose last chapter is the
                // added opening list.
                business = Chapters(Menus(edit)[1]);
                Choose(edit, "开标一览表");
                ucOpenListResult list = Field<Panel>(edit, "pnlMain").Controls.OfType<ucOpenListResult>().Single();
                BandedGridView view = Field<BandedGridView>(list, "gridView");
                items = Enumerable.Range(0, view.RowCount).Select(r => view.GetDataRow(r)["FieldName"].ToString()).ToList();
                unit = Field<Label>(list, "lblUnit").Text;
                GridControl grid = Field<GridControl>(list, "gridc");
                ClickCell(grid, items.IndexOf("投标报价"), view.Columns.First(c => c.FieldName == "Values"));
                // The value is typed into the TextBox the grid opens as its in-place editor, and
                // CloseEditor commits it to the row, which saves the result.
                grid.Controls.OfType<TextBox>().Single().Text = "1200000";
                view.CloseEditor();
            }, hone => hone.Controls.Remove(ImportPage.OpenPage(hone).Parent));
            Assert.Equal(new[] { "商务报价", "开标一览表" }, business);
            FileChapterVM added = ChapterList("S002", "BusinessSection").Last();
            // The added chapter is stored in the BusinessSection folder of the section, with the
            // opening-list chapter type.
            Assert.Equal(Path.Combine(SectionFolder("S002"), "BidFiles", "BusinessSection"), added.FileDir);
            Assert.Equal((int)FileChapterType.开标一览表, added.FileChapterType);
            Assert.Equal(new[] { true }, openListEvents);
            Assert.Equal(new[] { "密封完整性", "技术方案页数", "投标报价", "费率", "工期" }, items);
            Assert.Equal("元", unit);
            // The committed cell is saved in the business stage's OpenListResult.xml under the
            // item's RealFieldID, together with the bidder's id.
            OpenListResultVM result = XMLHelp.LoadFromXml<List<OpenListResultVM>>(Stage("S002", "BusinessSection", "OpenListResult.xml")).Single(r => r.RealFieldID == "T03");
            Assert.Equal("1200000", result.Value);
            Assert.Equal("C0001", result.BidderID);
        }

        [Fact]
        public void ThePreviewListsBothBidsOfATwoStageSectionAndPrintsTheOneShown()
        {
            List<string> shown = new List<string>();
            WithEditor("S002", (hone, edit) =>
            {
                // The preview is created in the panel that already holds the editor, as the next
                // content of the same window.
                Panel panelContent = (Panel)edit.Parent;
                ucNewPdfView view = CommonHelperEx.getInstance<ucNewPdfView, Panel>(panelContent, DockStyle.Fill, true);
                AxHWPostil viewer = Field<AxHWPostil>(view, "axHWPostil1");
                shown.Add(viewer.PathName);
                Label business = Field<Panel>(view, "pnlNode").Controls.OfType<Label>().Single(l => l.Text == "商务标投标文件");
                // Clicking the business bid label switches the viewer from the technical bid PDF
                // to the business one. Printing then must show no message.
                Call(business, typeof(Control), "OnClick", EventArgs.Empty);
                shown.Add(viewer.PathName);
                view.PrintFile();
            }, hone => ImportPage.ImportAndFill(hone, ImportPage.Pdf("投标文件.pdf")));
            Assert.Equal(new[] { Stage("S002", "TechnologySection", "投标文件（技术标）.pdf"), Stage("S002", "BusinessSection", "投标文件（商务标）.pdf") }, shown);
            Assert.Empty(messages);
        }

        [Fact]
        public void ThePreviewOfABusinessBidWithNoChapterListKeepsTheShownBid()
        {
            List<string> shown = new List<string>();
            WithEditor("S002", (hone, edit) =>
            {
                // With the business stage's chapter list gone, the business label's click must
                // leave the viewer on the bid it already showed.
                File.Delete(Stage("S002", "BusinessSection", GlobalVariableEx.XmlFileChapter));
                ucNewPdfView view = CommonHelperEx.getInstance<ucNewPdfView, Panel>((Panel)edit.Parent, DockStyle.Fill, true);
                AxHWPostil viewer = Field<AxHWPostil>(view, "axHWPostil1");
                shown.Add(viewer.PathName);
                Label business = Field<Panel>(view, "pnlNode").Controls.OfType<Label>().Single(l => l.Text == "商务标投标文件");
                Call(business, typeof(Control), "OnClick", EventArgs.Empty);
                shown.Add(viewer.PathName);
            });
            Assert.Equal(shown[0], shown[1]);
        }
    }
}

/*
 * Runs the bid-file import page of a section through its real controls and checks the result.
 * WithPage enters the section under a login, runs an optional setup, opens the page and hands it
 * to the test body. Each test records values inside that callback and asserts on them after it
 * returns. The messages list is passed in on entry and collects the prompts shown, so tests
 * compare them in order, and an empty list means no prompt appeared. The tests cover one- and
 * two-stage layouts, PDF and Word imports, rejection of encrypted PDFs, attachments, and the
 * opening-list entries with the checks run before index pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxHWPOSTILLib;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.ViewModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DocumentFormat.OpenXml.Packaging;
using iTextSharp.text.pdf;
using Xunit;
using static BidMaker.Tests.ImportPage;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace BidMaker.Tests
{
    public class BidFileImportTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with an empty list of
        /// prompts.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        /// <summary>
        /// Enters the section through the project list and opens the page of its 文件编辑 node in a
        /// content panel, as ucMain does.
        /// </summary>
        private void WithPage(string loginId, string bidSectionID, Action<ucBidFileImport> act, Action before = null)
        {
            // IsImportEditable is set before the section is entered, so every page opens with the
            // flag already true.
            Flag("IsImportEditable", true);
            ProjectList.Enter(loginId, bidSectionID, messages, hone =>
            {
                // The setup runs after entry but before OpenPage, so files it writes, such as an
                // earlier bid file or a broken OpenList.xml, are already on disk when the page
                // loads.
                before?.Invoke();
                act(OpenPage(hone));
            });
        }

        [Fact]
        public void PageShowsOneImportPanelAndTheOpeningListWithAnEarlierImportReadOnlyUntilReedited()
        {
            // The earlier bid file is copied to the stage's path by the setup below, so the page
            // loads as if that file had already been imported.
            string earlier = Stage("S001", "OneStageSection", "投标文件.pdf");
            // Every default is the opposite of the expected outcome, so if the callback never
            // runs, each assertion fails instead of passing by chance.
            bool secondShown = true, importShown = true, attachEnabled = true, reEditShown = false, tabsShown = true, editable = false;
            List<BidFileAttr> rows = null;
            int items = 0;
            WithPage("bidder01", "S001", page =>
            {
                ucImportFile panel = ImportPanels(page).Single();
                ucOpenListUI list = OpenList(page);
                secondShown = ProjectList.Field<Panel>(page, "plBidFile2").Visible;
                importShown = ProjectList.Field<Button>(panel, "btn_ImportBidFile").Visible;
                rows = Rows(panel);
                items = ListView(list).RowCount;
                tabsShown = ProjectList.Field<Panel>(list, "plTop").Controls.OfType<ucTabControl>().Single().Visible;

                // The read-only state is captured before re-editing. The click raises the confirm
                // prompt that is the only expected message, and afterwards attachments can be
                // added and the re-edit button hides itself.
                Click(panel, "btnReEditFile");
                attachEnabled = ProjectList.Field<Button>(panel, "btnAddAttach").Enabled;
                reEditShown = ProjectList.Field<Button>(panel, "btnReEditFile").Visible;
                editable = Flag("IsImportEditable");
            }, () =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(earlier));
                File.Copy(Pdf("投标书.pdf"), earlier);
            });
            Assert.False(secondShown);
            Assert.False(importShown);
            Assert.Equal(earlier, rows.Single().FilePath);
            Assert.Equal("已上传", rows.Single().UploadStatus);
            // Section S001's opening list has five items; the later opening-list test reads the
            // same five values back.
            Assert.Equal(5, items);
            Assert.False(tabsShown);
            Assert.Equal(new[] { "重新导入投标文件需要重新进行签章操作,是否继续?" }, messages);
            Assert.True(attachEnabled);
            Assert.False(reEditShown);
            Assert.True(editable);
        }

        [Fact]
        public void TwoStagePageHasAnImportPanelAndAnOpeningListTabForEachStage()
        {
            List<string> titles = null;
            List<string> stageTwo = null, stageOne = null;
            List<BidFileAttr> techRows = null;
            WithPage("bidder01", "S002", page =>
            {
                List<ucImportFile> panels = ImportPanels(page);
                titles = panels.Select(p => ProjectList.Field<Label>(p, "lblTile").Text).ToList();
                ucOpenListUI list = OpenList(page);
                // The list first shows the second stage's items. Clicking the first tab's label,
                // by invoking Control.OnClick through reflection, switches it to the first stage's
                // items.
                stageTwo = ShownItems(list);
                ucTabControl tabs = ProjectList.Field<Panel>(list, "plTop").Controls.OfType<ucTabControl>().Single();
                ProjectList.Call(tabs.Controls[0].Controls.OfType<Label>().First(), typeof(Control), "OnClick", EventArgs.Empty);
                stageOne = ShownItems(list);

                // The imported file is copied into the stage folder under the fixed name
                // 投标文件（技术标）.pdf, as the assertions on techRows show.
                Choosing(Pdf("技术标.pdf"), () => Click(panels[0], "btn_ImportBidFile"));
                techRows = Rows(panels[0]);
            });
            Assert.Equal(new[] { "导入一阶段文件 (技术标,建议导入PDF格式文件)", "导入二阶段文件 (商务标,建议导入PDF格式文件)" }, titles);
            Assert.Equal(new[] { "投标报价【 单位:元】", "费率【 单位:%】", "工期【 单位:日历天】" }, stageTwo);
            Assert.Equal(new[] { "密封完整性", "技术方案页数【 单位:页】" }, stageOne);
            // Each stage gets its own OpenList.xml copy, in TechnologySection and BusinessSection
            // respectively.
            Assert.True(File.Exists(Stage("S002", "TechnologySection", "OpenList.xml")));
            Assert.True(File.Exists(Stage("S002", "BusinessSection", "OpenList.xml")));
            Assert.Equal("一阶段投标文件", techRows.Single().FileName);
            Assert.Equal(Stage("S002", "TechnologySection", "投标文件（技术标）.pdf"), techRows.Single().FilePath);
            Assert.True(File.Exists(techRows.Single().FilePath));
            Assert.Empty(messages);
        }

        /// <summary>
        /// Reads the ShowName column of every data row in the list's grid view, in grid order.
        /// </summary>
        private static List<string> ShownItems(ucOpenListUI list)
        {
            BandedGridView view = ListView(list);
            return Enumerable.Range(0, view.RowCount).Select(r => view.GetDataRow(r)["ShowName"].ToString()).ToList();
        }

        [Fact]
        public void ImportedPdfIsListedWithAttachmentsPreviewDeleteAndReupload()
        {
            string bidFile = Stage("S001", "OneStageSection", "投标文件.pdf");
            string attachment = Stage("S001", "OneStageSection", "附件.pdf");
            // This file has the same name as the first attachment but different text, so reading
            // the stage copy later shows whether a reupload replaced it.
            string newAttachment = Path.Combine(Directory.CreateDirectory(Path.Combine(Input, "new")).FullName, "附件.pdf");
            File.WriteAllText(newAttachment, "%PDF-1.4 新附件");
            // Named like the bid file but with extra bytes appended. Adding it as an attachment
            // adds no third row and leaves the stage bid file byte-equal to the original import.
            string sameName = Path.Combine(Input, "new", "投标文件.pdf");
            File.Copy(Pdf("投标书.pdf"), sameName, true);
            File.AppendAllText(sameName, "%同名附件");
            List<string> names = null;
            string previewTitle = null, previewed = null;
            BidFileList saved = null;
            string reuploaded = null;
            bool attachmentLeft = true;
            WithPage("bidder01", "S001", page =>
            {
                ucImportFile panel = ImportPanels(page).Single();
                Choosing(Pdf("投标书.pdf"), () => Click(panel, "btn_ImportBidFile"));
                Choosing(Pdf("附件.pdf"), () => Click(panel, "btnAddAttach"));
                Choosing(sameName, () => Click(panel, "btnAddAttach"));
                names = Rows(panel).Select(r => r.FileName).ToList();

                // The handler records the preview form's title and the path shown in it, then
                // closes the form so the click that opened it can return.
                Ui.When(f => f is FrmPdfView, view =>
                {
                    previewTitle = view.Text;
                    previewed = ProjectList.Field<AxHWPostil>(view, "axHWPostil1").PathName;
                    view.Close();
                });
                ClickLink(panel, 0, "bgView");
                // Row 0 is the bid file. Deleting it is refused with the first expected message,
                // and it stays row 0.
                ClickLink(panel, 0, "bgcDel");
                // Reuploading row 1 writes the new file's content over the attachment's stage copy
                // at the same path. BidFileList.xml is then read with the edit flag set and two
                // rows.
                Choosing(newAttachment, () => ClickLink(panel, 1, "bgcReUpload"));
                reuploaded = File.ReadAllText(attachment);
                saved = XMLHelp.LoadFromXml<BidFileList>(Stage("S001", "OneStageSection", "BidFileList.xml"));
                ClickLink(panel, 1, "bgcDel");
                // The result is false only when the attachment's file is gone and exactly one row,
                // the bid file, is left after the confirmed delete.
                attachmentLeft = File.Exists(attachment) || Rows(panel).Count != 1;
            });
            Assert.Equal(new[] { "投标文件", "附件" }, names);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Input, "投标书.pdf")), File.ReadAllBytes(bidFile));
            Assert.Equal("投标文件预览", previewTitle);
            Assert.Equal(bidFile, previewed);
            Assert.Equal("%PDF-1.4 新附件", reuploaded);
            Assert.True(saved.bFileEdit);
            Assert.Equal(2, saved.lstBidFileAttr.Count);
            Assert.False(attachmentLeft);
            Assert.Equal(new[] { "投标文件只允许重新上传,不允许删除！", "是否确认删除?" }, messages);
        }

        [Fact]
        public void UnreadableOpeningListCopyLeavesTheListEmpty()
        {
            string copy = Stage("S001", "OneStageSection", "OpenList.xml");
            int shown = -1;
            Exception thrown = null;
            // Exceptions raised on the UI thread go to Application.ThreadException rather than to
            // the test. The handler captures them, and the finally block unsubscribes it so later
            // tests are not affected.
            System.Threading.ThreadExceptionEventHandler failed = (sender, e) => thrown = e.Exception;
            Application.ThreadException += failed;
            try
            {
                WithPage("bidder01", "S001", page => shown = ProjectList.Field<Panel>(OpenList(page), "pnlMain").Controls.Count, () =>
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    // An unterminated root element, so OpenList.xml cannot be parsed; the list
                    // must load empty with no exception.
                    File.WriteAllText(copy, "<OpeningList>");
                });
            }
            finally
            {
                Application.ThreadException -= failed;
            }
            Assert.Null(thrown);
            Assert.Equal(0, shown);
        }

        [Fact]
        public void WordDocumentIsConvertedToTheStagePdf()
        {
            string word = Path.Combine(Input, "投标书.docx");
            // Builds a minimal one-paragraph Word document with Open XML, so the import has to
            // convert it. Combiner.TestSourceFile then confirms that the stage file 投标文件.pdf is a
            // usable PDF.
            using (WordprocessingDocument doc = WordprocessingDocument.Create(word, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text("投标函")))));
            }
            List<BidFileAttr> rows = null;
            WithPage("bidder01", "S001", page =>
            {
                ucImportFile panel = ImportPanels(page).Single();
                Choosing(word, () => Click(panel, "btn_ImportBidFile"));
                rows = Rows(panel);
            });
            string pdf = Stage("S001", "OneStageSection", "投标文件.pdf");
            Assert.Equal(pdf, rows.Single().FilePath);
            Assert.Equal(Combiner.SourceTestResult.OK, Combiner.TestSourceFile(pdf));
            Assert.Empty(messages);
        }

        [Fact]
        public void EncryptedPdfIsRejected()
        {
            string encrypted = Path.Combine(Input, "加密.pdf");
            PdfReader reader = new PdfReader(Pdf("投标书.pdf"));
            using (FileStream output = new FileStream(encrypted, FileMode.Create))
            {
                PdfStamper stamper = new PdfStamper(reader, output);
                // Encrypts the copy with 128-bit strength and printing allowed. The import must
                // reject it with a prompt, show no grid and write no stage file.
                stamper.SetEncryption(new byte[] { 49 }, new byte[] { 50 }, PdfWriter.ALLOW_PRINTING, PdfWriter.STRENGTH128BITS);
                stamper.Close();
            }
            bool listed = true;
            WithPage("bidder01", "S001", page =>
            {
                ucImportFile panel = ImportPanels(page).Single();
                Choosing(encrypted, () => Click(panel, "btn_ImportBidFile"));
                listed = ProjectList.Field<GridControl>(panel, "gridControl1").Visible;
            });
            Assert.Equal(new[] { "请检查PDF文件是否已加密！" }, messages);
            Assert.False(listed);
            Assert.False(File.Exists(Stage("S001", "OneStageSection", "投标文件.pdf")));
        }

        [Fact]
        public void OpeningListEntriesAreSavedAndLockedOnceFilledUntilReedited()
        {
            List<OpenListResultVM> results = null;
            BidFileList saved = null;
            BidItem quality = null;
            bool edited = false, locked = false, editableAfterReedit = false;
            List<string> shownAgain = null;
            WithPage("bidder01", "S001", page =>
            {
                ucOpenListUI list = OpenList(page);
                // Typing the price saves at once. OpenListResult.xml already holds two results:
                // the prefilled 完整 of F05 and the typed price of F01, both for bidder C0001.
                Type(list, 0, "1280000");
                edited = Flag("IsEdit");
                string stage = Path.Combine(ProjectList.SectionFolder("S001"), "BidFiles", "OneStageSection");
                results = XMLHelp.LoadFromXml<List<OpenListResultVM>>(Path.Combine(stage, "OpenListResult.xml"));
                saved = XMLHelp.LoadFromXml<BidFileList>(Path.Combine(stage, "BidFileList.xml"));
                // Read back from the stage's OpenList.xml, the quality item carries the 开标
                // announce type and name.
                quality = XMLHelp.LoadFromXml<OpeningList>(Path.Combine(stage, "OpenList.xml")).BidItems.Single(b => b.FieldName == "质量标准");
                Type(list, 1, "3.5");
                Type(list, 2, "365");
                Type(list, 3, "合格");
                // The bid file is imported after all items are filled, and the page reopened below
                // then shows the list locked.
                Choosing(Pdf("投标书.pdf"), () => Click(ImportPanels(page).Single(), "btn_ImportBidFile"));

                // Opening the page again in the same form builds a new list control from the saved
                // files. It shows the four typed values followed by the prefilled 完整, and the list
                // stays read-only until btnReEdit is confirmed.
                ucOpenListUI again = OpenList(OpenPage(page.FindForm()));
                BandedGridView view = ListView(again);
                shownAgain = Enumerable.Range(0, view.RowCount).Select(r => view.GetDataRow(r)["Values"].ToString()).ToList();
                locked = !view.OptionsBehavior.Editable;
                Click(again, "btnReEdit");
                editableAfterReedit = ListView(again).OptionsBehavior.Editable;
            });
            Assert.Equal(new[] { "完整|F05|C0001", "1280000|F01|C0001" }, results.Select(r => r.Value + "|" + r.RealFieldID + "|" + r.BidderID));
            Assert.True(edited);
            Assert.True(saved.bFileEdit);
            Assert.Equal(AnnounceType.开标, quality.AnnounceType);
            Assert.Equal("开标", quality.AnnounceName);
            Assert.Equal(new[] { "1280000", "3.5", "365", "合格", "完整" }, shownAgain);
            Assert.True(locked);
            Assert.True(editableAfterReedit);
            Assert.Equal(new[] { "修改开标项内容需重新进行签章操作,是否继续?" }, messages);
        }

        [Fact]
        public void ChecksBeforeIndexPagesPassWithTheListFilledAndTheBidFileImported()
        {
            bool listOk = false, fileOk = false;
            WithPage("bidder02", "S008", page =>
            {
                // As bidder02, section S008 loads with version 1.0.
                Assert.Equal("1.0", GlobalVariableEx.CurrentBidsection.VersionNum);
                Choosing(Pdf("投标书.pdf"), () => Click(ImportPanels(page).Single(), "btn_ImportBidFile"));
                ucOpenListUI list = OpenList(page);
                // A price with two decimals counts as numeric, so both checks pass and no prompt
                // appears.
                Type(list, 0, "1280000.50");
                Type(list, 1, "3.5");
                Type(list, 2, "365");
                Type(list, 3, "合格");
                listOk = page.GetOpenListResult();
                fileOk = page.CheckExistBidFile();
            });
            Assert.True(listOk);
            Assert.True(fileOk);
            Assert.Empty(messages);
        }

        [Fact]
        public void EmptyOrNonNumericPriceAndMissingBidFileFailTheChecks()
        {
            // The four results come from four checks in order: empty price, text price, price with
            // thousands separators and no bid file imported. Each failing check adds exactly one
            // message, in the same order.
            List<bool> passed = new List<bool>();
            WithPage("bidder02", "S008", page =>
            {
                ucOpenListUI list = OpenList(page);
                Type(list, 1, "3.5");
                Type(list, 2, "365");
                Type(list, 3, "合格");
                passed.Add(page.GetOpenListResult());
                Type(list, 0, "约128万");
                passed.Add(page.GetOpenListResult());
                // A thousands separator is reported as a special symbol, a different message from
                // the one for plain non-numeric text.
                Type(list, 0, "1,280,000");
                passed.Add(page.GetOpenListResult());
                passed.Add(page.CheckExistBidFile());
            });
            Assert.Equal(new[] { false, false, false, false }, passed);
            Assert.Equal(new[]
            {
                "开标项[投标报价],未填写!", "报价开标项[投标报价]必须为数字!", "报价开标项[投标报价]必须为数字,包含特殊符号,请检查!", "未导入投标文件"
            }, messages);
        }
    }
}

/*
 * Drives the bid signing page end to end. Each test enters a seeded section, imports and fills a
 * bid document, generates the bid PDFs and opens the signing page. It then checks the files
 * written under the section folder, the path the viewer shows and the message boxes collected in
 * messages. WithSignPage fixes that order, because the page has nothing to show until Create has
 * written the PDFs. Pages counts PDF pages through iTextSharp, and Viewer reaches the page's
 * private viewer control by field name, so what is shown can be compared with what is on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxHWPOSTILLib;
using BridaLin.BidMaker.UI;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using CryptoKitLib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;
using static BidMaker.Tests.ProjectList;
using static BidMaker.Tests.SignPage;

namespace BidMaker.Tests
{
    public class SigningTests
    {
        /// <summary>
        /// Filled by Enter with the text of every message box raised during a test, in order; an
        /// empty list means no box appeared.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        /// <summary>
        /// Enters the section, imports and fills its bid files, generates the bid PDFs as ucMain
        /// does on 去索引页码 and acts on the sign page it then shows.
        /// </summary>
        private void WithSignPage(string loginId, string bidSectionID, Action<ucNewSignBidFileEx> act, string bidFile = null)
        {
            // A null bidFile falls back to BidPdf(); the search test passes BidDocx() instead.
            string pdf = bidFile ?? BidPdf();
            Enter(loginId, bidSectionID, messages, hone =>
            {
                ImportPage.ImportAndFill(hone, pdf);
                // IsSecondBid equal to 1 selects the two-stage node set, so a two-stage section
                // gets separate technical and business signing steps.
                SignNodes(GlobalVariableEx.CurrentBidsection.IsSecondBid == 1);
                // Create has to succeed before Open, since the page loads the PDFs that Create
                // wrote.
                Assert.True(new ucNewSignBidFileEx().Create());
                act(Open(hone));
            });
        }

        private static AxHWPostil Viewer(ucNewSignBidFileEx page)
        {
            return Field<AxHWPostil>(page, "axHWPostil1");
        }

        private static int Pages(string pdf)
        {
            // The reader is closed before returning so that it no longer holds the PDF that the
            // tests compare and reopen afterwards.
            PdfReader reader = new PdfReader(pdf);
            int pages = reader.NumberOfPages;
            reader.Close();
            return pages;
        }

        [Fact]
        public void OneStageCreateWithCaMergesTheBidFileAndTheOpeningListLetterAndShowsIt()
        {
            string shown = null;
            WithSignPage("bidder01", "S001", page => shown = Viewer(page).PathName);
            string bid = Created("S001", "BasicBid", "投标文件.pdf");
            Assert.Equal(bid, shown);
            // The shown bid is 4 filled pages followed by the opening list confirmation letter:
            // with a 2-page letter the bid must have 6 pages.
            Assert.Equal(4 + Pages(Created("S001", "BasicBid", "开标一览表确认函.pdf")), Pages(bid));
            // The print copy used by RunPrint must be byte for byte the bid that is shown.
            Assert.Equal(File.ReadAllBytes(bid), File.ReadAllBytes(Path.Combine(SectionFolder("S001"), "BidFiles", "OneStageSection", "投标文件_打印版.pdf")));
            Assert.True(File.Exists(Created("S001", "BasicBid", "OpenListResult.xml")));
            Assert.Empty(messages);
        }

        [Fact]
        public void TwoStageWithoutCaCreatesBothBidsAndRefusesTheBusinessStepUntilTheFirstIsSealed()
        {
            List<string> shown = new List<string>();
            List<object> switched = new List<object>();
            WithSignPage("bidder01", "S002", page =>
            {
                // Records every step the page switches to; the click on the business label must
                // add no entry.
                page.subPageChanged += (node, step) => switched.Add(step);
                // Settle lets pending UI work finish, so the viewer already shows the technical
                // bid when its path is read.
                Settle();
                shown.Add(Viewer(page).PathName);
                Label business = Field<Panel>(page, "pnlNode").Controls.OfType<Label>().Single(l => l.Text == "二阶段投标文件签章");
                // OnClick is protected, so it is raised through reflection as a user click would
                // be; the technical bid is not sealed yet, so this gives the one refusal message
                // and no switch.
                Call(business, typeof(Control), "OnClick", EventArgs.Empty);
                // Switching through the page's own method is accepted and raises subPageChanged
                // once with BusinessBid.
                page.GotoSealBusinessBid();
                Settle();
                shown.Add(Viewer(page).PathName);
            });
            Assert.Equal(new[] { Created("S002", "TechBid", "投标文件（技术标）.pdf"), Created("S002", "BusBid", "投标文件（商务标）.pdf") }, shown);
            Assert.False(File.Exists(Created("S002", "TechBid", "开标一览表确认函.pdf")));
            // With no confirmation letter appended, the technical bid keeps only its 4 filled
            // pages.
            Assert.Equal(4, Pages(Created("S002", "TechBid", "投标文件（技术标）.pdf")));
            Assert.True(File.Exists(Path.Combine(SectionFolder("S002"), "BidFiles", "BusinessSection", "二阶段投标文件_打印版.pdf")));
            Assert.Equal(new[] { "此步骤尚未开始！" }, messages);
            Assert.Equal(new object[] { "BusinessBid" }, switched);
            // Moving to the business step leaves the first signing node sign1 marked as handled.
            Assert.Equal((int)BidFlowNodeState.Handled, GlobalVariableEx.lstSystemNode.Single(n => n.ID == "sign1").SysNodeState);
        }

        [Fact]
        public void SealAndBatchSealAfterThePinAreSavedIntoTheBidPdf()
        {
            bool before = true, after = false;
            int batch = 0;
            WithSignPage("bidder01", "S001", page =>
            {
                before = page.IsEleSign();
                // EnterPin sets up the answer to the PIN prompt before the seal is started.
                EnterPin("123456");
                page.RunEleSignature();
                after = page.IsEleSign();
                page.RunEleBatchSign();
                page.IsEleSign();
                // GetNoteNum(3) counts the seals on the open document; after ClosePDF the count is
                // compared with a fresh load to show the seals were saved into the file.
                batch = Viewer(page).GetNoteNum(3);
                page.ClosePDF();
            });
            Assert.False(before);
            Assert.True(after);
            AxHWPostil reopened = new AxHWPostil();
            reopened.LoadFile(Created("S001", "BasicBid", "投标文件.pdf"));
            Assert.Equal(batch, reopened.GetNoteNum(3));
            // One seal from RunEleSignature plus one per page from the batch seal: a 6-page bid
            // carries 7 seals.
            Assert.Equal(1 + reopened.PageCount, batch);
            Assert.Empty(messages);
        }

        [Fact]
        public void SealingWithoutTheCaKeyIsRefused()
        {
            string away = CaKey.Folder + ".out";
            bool signed = true;
            WithSignPage("bidder01", "S001", page =>
            {
                // Moving the key folder away makes the CA key absent while the page is open; the
                // finally block moves it back even if sealing throws, so later tests find the key.
                Directory.Move(CaKey.Folder, away);
                try
                {
                    EnterPin("123456");
                    page.RunEleSignature();
                    signed = page.IsEleSign();
                }
                finally
                {
                    Directory.Move(away, CaKey.Folder);
                }
            });
            Assert.False(signed);
            Assert.Equal(new[] { "请先插入CA!" }, messages);
        }

        [Fact]
        public void SearchMovesToThePageWithTheText()
        {
            int page = -1;
            WithSignPage("bidder01", "S001", sign =>
            {
                Form search = null;
                // Registered before RunSearch so that it catches the search form as soon as the
                // form is shown.
                Ui.When(f => f is frmSearch, f => search = f);
                sign.RunSearch();
                Settle();
                Ui.Find<TextBox>(search, "txtSearch").Text = "Quotation";
                Ui.Find<Button>(search, "btnSearch").PerformClick();
                page = Viewer(sign).CurrPage;
                search.Close();
            }, BidDocx());
            Assert.Equal(1, page);
        }

        [Fact]
        public void PrintCopiesAreZippedAndAMissingCopyIsReported()
        {
            string zip = Path.Combine(Path.GetTempPath(), "投标文件打印版.zip");
            // Deleting the zip first means any zip found afterwards can only come from this run.
            File.Delete(zip);
            WithSignPage("bidder01", "S001", page =>
            {
                // Every save dialog in this test is answered with the same zip path.
                Ui.When(Ui.IsFileDialog, dialog => Ui.SaveAs(dialog, zip));
                page.RunPrint();
                // With the print copy removed, the second RunPrint reports the missing file
                // instead of saving.
                File.Delete(Path.Combine(SectionFolder("S001"), "BidFiles", "OneStageSection", "投标文件_打印版.pdf"));
                page.RunPrint();
            });
            Assert.Equal(new[] { "保存成功！", "文件不存在:投标文件_打印版.pdf" }, messages);
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                // Only the first print saved a zip, and the zip holds the single print copy inside
                // a folder.
                Assert.Equal(new[] { "投标文件/投标文件_打印版.pdf" }, archive.Entries.Select(e => e.FullName));
            }
        }
    }
}

/*
 * Exercises the bid upload page once the section's bid files are created and sealed. The tests
 * cover uploading with CA encryption or an enterprise login, trial decryption, withdrawal, the
 * refusals, the receipt and the steps offered after an upload. Each test opens the page over the
 * main window, registers answers for the forms an action raises, clicks the page's buttons, and
 * then checks the collected messages, the page's grids and the records in the test server's Store.
 * Dispose clears bidder C0001's records before and after each test so that every test starts with
 * no upload, and reads and changes of the store are made under a lock on it. Tampered rewrites a
 * stored upload with one byte changed so that trial decryption fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;
using CryptoKitLib;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using static BidMaker.Tests.ProjectList;

namespace BidMaker.Tests
{
    public class UploadTests : IDisposable
    {
        /// <summary>
        /// Texts of the message boxes raised during the test, in order.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// The running test server's store; tests read and change its lists directly.
        /// </summary>
        private readonly Store store = TestEnvironment.Server.Store;

        public UploadTests()
        {
            // Calling Dispose here clears anything an earlier test left behind; xUnit calls
            // Dispose again after each test, so bidder C0001 starts and ends without uploads.
            Dispose();
        }

        /// <summary>
        /// Removes the bidder's uploads from the server stand-in, so that entering a section
        /// downloads its tender file again.
        /// </summary>
        public void Dispose()
        {
            lock (store)
            {
                // Relations go first because their filter looks up the bidder's attachments, which
                // the next line removes; in the other order no relation would match and they would
                // stay.
                store.Relations.RemoveAll(r => store.Attachments.Any(a => a.ID == r.AttID && a.Creater == "C0001"));
                store.Attachments.RemoveAll(a => a.Creater == "C0001");
                store.BidFileKeys.RemoveAll(k => k.BidderID == "C0001");
                store.PlatformBidFiles.RemoveAll(f => f.CompanyId == "C0001");
            }
        }

        /// <summary>
        /// Enters the section, prepares and seals its bid files and opens the upload page as ucMain
        /// does (node 文件上传).
        /// </summary>
        private void WithUploadPage(string bidSectionID, Action<ucUploadFile> act)
        {
            Enter("bidder01", bidSectionID, messages, hone =>
            {
                SignPage.CreateAndSeal(hone);
                act(Open(hone));
            });
        }

        internal static ucUploadFile Open(Form host)
        {
            // A fresh panel that fills the host and is brought to the front covers whatever page
            // was shown before.
            Panel panelContent = new Panel { Dock = DockStyle.Fill };
            host.Controls.Add(panelContent);
            panelContent.BringToFront();
            // Opening twice on the same form, as the withdrawal test does, gives two separate
            // pages, with the later one on top.
            ucUploadFile page = new ucUploadFile("", false);
            page.Dock = DockStyle.Fill;
            panelContent.Controls.Add(page);
            return page;
        }

        /// <summary>
        /// Answers what an upload, a trial decryption or a withdrawal asks: the CA notice and PIN,
        /// or the enterprise login, and a save dialog.
        /// </summary>
        internal static void Answering(string saveTo = null)
        {
            // Each handler answers only if its form appears: the CA notice and PIN for a CA
            // section, the login form for an enterprise section, and a save dialog when a copy or
            // print zip is saved.
            Ui.When(f => f is frmUpLoadTips, f => Ui.Find<Button>(f, "btnOK").PerformClick());
            SignPage.EnterPin("123456");
            Ui.When(f => f is frmUserLogin, f =>
            {
                // The login form is answered with the signed-in user's own login id.
                Ui.Find<TextBox>(f, "txtLoginId").Text = GlobalVariableEx.CurrentUser.LoginId;
                Ui.Find<Button>(f, "btnOK").PerformClick();
            });
            // Without saveTo the copy is saved under a fixed name in the temp folder.
            Ui.When(Ui.IsFileDialog, dialog => Ui.SaveAs(dialog, saveTo ?? Path.Combine(Path.GetTempPath(), "未加密副本.bzc")));
        }

        private static void Click(ucUploadFile page, string button)
        {
            // The answers are registered before the click so they are in place when the click
            // raises its forms.
            Answering();
            Field<Button>(page, button).PerformClick();
        }

        private static List<BidderAttachmentRelationVM> Rows(ucUploadFile page, string grid)
        {
            // as yields null when the grid is bound to anything other than a list of relation
            // rows.
            return Field<GridControl>(page, grid).DataSource as List<BidderAttachmentRelationVM>;
        }

        private List<AttachmentVM> Attachments()
        {
            lock (store)
            {
                // Keeps only attachments that still have a relation not withdrawn (IsRevert 0);
                // after a withdrawal the attachment record stays but drops out here.
                return store.Attachments.Where(a => a.Creater == "C0001" && store.Relations.Any(r => r.AttID == a.ID && r.IsRevert == 0)).ToList();
            }
        }

        [Fact]
        public void PageBeforeAnUploadOffersOnlyTheUpload()
        {
            string caption = null, tip = null;
            bool printEnabled = true, openEnabled = true;
            WithUploadPage("S001", page =>
            {
                caption = Field<Button>(page, "btnUpload").Text;
                tip = Field<Label>(page, "lblTip").Text;
                printEnabled = Field<Button>(page, "btnPrintFile").Enabled;
                openEnabled = Field<Button>(page, "btnGotoOpenBid").Enabled;
                // The receipt button's handler is private and is invoked directly; before any
                // upload there is no receipt to show.
                Call(page, typeof(ucUploadFile), "roundBorderButton1_Click", null, EventArgs.Empty);
            });
            Assert.Equal("上传", caption);
            Assert.StartsWith("请上传投标文件", tip);
            Assert.False(printEnabled);
            Assert.False(openEnabled);
            Assert.Equal(new[] { "暂无回执单信息！" }, messages);
        }

        [Fact]
        public void CaUploadEncryptsForTheKeySendsRecordsAndSavesTheUnencryptedCopy()
        {
            string copy = Path.Combine(Path.GetTempPath(), "投标文件未加密.bzc");
            File.Delete(copy);
            string after = null;
            List<BidderAttachmentRelationVM> rows = null;
            WithUploadPage("S001", page =>
            {
                // The unencrypted copy is saved to copy so its contents can be opened below.
                Answering(copy);
                Field<Button>(page, "btnUpload").PerformClick();
                after = Field<Button>(page, "btnUpload").Text;
                rows = Rows(page, "gridControl1");
            });
            Assert.Equal("文件上传成功", messages.First());
            // After an upload the same button becomes the trial decryption action.
            Assert.Equal("模拟解密", after);
            Assert.Equal("最新递交", rows.Single().IsSubmitDescription);
            AttachmentVM attachment = Attachments().Single();
            // A one-stage CA upload is stored as a single attachment of type 3.
            Assert.Equal(3, attachment.AttFileType);
            Assert.Equal(rows.Single().AttID, attachment.ID);
            BidFileKeysVM key = store.BidFileKeys.Single(k => k.BidderID == "C0001" && k.IsRevert != 1);
            // BidderEncrypKey is an envelope for the CA key; opening it gives the file GUID, which
            // in turn decrypts TendererBidderEncrypt back to the section's value G-S001.
            string fileGuid = CaKey.DecryptEnvelope(key.BidderEncrypKey, CaKey.Open());
            Assert.Equal("G-S001", FileHelp.Decrypt(key.TendererBidderEncrypt, fileGuid));
            // The platform record refers to the attachment by its relation ID, not by its own ID.
            Assert.Contains(store.PlatformBidFiles, f => f.BidSectionID == "S001" && f.CompanyId == "C0001" && f.AttID == attachment.AttRelaID);
            using (ZipArchive archive = ZipFile.OpenRead(copy))
            {
                // The copy is a zip of the created bid folder, with the sealed PDF under BasicBid.
                Assert.Contains(archive.Entries, e => e.FullName.EndsWith("BasicBid/投标文件.pdf"));
            }
        }

        [Fact]
        public void EnterpriseTwoStageUploadRecordsBothStagesAndTrialDecryptsThem()
        {
            WithUploadPage("S002", page =>
            {
                // The first click uploads; the second click, now on the trial decryption action,
                // decrypts both stages.
                Click(page, "btnUpload");
                Click(page, "btnUpload");
            });
            // A two-stage upload adds one type 3 and two type 5 attachments, so the sorted types
            // read 3, 5, 5.
            Assert.Equal(new[] { 3, 5, 5 }, Attachments().Select(a => a.AttFileType).OrderBy(t => t));
            Assert.Equal(1, store.BidFileKeys.Single(k => k.BidderID == "C0001" && k.IsRevert != 1).IsTwoStage);
            Assert.Equal("文件上传成功", messages.First());
            Assert.Equal("模拟解密成功！", messages.Last());
        }

        /// <summary>
        /// The upload with one byte of the named file changed.
        /// </summary>
        private static byte[] Tampered(byte[] zip, string name)
        {
            // ToArray is read only after the inner using blocks end, because a ZipArchive in
            // Create mode writes its central directory when it is disposed.
            using (MemoryStream tampered = new MemoryStream())
            {
                using (ZipArchive source = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
                using (ZipArchive target = new ZipArchive(tampered, ZipArchiveMode.Create))
                {
                    foreach (ZipArchiveEntry entry in source.Entries)
                    {
                        MemoryStream content = new MemoryStream();
                        // Each entry is copied whole into memory so that one byte can be changed
                        // before it is written out again.
                        entry.Open().CopyTo(content);
                        byte[] bytes = content.ToArray();
                        // Name is the entry's file name without its folder, so a file of that name
                        // is changed in whichever folder it sits.
                        if (entry.Name == name)
                        {
                            // XOR with 0xFF flips every bit of the middle byte: in a 10-byte entry
                            // byte 5, say 0x12, becomes 0xED. The named entry must hold at least
                            // one byte.
                            bytes[bytes.Length / 2] ^= 0xFF;
                        }
                        // Entries keep their full paths and their order; only the named file's
                        // content differs.
                        using (Stream copy = target.CreateEntry(entry.FullName).Open())
                        {
                            copy.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
                return tampered.ToArray();
            }
        }

        [Fact]
        public void CaTrialDecryptionPassesAndFailsOnceTheUploadIsTampered()
        {
            WithUploadPage("S001", page =>
            {
                Click(page, "btnUpload");
                // The second click runs a trial decryption of the untouched upload, which passes.
                Click(page, "btnUpload");
                lock (store)
                {
                    string path = Attachments().Single().AttPath;
                    // The stored upload is replaced under its attachment path while the lock is
                    // held, so the next trial decryption reads the changed bytes.
                    store.ReceivedFiles[path] = Tampered(store.ReceivedFiles[path], "投标文件.pdf");
                }
                Click(page, "btnUpload");
            });
            // The passing trial's message is third from the end and the failing trial's message is
            // last.
            Assert.Equal("模拟解密成功！", messages[messages.Count - 3]);
            Assert.Equal("文件模拟解密失败，请撤回投标文件并重新上传，如有疑问请联系0000-12345678。", messages.Last());
        }

        [Fact]
        public void RecordsTheServerFailsToSaveAreReportedAndNoCopyIsOffered()
        {
            string copy = Path.Combine(Path.GetTempPath(), "投标文件未保存.bzc");
            File.Delete(copy);
            WithUploadPage("S001", page =>
            {
                // A broken key record makes the server's save of the upload records throw.
                lock (store)
                {
                    store.BidFileKeys.Add(null);
                }
                try
                {
                    Answering(copy);
                    Field<Button>(page, "btnUpload").PerformClick();
                }
                finally
                {
                    lock (store)
                    {
                        // Removing the null in finally lets later tests save their records again.
                        store.BidFileKeys.Remove(null);
                    }
                }
            });
            Assert.Equal(new[] { "上传数据保存失败,请重新上传!" }, messages);
            // A failed save offers no unencrypted copy and leaves no live attachment.
            Assert.False(File.Exists(copy));
            Assert.Empty(Attachments());
        }

        [Fact]
        public void UnpaidFeeStopsTheUpload()
        {
            WithUploadPage("S001", page =>
            {
                // With the bidder's paid fee for S001 removed, the fee check refuses the upload
                // and nothing is stored.
                lock (store.PaidFees)
                {
                    store.PaidFees.RemoveAll(f => f.BidSectionID == "S001" && f.CompanyId == "C0001");
                }
                Click(page, "btnUpload");
            });
            Assert.Equal(new[] { "平台服务未支付,请返回首页,进入项目重新支付！" }, messages);
            Assert.Empty(Attachments());
        }

        [Fact]
        public void SecondUploadIsRefusedUntilTheFirstIsWithdrawn()
        {
            List<BidderAttachmentRelationVM> withdrawn = null;
            bool reverted = false;
            int width = 0, needed = 0;
            WithUploadPage("S001", page =>
            {
                // Opened before the upload, this page keeps its earlier state, so its button still
                // offers an upload.
                ucUploadFile stale = Open(page.FindForm());
                Click(page, "btnUpload");
                // The stale page's upload is refused while the first upload stands.
                Click(stale, "btnUpload");
                page.revertSuccess += () => reverted = true;
                Answering();
                // Withdraws the first row through its rollback column cell; Answering covers the
                // prompts the withdrawal raises.
                ClickCell(Field<GridControl>(page, "gridControl1"), 0, Field<GridColumn>(page, "gcRollback"));
                withdrawn = Rows(page, "gridControl2");
                // Lets pending layout finish before the history grid's widths are measured.
                Application.DoEvents();
                BandedGridView history = Field<BandedGridView>(page, "bandedGridView2");
                width = Field<GridControl>(page, "gridControl2").Width;
                // The history grid must be wide enough to show its indicator and all visible
                // columns side by side.
                needed = ((GridViewInfo)history.GetViewInfo()).ViewRects.IndicatorWidth + history.VisibleColumns.Sum(c => c.Width);
                // After the withdrawal the stale page's upload succeeds, so two uploads pass but
                // only one attachment stays live.
                Click(stale, "btnUpload");
            });
            Assert.Contains("必须撤销文件后才能上传！", messages);
            Assert.Contains("文件撤回成功", messages);
            Assert.True(reverted);
            Assert.Equal("已撤销", withdrawn.Single().IsSubmitDescription);
            Assert.True(width >= needed, "the history grid is " + width + " wide, its indicator and columns " + needed);
            Assert.Equal(2, messages.Count(m => m == "文件上传成功"));
            Assert.Single(Attachments());
        }

        [Fact]
        public void UploadChecksRefuseAnotherBiddersOpeningListAndAPastDeadline()
        {
            WithUploadPage("S001", page =>
            {
                string result = Path.Combine(SectionFolder("S001"), "BidFilesCreate", "BasicBid", "OpenListResult.xml");
                string mine = File.ReadAllText(result);
                // Swapping the company ID in the opening list result makes it belong to another
                // bidder; the original text is written back before the next check.
                File.WriteAllText(result, mine.Replace("C0001", "C0002"));
                Click(page, "btnUpload");
                File.WriteAllText(result, mine);
                DateTime? deadline = GlobalVariableEx.SubmitEndDate;
                // A deadline one minute in the past triggers the deadline refusal; the saved
                // deadline is put back afterwards.
                GlobalVariableEx.SubmitEndDate = DateTime.Now.AddMinutes(-1);
                Click(page, "btnUpload");
                GlobalVariableEx.SubmitEndDate = deadline;
            });
            Assert.Equal(new[] { "开标一览表编制与登录用户不一致,请重新编制！", "文件递交截止时间已到,不能递交投标文件！" }, messages);
            Assert.Empty(Attachments());
        }

        [Fact]
        public void ReceiptFillsTheTemplateShowsAndPrintsItAndIsRemovedOnClose()
        {
            string text = null;
            bool removed = false;
            WithUploadPage("S001", page =>
            {
                Click(page, "btnUpload");
                // The handler fires only on a receipt whose print button is enabled, so
                // Receipt.docx is read after the page has filled it.
                Ui.When(f => f is ucReceipt && Field<Button>(f, "btnPint").Enabled, receipt =>
                {
                    string docx = Path.Combine(GlobalVariableEx.TempReceipt, "Receipt.docx");
                    // Opened read-only so the file stays free for the receipt's own printing.
                    using (WordprocessingDocument doc = WordprocessingDocument.Open(docx, false))
                    {
                        text = doc.MainDocumentPart.Document.InnerText;
                    }
                    Field<Button>(receipt, "btnPint").PerformClick();
                    receipt.Close();
                });
                // roundBorderButton1 opens the receipt; the handler above reads, prints and closes
                // it.
                Field<Button>(page, "roundBorderButton1").PerformClick();
                // Closing the receipt must delete the temporary receipt folder.
                removed = !Directory.Exists(GlobalVariableEx.TempReceipt);
            });
            Assert.Contains("深圳市华建工程有限公司", text);
            // The receipt carries the attachment ID of this upload.
            Assert.Contains(Attachments().Single().ID, text);
            Assert.Contains("第一标段", text);
            Assert.True(removed);
        }

        [Fact]
        public void AfterUploadCopiesPrintFilesPreviewAndTheOpeningAreReached()
        {
            string prints = Path.Combine(Path.GetTempPath(), "打印版.zip");
            File.Delete(prints);
            bool opened = false;
            string previewed = null;
            WithUploadPage("S001", page =>
            {
                // Records that the page asked to move on to the bid opening.
                page.gotoOpenBidEvent += (s, e) => opened = true;
                Click(page, "btnUpload");
                // The print files zip is saved through the dialog to prints.
                Answering(prints);
                Field<Button>(page, "btnPrintFile").PerformClick();
                // The preview form is caught so its title can be checked, then closed.
                Ui.When(f => f is FrmPdfView, f =>
                {
                    previewed = f.Text;
                    f.Close();
                });
                Field<Button>(page, "btt_ViewBidFile").PerformClick();
                Field<Button>(page, "btnGotoOpenBid").PerformClick();
            });
            Assert.True(File.Exists(prints));
            Assert.Equal("投标文件预览", previewed);
            Assert.True(opened);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.Ctls;
using BridaLin.Model;
using BridaLin.ViewModel;
using DocumentFormat.OpenXml.Packaging;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;
using static BidMaker.Tests.ProjectList;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace BidMaker.Tests
{
    /// <summary>
    /// Drives the signing page (node 电子签章) as ucMain opens it and a bidder uses it.
    /// </summary>
    public static class SignPage
    {
        private static readonly string[] PageTexts = { "Bid letter", "Quotation", "Technical proposal", "Qualifications" };

        /// <summary>
        /// A four-page bid document whose second page holds the word "Quotation".
        /// </summary>
        public static string BidPdf()
        {
            string path = Path.Combine(ImportPage.Input, "投标书（四页）.pdf");
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                Document document = new Document();
                PdfWriter.GetInstance(document, stream);
                document.Open();
                foreach (string text in PageTexts)
                {
                    document.NewPage();
                    document.Add(new Paragraph(text));
                }
                document.Close();
            }
            return path;
        }

        /// <summary>
        /// The same four pages as a Word document, which the import page turns into the stage PDF
        /// with LibreOffice (its text drawn through embedded subset fonts, as in bidders' files).
        /// </summary>
        public static string BidDocx()
        {
            string path = Path.Combine(ImportPage.Input, "投标书（四页）.docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                W.Body body = new W.Body();
                for (int page = 0; page < PageTexts.Length; page++)
                {
                    W.Run run = new W.Run();
                    if (page > 0)
                        run.Append(new W.Break { Type = W.BreakValues.Page });
                    run.Append(new W.Text(PageTexts[page]));
                    body.Append(new W.Paragraph(run));
                }
                doc.AddMainDocumentPart().Document = new W.Document(body);
            }
            return path;
        }

        /// <summary>
        /// The workspace nodes of the sign page as ucMain builds them, with the index node done.
        /// </summary>
        public static void SignNodes(bool twoStage)
        {
            SystemNodeVM bind = new SystemNodeVM { SysNodeName = "评标办法索引", NodeType = (int)EvalNodeType.Node_BindPage, Level = 1, ID = "bind", SysNodeState = (int)BidFlowNodeState.Handling };
            SystemNodeVM sign = new SystemNodeVM { SysNodeName = "电子签章", NodeType = (int)EvalNodeType.Node_SignPage, Level = 1, ID = "sign", Pre_ID = bind.ID };
            GlobalVariableEx.lstSystemNode = new List<SystemNodeVM> { bind, sign };
            if (twoStage)
            {
                GlobalVariableEx.lstSystemNode.Add(new SystemNodeVM { SysNodeName = "技术标投标文件签章", NodeType = (int)EvalNodeType.Node_SignPage, Level = 2, ID = "sign1", ParentID = sign.ID, Pre_ID = bind.ID, SortNum = 1 });
                GlobalVariableEx.lstSystemNode.Add(new SystemNodeVM { SysNodeName = "商务标投标文件签章", NodeType = (int)EvalNodeType.Node_SignPage, Level = 2, ID = "sign2", ParentID = sign.ID, Pre_ID = "sign1", SortNum = 2 });
            }
            CommonHelperEx.FinishSysNode(bind);
        }

        /// <summary>
        /// Lets the page's queued work (a step switch loads its PDF on a task) finish.
        /// </summary>
        public static void Settle()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        public static void EnterPin(string pin)
        {
            Ui.When(f => f is frmPassWord, f =>
            {
                Ui.Find<TextBox>(f, "txtPassWord").Text = pin;
                Ui.Find<Button>(f, "btnOK").PerformClick();
            });
        }

        public static string Created(string bidSectionID, string folder, string file)
        {
            return Path.Combine(SectionFolder(bidSectionID), "BidFilesCreate", folder, file);
        }

        /// <summary>
        /// Opens the page as ucMain does on 去签章, in a content panel of the host.
        /// </summary>
        public static ucNewSignBidFileEx Open(Form host)
        {
            Panel panelContent = new Panel { Dock = DockStyle.Fill };
            host.Controls.Add(panelContent);
            panelContent.BringToFront();
            return CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
        }

        /// <summary>
        /// Imports and fills the bid files, generates the bid PDFs and seals each stage's PDF with
        /// the CA key, as a bidder does before 去上传文件.
        /// </summary>
        public static void CreateAndSeal(Form host)
        {
            ImportPage.ImportAndFill(host, BidPdf());
            bool twoStage = GlobalVariableEx.CurrentBidsection.IsSecondBid == 1;
            SignNodes(twoStage);
            Assert.True(new ucNewSignBidFileEx().Create());
            ucBindEvalMethod index = IndexPage.Open(host);
            IndexPage.BindAll(index);
            Assert.True(index.CheckBindEvalMethod().Item1);
            index.ClosePDF();
            host.Controls.Remove(index.Parent);
            ucNewSignBidFileEx page = Open(host);
            Settle();
            EnterPin("123456");
            page.RunEleSignature();
            if (twoStage)
            {
                page.IsEleSign();
                page.GotoSealBusinessBid();
                Settle();
                page.RunEleSignature();
            }
            page.ClosePDF();
            host.Controls.Remove(page.Parent);
        }
    }
}

// The interop libraries LICREGCLIENTLib, MAKESEALV6Lib, AxGallaVo and GallaVo on the stand-ins of
// their COM controls (stubs/Libraries): events of the licence client and of the PDF viewer through
// the parts' own event providers, and of the viewer's ActiveX wrapper through its multicaster; a
// PDF opened, paged and closed; a seal made and read back; the licence check refused.
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using AxGallaVo;
using GallaVo;
using iTextSharp.text;
using iTextSharp.text.pdf;
using LICREGCLIENTLib;
using MAKESEALV6Lib;
using Stubs.Interop;

namespace InteropExample
{
    internal static class Program
    {
        private static void Main()
        {
            LicRegClient licence = new LicRegClientStandIn();
            licence.MonitorError += (code, message) => Console.WriteLine("licence MonitorError: {0} {1}", code, message);
            Console.WriteLine("licence CheckLic(0) = {0}, card ID \"{1}\"", licence.CheckLic(0), licence.GetCardID());
            // The handler is attached first, so a MonitorError raised from here on is printed.
            licence.StartMonitor(0);

            GGZYPDFViewer viewer = new GGZYPDFViewerStandIn();
            viewer.OnTORNEZAPdfOpened += () => Console.WriteLine("viewer OnTORNEZAPdfOpened");
            viewer.AfterOpenFile += () => Console.WriteLine("viewer AfterOpenFile");
            viewer.AfterCloseFile += () => Console.WriteLine("viewer AfterCloseFile");
            AxGGZYPDFViewer ax = new AxGGZYPDFViewer();
            ax.AfterOpenFile += (sender, e) => Console.WriteLine("AxGGZYPDFViewer AfterOpenFile, sender is the wrapper: {0}", sender == ax);
            ax.AfterCloseFile += (sender, e) => Console.WriteLine("AxGGZYPDFViewer AfterCloseFile");
            // The wrapper's events reach it only through the multicaster. That multicaster is
            // advised on the viewer's connection point, which is looked up by the GUID of
            // _DGGZYPDFViewerEvents.
            IConnectionPoint point;
            Guid events = typeof(_DGGZYPDFViewerEvents).GUID;
            ((IConnectionPointContainer)viewer).FindConnectionPoint(ref events, out point);
            int cookie;
            // The cookie is kept so this sink can be unadvised after TORNEZAClosePdf. Unadvising
            // earlier would leave the wrapper's AfterCloseFile handler unseen.
            point.Advise(new AxGGZYPDFViewerEventMulticaster(ax), out cookie);

            string pdf = MakePdf(3);
            Console.WriteLine("viewer TORNEZAOpenPdfByPath = {0}", viewer.TORNEZAOpenPdfByPath(pdf, 0));
            Console.WriteLine("viewer {0}: {1} pages", viewer.CurrentFilePath, viewer.TORNEZAGetPageCount());
            viewer.GoToNextPage();
            Console.WriteLine("viewer after GoToNextPage: page {0}", viewer.TORNEZAGetCurrentPageNo());
            viewer.GoToLastPage();
            Console.WriteLine("viewer after GoToLastPage: page {0}", viewer.CurPage);
            Console.WriteLine("viewer TORNEZAClosePdf = {0}", viewer.TORNEZAClosePdf());
            point.Unadvise(cookie);

            // The constructor argument is the card's PIN, so "000000" is the wrong PIN and
            // "123456" the right one. The wrong one is tried first.
            MakeSealV6 card = new MakeSealV6StandIn("123456");
            Console.WriteLine("seal card CardLogin(wrong PIN) = {0}, CardLogin(PIN) = {1}", card.CardLogin("000000"), card.CardLogin("123456"));
            Console.WriteLine("seal CreateStandardSeal = {0}", card.CreateStandardSeal("S0001", 1, "示例公司投标专用章", "2024-01-01", "2024-01-01", "2026-12-31", 40, 40, "", "123456", "", ""));
            string data = card.SaveData();
            MakeSealV6 reader = new MakeSealV6StandIn("123456");
            Console.WriteLine("seal LoadData = {0}", reader.LoadData(data));
            // GetNextSeal(-1) gives the first seal ID and -1 marks the end. The loop therefore
            // prints each ID once, and nothing when no seal was loaded.
            for (int id = reader.GetNextSeal(-1); id != -1; id = reader.GetNextSeal(id))
            {
                Console.WriteLine("seal read back: ID {0}", id);
            }
            Console.WriteLine("seal data read back unchanged: {0}", reader.SaveData() == data);
        }

        private static string MakePdf(int pages)
        {
            // A fixed name in the temp folder, overwritten on every run by FileMode.Create.
            string path = Path.Combine(Path.GetTempPath(), "InteropExample.pdf");
            Document document = new Document();
            PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            for (int page = 1; page <= pages; page++)
            {
                // iText ignores NewPage on a page with nothing on it. With pages = 3 the loop
                // therefore yields exactly three pages, "Page 1" to "Page 3".
                document.NewPage();
                document.Add(new Paragraph("Page " + page));
            }
            // Closing the document also closes the writer and its FileStream, so the file is
            // complete before the viewer opens it.
            document.Close();
            return path;
        }
    }
}

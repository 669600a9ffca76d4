/*
 * Exercises three COM interop libraries through plain C# implementations of their controls. It
 * covers the licence client's refusals and its MonitorError event, and the PDF viewer's open,
 * paging and close calls, whose events reach both direct delegates and an AxGGZYPDFViewer hooked
 * up through a connection point. It also covers the seal card's PIN gate and its save and load
 * round trip. Each test wires its subscribers first, drives calls in a fixed order, and then
 * compares the list of what was heard, so the order of entries is part of what is checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using AxGallaVo;
using GallaVo;
using iTextSharp.text;
using iTextSharp.text.pdf;
using LICREGCLIENTLib;
using MAKESEALV6Lib;
using Stubs.Interop;
using Xunit;

namespace BidMaker.Tests
{
    /// <summary>
    /// The interop libraries on the stand-ins of their COM controls, events going through
    /// the parts' own event providers and sink helpers.
    /// </summary>
    public class InteropTests
    {
        [Fact]
        public void LicenceClientRefusesAndReportsToEachSubscriberUntilItLeaves()
        {
            LicRegClient licence = new LicRegClientStandIn();
            List<string> heard = new List<string>();
            _DLicRegClientEvents_MonitorErrorEventHandler first = (code, message) => heard.Add("first " + code + " " + message);
            _DLicRegClientEvents_MonitorErrorEventHandler second = (code, message) => heard.Add("second " + code);
            // Two subscribers are added in this order, and the expected list shows the event
            // reaching them in that order on each StartMonitor.
            licence.MonitorError += first;
            licence.MonitorError += second;

            Assert.Equal(LicRegClientStandIn.NoLicence, licence.StartMonitor(0));
            // After first is removed, the second StartMonitor reaches only second, so the heard
            // list ends with three entries: one from first and two from second.
            licence.MonitorError -= first;
            licence.StartMonitor(0);

            // The second handler drops the message text, which is why its entries carry only the
            // code.
            Assert.Equal(new[] { "first -1 " + LicRegClientStandIn.NoCard, "second -1", "second -1" }, heard);
            Assert.Equal(LicRegClientStandIn.NoLicence, licence.CheckLic(0));
            Assert.Equal(LicRegClientStandIn.NoLicence, licence.GetCardLicFlag());
            // With no licence, the card info is expected to come back as an empty string rather
            // than null.
            Assert.Equal("", licence.GetCardLicInfo(0));
        }

        [Fact]
        public void ViewerOpensPagesAndClosesPdfRaisingEventsToEachSubscriberAndTheAxWrapper()
        {
            // The file name is fixed and FileMode.Create overwrites it, so reruns reuse one temp
            // file; the using block closes the stream before the viewer opens the path.
            string path = Path.Combine(Path.GetTempPath(), "InteropTests.pdf");
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                Document document = new Document();
                PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new Paragraph("1"));
                // NewPage between the two paragraphs makes a two-page file, and the page count and
                // paging checks below depend on that.
                document.NewPage();
                document.Add(new Paragraph("2"));
                document.Close();
            }
            GGZYPDFViewer viewer = new GGZYPDFViewerStandIn();
            List<string> heard = new List<string>();
            _DGGZYPDFViewerEvents_OnTORNEZAPdfOpenedEventHandler first = () => heard.Add("first opened");
            viewer.OnTORNEZAPdfOpened += first;
            viewer.OnTORNEZAPdfOpened += () => heard.Add("second opened");
            viewer.AfterCloseFile += () => heard.Add("closed");
            // The Ax wrapper is a WinForms control, so it is built on the UI thread Ui.Run
            // supplies. The connection point is looked up by the event interface's GUID and
            // advised with a multicaster that forwards viewer events to ax, whose AfterOpenFile
            // handler records whether the sender is ax itself.
            Ui.Run(() =>
            {
                AxGGZYPDFViewer ax = new AxGGZYPDFViewer();
                ax.AfterOpenFile += (sender, e) => heard.Add("ax opened " + (sender == ax));
                IConnectionPoint point;
                Guid events = typeof(_DGGZYPDFViewerEvents).GUID;
                ((IConnectionPointContainer)viewer).FindConnectionPoint(ref events, out point);
                int cookie;
                point.Advise(new AxGGZYPDFViewerEventMulticaster(ax), out cookie);
            });

            Assert.Equal(0, viewer.TORNEZAOpenPdfByPath(path, 0));
            Assert.Equal(path, viewer.CurrentFilePath);
            Assert.Equal(2, viewer.TORNEZAGetPageCount());
            // Two moves forward on a two-page file still leave page 2 current, so paging is
            // expected to stop at the last page rather than go past it.
            viewer.GoToNextPage();
            viewer.GoToNextPage();
            Assert.Equal(2, viewer.TORNEZAGetCurrentPageNo());
            Assert.Equal(0, viewer.TORNEZAClosePdf());
            viewer.OnTORNEZAPdfOpened -= first;
            viewer.TORNEZAOpenPdfByPath(path, 0);

            // The entries read as open, close, reopen: the reopen after first is removed yields
            // only the second subscriber's entry and the ax entry.
            Assert.Equal(new[] { "first opened", "second opened", "ax opened True", "closed", "second opened", "ax opened True" }, heard);
        }

        [Fact]
        public void SealCardMakesASealThatReadsBack()
        {
            // The constructor takes the PIN this card accepts; making a seal before any login
            // returns MAKESEAL_ERR_MSG.
            MakeSealV6 card = new MakeSealV6StandIn("123456");
            Func<int> makeSeal = () => card.CreateStandardSeal("S1", 1, "投标专用章", "2024-01-01", "2024-01-01", "2026-12-31", 40, 40, "", "123456", "", "");
            Assert.Equal(MakeSealV6StandIn.MAKESEAL_ERR_MSG, makeSeal());
            // A wrong PIN gives 1 and the matching PIN gives 0, after which the same seal call
            // succeeds.
            Assert.Equal(1, card.CardLogin("000000"));
            Assert.Equal(0, card.CardLogin("123456"));
            Assert.Equal(MakeSealV6StandIn.MAKESEAL_OK, makeSeal());

            // A second card with the same PIN loads the first card's saved data without logging
            // in. GetNextSeal(-1) returns the first seal's index, 1, and GetNextSeal(1) returns -1
            // because only one seal exists. Saving again reproduces the loaded data exactly.
            MakeSealV6 reader = new MakeSealV6StandIn("123456");
            Assert.Equal(MakeSealV6StandIn.MAKESEAL_OK, reader.LoadData(card.SaveData()));
            Assert.Equal(1, reader.GetNextSeal(-1));
            Assert.Equal(-1, reader.GetNextSeal(1));
            Assert.Equal(card.SaveData(), reader.SaveData());
        }
    }
}

// Stand-in for GallaVo.GGZYPDFViewerClass, the PDF / e-seal viewer control (a renderer; COM classes
// cannot be created under Mono). It opens a PDF by path, with its page count read by iTextSharp,
// pages through it and closes it, raising OnTORNEZAPdfOpened and AfterOpenFile, and AfterCloseFile,
// to every sink advised on its connection point. It draws nothing; every other call answers the
// failure value or does nothing.
using System;
using System.IO;
using GallaVo;
using iTextSharp.text.pdf;

namespace Stubs.Interop
{
    public class GGZYPDFViewerStandIn : ConnectionPoints<_DGGZYPDFViewerEvents, _DGGZYPDFViewerEvents_Event>, GGZYPDFViewer
    {
        public const short Succeeded = 0;
        public const short Failed = -1;
        private string filePath = string.Empty;
        private short pageCount;
        private short currentPage;

        public short TORNEZAOpenPdfByPath(string szFilePath, short iType)
        {
            int pages;
            try
            {
                PdfReader reader = new PdfReader(szFilePath);
                pages = reader.NumberOfPages;
                reader.Close();
            }
            catch (IOException)
            {
                return Failed;
            }
            filePath = szFilePath;
            pageCount = (short)pages;
            currentPage = 1;
            Raise(sink => sink.OnTORNEZAPdfOpened());
            Raise(sink => sink.AfterOpenFile());
            return Succeeded;
        }

        public short TORNEZAClosePdf()
        {
            if (pageCount == 0)
            {
                return Failed;
            }
            filePath = string.Empty;
            pageCount = 0;
            currentPage = 0;
            Raise(sink => sink.AfterCloseFile());
            return Succeeded;
        }

        public short TORNEZAGetPageCount() => pageCount;
        public short TORNEZAGetCurrentPageNo() => currentPage;

        public short TORNEZAGoToPage(short PageNo)
        {
            if (PageNo < 1 || PageNo > pageCount)
            {
                return Failed;
            }
            currentPage = PageNo;
            return Succeeded;
        }

        public void GoToNextPage()
        {
            TORNEZAGoToPage((short)(currentPage + 1));
        }

        public void GoToPrevPage()
        {
            TORNEZAGoToPage((short)(currentPage - 1));
        }

        public void GoToFirstPage()
        {
            TORNEZAGoToPage(1);
        }

        public void GoToLastPage()
        {
            TORNEZAGoToPage(pageCount);
        }

        public short SealSize { get => Failed; set { } }
        public short PageCount { get => pageCount; set { } }
        public short PrintTimeStamp { get => Failed; set { } }
        public short PrintESeal { get => Failed; set { } }
        public short CurPage { get => currentPage; set { } }
        public string CurrentFilePath { get => filePath; set { } }
        public string Version { get => string.Empty; set { } }
        public bool DispToolBar { get => false; set { } }
        public bool PrintEnable { get => false; set { } }
        public bool BookMarkEnable { get => false; set { } }
        public string Status { get => string.Empty; set { } }
        public string FileBase64 { get => string.Empty; set { } }

        public short TORNEZAOpenPdf() => Failed;
        public short TORNEZAOpenPdfByStream(string action) => Failed;
        public short TORNEZAOpenPdfByFileBase64(string Base64Data) => Failed;
        public short TORNEZAPdfSaveAs() => Failed;
        public short TORNEZAPrintPdf() => Failed;
        public short GGZYFWPrintPdf(string UserName) => Failed;
        public short TORNEZAPrintRealPdf() => Failed;
        public short TORNEZAPdfZoomLarge() => Failed;
        public short TORNEZAPdfZoomSmall() => Failed;
        public short TORNEZAPdfRotateRight() => Failed;
        public short TORNEZAPdfRotateLeft() => Failed;
        public short CallWebJs(object scriptCallback) => Failed;
        public bool HttpInit() => false;
        public bool HttpAddPostString(string FiledName, string FieldValue) => false;
        public bool HttpAddPostFile(string FieldName, string FileName) => false;
        public bool HttpAddPostCurrFile(string FiledName, string Reserved) => false;
        public bool HttpPost(string url, string cookie) => false;
        public bool HttpInit2() => false;
        public bool HttpAddPostString2(string FieldName, string FieldValue) => false;
        public bool HttpAddPostFile2(string FieldName, string FileName) => false;
        public bool HttpAddPostCurrFile2(string FieldName, string FileName) => false;
        public bool HttpPost2(string url, string cookie) => false;
        public short TORNEZAInsertESeal() => Failed;
        public short TORNEZAInsertMoreESeal() => Failed;
        public short TORNEZAInsertQFESeal() => Failed;
        public short TORNEZAInsertHW() => Failed;
        public short TORNEZABatchVerify() => Failed;
        public short TORNEZASysSet() => Failed;
        public short TORNEZAIsPdfSigned() => Failed;
        public short TORNEZAInsertESealByKeyWord(string szKeyWord) => Failed;
        public short TORNEZAKeyWordSign(string KeyWord) => Failed;
        public short Test() => Failed;
        public string TORNEZAGetVersion() => string.Empty;
        public string TORNEZAGetFilePath() => string.Empty;
        public bool TORNEZAGoToBookMark(string strBookMark) => false;
        public string TORNEZAGetKeyID() => string.Empty;
        public string TORNEZAReadSealInfoBase64() => string.Empty;
        public string TORNEZAGetSignatureData() => string.Empty;
        public short TORNEZAAppendSignData(string strSignatureData) => Failed;
        public string TORNEZAGenQRPic(string QRInfo) => string.Empty;
        public short TORNEZASearchKeyWord(string KeyWord) => Failed;
        public short TORNEZAShowSignature(bool fShow) => Failed;
        public short TORNEZAPagePosSign(short page, short x, short y) => Failed;
        public string TORNEZAGetSignatureInfo() => string.Empty;
        public short TORNEZAPdfSaveAs2(string FilePath) => Failed;
        public short TORNEZAPdfSave() => Failed;
        public short TORNEZASetSignMode(short IsPwSign) => Failed;
        public string TORNEZAGetPreSignatureData() => string.Empty;
        public bool TORNEZASameFileMergeSignature(string FileName, string signInfo) => false;
        public string TORNEZAGetHashSignatureData(string HashDataInfo) => string.Empty;
        public short TORNEZAKeyWordSign3(string szKeyWord, string Pages, string Indexes) => Failed;
        public string TORNEZAGetSignatureInfo1(int hKey) => string.Empty;
        public string TORNEZAGetPreSignatureDatas() => string.Empty;
        public short TORNEZAMergePDF(string PDFFile1, string PDFFile2, string OutPDF) => Failed;
        public short TORNEZAMergePDFs(string PDFFiles, string OutPDF) => Failed;
        public short TORNEZASetVidoPath(string VidoPath, string VidoName) => Failed;
        public short TORNEZAFindTextNext() => Failed;
        public short TORNEZAFindTextPrev() => Failed;
        public short TORNEZAAddComment(short nPageIndex, short nXPos, short nYPos, string strContent, string strAuthor) => Failed;
        public short TORNEZAPrintPdf2(int lCopies) => Failed;
        public short TORNEZASetUseTmn(int IsUseTmn) => Failed;
        public int TORNEZAInsertESealByFace(string sfzh, string sfzName) => Failed;
        public int TORNEZAInsertMoreESealByFace(string sfzh, string sfzName) => Failed;
        public int TORNEZAInsertQFESealByFace(string sfzh, string sfzName) => Failed;
        public int TORNEZAPagePosSignByFace(string sfzh, string sfzName, short page, short x, short y) => Failed;
        public int TORNEZAKeyWordSign3ByFace(string sfzh, string sfzName, string szKeyWord, string Pages, string Indexes) => Failed;
        public int TORNEZAInsertESealQR() => Failed;
        public int TORNEZAInsertMoreESealQR() => Failed;
        public int TORNEZAInsertContinueESealQR() => Failed;
        public int TORNEZAInsertQFESealQR() => Failed;
        public int TORNEZAPagePosSignQR(short page, short x, short y) => Failed;
        public int TORNEZAKeyWordSign3QR(string szKeyWord, string Pages, string Indexes) => Failed;
        public int TORNEZAGetFileSize() => Failed;

        public void AboutBox()
        {
        }

        public void setOnGGZYPDFOpened(object openedCallback)
        {
        }

        public void setOnTORNEZAPdfSignComplete(object SignCompleteCallback)
        {
        }

        public void TORNEZAPdfTest()
        {
        }

        public void TORNEZAShowToolBarButton(short nIndex, bool bShow)
        {
        }

        public void TORNEZAShowBookmark(bool bShow)
        {
        }

        public void TORNEZAInitTimeStampParameter(string strURL, string strUserName, string strPassword)
        {
        }

        public void TORNEZASetKeyHandle(int KeyHandle)
        {
        }

        public void TORNEZAUseTimeStamp(short IsUseTimeStamp)
        {
        }

        public void TORNEZASetFindText(string FindTxt)
        {
        }

        public void TORNEZASetKeyWordPosAdjust(short xAdjust, short yAdust)
        {
        }

        public event _DGGZYPDFViewerEvents_OnTORNEZAPdfViewerLoadEventHandler OnTORNEZAPdfViewerLoad
        {
            add { Events.OnTORNEZAPdfViewerLoad += value; }
            remove { Events.OnTORNEZAPdfViewerLoad -= value; }
        }

        public event _DGGZYPDFViewerEvents_OnTORNEZAPdfOpenedEventHandler OnTORNEZAPdfOpened
        {
            add { Events.OnTORNEZAPdfOpened += value; }
            remove { Events.OnTORNEZAPdfOpened -= value; }
        }

        public event _DGGZYPDFViewerEvents_OnTORNEZAPdfSignCompleteEventHandler OnTORNEZAPdfSignComplete
        {
            add { Events.OnTORNEZAPdfSignComplete += value; }
            remove { Events.OnTORNEZAPdfSignComplete -= value; }
        }

        public event _DGGZYPDFViewerEvents_AfterControlReadyEventHandler AfterControlReady
        {
            add { Events.AfterControlReady += value; }
            remove { Events.AfterControlReady -= value; }
        }

        public event _DGGZYPDFViewerEvents_AfterOpenFileEventHandler AfterOpenFile
        {
            add { Events.AfterOpenFile += value; }
            remove { Events.AfterOpenFile -= value; }
        }

        public event _DGGZYPDFViewerEvents_AfterCloseFileEventHandler AfterCloseFile
        {
            add { Events.AfterCloseFile += value; }
            remove { Events.AfterCloseFile -= value; }
        }

        public event _DGGZYPDFViewerEvents_AfterSignPDFEventHandler AfterSignPDF
        {
            add { Events.AfterSignPDF += value; }
            remove { Events.AfterSignPDF -= value; }
        }

        public event _DGGZYPDFViewerEvents_AfterDelSignatureEventHandler AfterDelSignature
        {
            add { Events.AfterDelSignature += value; }
            remove { Events.AfterDelSignature -= value; }
        }

        public event _DGGZYPDFViewerEvents_AfterAddCommentEventHandler AfterAddComment
        {
            add { Events.AfterAddComment += value; }
            remove { Events.AfterAddComment -= value; }
        }

        public event _DGGZYPDFViewerEvents_AfterDelCommentEventHandler AfterDelComment
        {
            add { Events.AfterDelComment += value; }
            remove { Events.AfterDelComment -= value; }
        }

        public event _DGGZYPDFViewerEvents_AfterUpdateCommentInfoEventHandler AfterUpdateCommentInfo
        {
            add { Events.AfterUpdateCommentInfo += value; }
            remove { Events.AfterUpdateCommentInfo -= value; }
        }

        public event _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler BeforeMobileSign
        {
            add { Events.BeforeMobileSign += value; }
            remove { Events.BeforeMobileSign -= value; }
        }
    }
}

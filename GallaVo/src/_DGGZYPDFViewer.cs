/*
 * Declares the late-bound contract of the PDF viewer control. Every call goes through IDispatch by
 * DispId, so the control finds a member by its number, not by its position or its C# name. Methods
 * take DispIds 1 to 54 and 112 to 149, the twelve properties take 100 to 111, and the about box
 * uses the standard OLE number -552. Strings cross as BSTRs and callbacks as VARIANTs. Most
 * results come back as 16-bit shorts, while the calls from 137 on return 32-bit ints.
 */
namespace GallaVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The viewer's dispatch interface, as GGZYPDFViewerClass and AxGGZYPDFViewer call it. Its IID
    /// is not in the files, so it carries no Guid and no ComImport; the DispIds are the contract.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DGGZYPDFViewer
    {
        /// <summary>
        /// -552 is the standard OLE DISPID_ABOUTBOX, the number under which containers ask a
        /// control for its about box.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
        [DispId(1)]
        short TORNEZAOpenPdf();
        /// <summary>
        /// szFilePath crosses as a BSTR. The example program passes a local file path with iType 0
        /// and prints the short it gets back.
        /// </summary>
        [DispId(2)]
        short TORNEZAOpenPdfByPath([MarshalAs(UnmanagedType.BStr)] string szFilePath, short iType);
        [DispId(3)]
        short TORNEZAOpenPdfByStream([MarshalAs(UnmanagedType.BStr)] string action);
        [DispId(4)]
        short TORNEZAOpenPdfByFileBase64([MarshalAs(UnmanagedType.BStr)] string Base64Data);
        [DispId(5)]
        short TORNEZAPdfSaveAs();
        [DispId(6)]
        short TORNEZAClosePdf();
        [DispId(7)]
        short TORNEZAPrintPdf();
        [DispId(8)]
        short GGZYFWPrintPdf([MarshalAs(UnmanagedType.BStr)] string UserName);
        [DispId(9)]
        short TORNEZAPrintRealPdf();
        [DispId(10)]
        short TORNEZAPdfZoomLarge();
        [DispId(11)]
        short TORNEZAPdfZoomSmall();
        [DispId(12)]
        short TORNEZAPdfRotateRight();
        [DispId(13)]
        short TORNEZAPdfRotateLeft();
        /// <summary>
        /// PageNo is a short, so page numbers above 32767 cannot be passed. The example reads the
        /// current page back both through TORNEZAGetCurrentPageNo and through the CurPage property.
        /// </summary>
        [DispId(14)]
        short TORNEZAGoToPage(short PageNo);
        [DispId(15)]
        void GoToNextPage();
        [DispId(16)]
        void GoToPrevPage();
        [DispId(17)]
        void GoToFirstPage();
        [DispId(18)]
        void GoToLastPage();
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so a script function object or
        /// any other value can be handed over. The two setOn... members at DispIds 20 and 21 take
        /// their callbacks the same way.
        /// </summary>
        [DispId(19)]
        short CallWebJs([MarshalAs(UnmanagedType.Struct)] object scriptCallback);
        [DispId(20)]
        void setOnGGZYPDFOpened([MarshalAs(UnmanagedType.Struct)] object openedCallback);
        [DispId(21)]
        void setOnTORNEZAPdfSignComplete([MarshalAs(UnmanagedType.Struct)] object SignCompleteCallback);
        /// <summary>
        /// Two parallel HTTP sets are declared. One is HttpInit, HttpAddPostString,
        /// HttpAddPostFile, HttpAddPostCurrFile and HttpPost at DispIds 22 to 26; the other is the
        /// same names ending in 2 at 27 to 31. Every member of both sets reports its outcome as a
        /// bool.
        /// </summary>
        [DispId(22)]
        bool HttpInit();
        [DispId(23)]
        bool HttpAddPostString([MarshalAs(UnmanagedType.BStr)] string FiledName, [MarshalAs(UnmanagedType.BStr)] string FieldValue);
        [DispId(24)]
        bool HttpAddPostFile([MarshalAs(UnmanagedType.BStr)] string FieldName, [MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(25)]
        bool HttpAddPostCurrFile([MarshalAs(UnmanagedType.BStr)] string FiledName, [MarshalAs(UnmanagedType.BStr)] string Reserved);
        [DispId(26)]
        bool HttpPost([MarshalAs(UnmanagedType.BStr)] string url, [MarshalAs(UnmanagedType.BStr)] string cookie);
        [DispId(27)]
        bool HttpInit2();
        [DispId(28)]
        bool HttpAddPostString2([MarshalAs(UnmanagedType.BStr)] string FieldName, [MarshalAs(UnmanagedType.BStr)] string FieldValue);
        [DispId(29)]
        bool HttpAddPostFile2([MarshalAs(UnmanagedType.BStr)] string FieldName, [MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(30)]
        bool HttpAddPostCurrFile2([MarshalAs(UnmanagedType.BStr)] string FieldName, [MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(31)]
        bool HttpPost2([MarshalAs(UnmanagedType.BStr)] string url, [MarshalAs(UnmanagedType.BStr)] string cookie);
        /// <summary>
        /// The seal-insertion calls at 32 to 40 return shorts. The later ByFace and QR variants at
        /// 137 to 147 return ints, so callers must read them at 32-bit width.
        /// </summary>
        [DispId(32)]
        short TORNEZAInsertESeal();
        [DispId(33)]
        short TORNEZAInsertMoreESeal();
        [DispId(34)]
        short TORNEZAInsertQFESeal();
        [DispId(35)]
        short TORNEZAInsertHW();
        [DispId(36)]
        short TORNEZABatchVerify();
        [DispId(37)]
        short TORNEZASysSet();
        [DispId(38)]
        short TORNEZAIsPdfSigned();
        [DispId(39)]
        short TORNEZAInsertESealByKeyWord([MarshalAs(UnmanagedType.BStr)] string szKeyWord);
        [DispId(40)]
        short TORNEZAKeyWordSign([MarshalAs(UnmanagedType.BStr)] string KeyWord);
        [DispId(41)]
        short Test();
        [DispId(42)]
        void TORNEZAPdfTest();
        [DispId(43)]
        void TORNEZAShowToolBarButton(short nIndex, bool bShow);
        /// <summary>
        /// [return: MarshalAs(BStr)] turns the returned BSTR into a managed string. Every
        /// string-returning method here carries the same attribute.
        /// </summary>
        [DispId(44)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetVersion();
        [DispId(45)]
        short TORNEZAGetPageCount();
        [DispId(46)]
        short TORNEZAGetCurrentPageNo();
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetFilePath();
        [DispId(48)]
        bool TORNEZAGoToBookMark([MarshalAs(UnmanagedType.BStr)] string strBookMark);
        [DispId(49)]
        void TORNEZAShowBookmark(bool bShow);
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetKeyID();
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAReadSealInfoBase64();
        /// <summary>
        /// The three timestamp settings go over as BSTRs in this order: URL, user name, password.
        /// </summary>
        [DispId(52)]
        void TORNEZAInitTimeStampParameter([MarshalAs(UnmanagedType.BStr)] string strURL, [MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strPassword);
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetSignatureData();
        [DispId(54)]
        short TORNEZAAppendSignData([MarshalAs(UnmanagedType.BStr)] string strSignatureData);
        /// <summary>
        /// Method numbering resumes at 112, after the properties' 100 to 111. A new member needs a
        /// number unused in every range; a reused number would dispatch to whatever the control
        /// already has there.
        /// </summary>
        [DispId(112)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGenQRPic([MarshalAs(UnmanagedType.BStr)] string QRInfo);
        [DispId(113)]
        short TORNEZASearchKeyWord([MarshalAs(UnmanagedType.BStr)] string KeyWord);
        [DispId(114)]
        short TORNEZAShowSignature(bool fShow);
        /// <summary>
        /// page, x and y are shorts, so each is limited to -32768..32767. The ByFace and QR
        /// versions at 140 and 146 take the same three shorts.
        /// </summary>
        [DispId(115)]
        short TORNEZAPagePosSign(short page, short x, short y);
        [DispId(116)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetSignatureInfo();
        [DispId(117)]
        short TORNEZAPdfSaveAs2([MarshalAs(UnmanagedType.BStr)] string FilePath);
        [DispId(118)]
        short TORNEZAPdfSave();
        [DispId(119)]
        short TORNEZASetSignMode(short IsPwSign);
        [DispId(120)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetPreSignatureData();
        [DispId(121)]
        bool TORNEZASameFileMergeSignature([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string signInfo);
        [DispId(122)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetHashSignatureData([MarshalAs(UnmanagedType.BStr)] string HashDataInfo);
        /// <summary>
        /// The key handle is declared as a 32-bit int, and TORNEZAGetSignatureInfo1 takes its hKey
        /// the same way.
        /// </summary>
        [DispId(123)]
        void TORNEZASetKeyHandle(int KeyHandle);
        /// <summary>
        /// Pages and Indexes each pass as a single string, not as an array. This declaration does
        /// no splitting of its own.
        /// </summary>
        [DispId(124)]
        short TORNEZAKeyWordSign3([MarshalAs(UnmanagedType.BStr)] string szKeyWord, [MarshalAs(UnmanagedType.BStr)] string Pages, [MarshalAs(UnmanagedType.BStr)] string Indexes);
        [DispId(125)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetSignatureInfo1(int hKey);
        [DispId(126)]
        void TORNEZAUseTimeStamp(short IsUseTimeStamp);
        [DispId(127)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TORNEZAGetPreSignatureDatas();
        /// <summary>
        /// TORNEZAMergePDF takes two input paths and an output path. TORNEZAMergePDFs takes all its
        /// inputs in one PDFFiles string plus the output path.
        /// </summary>
        [DispId(128)]
        short TORNEZAMergePDF([MarshalAs(UnmanagedType.BStr)] string PDFFile1, [MarshalAs(UnmanagedType.BStr)] string PDFFile2, [MarshalAs(UnmanagedType.BStr)] string OutPDF);
        [DispId(129)]
        short TORNEZAMergePDFs([MarshalAs(UnmanagedType.BStr)] string PDFFiles, [MarshalAs(UnmanagedType.BStr)] string OutPDF);
        [DispId(130)]
        short TORNEZASetVidoPath([MarshalAs(UnmanagedType.BStr)] string VidoPath, [MarshalAs(UnmanagedType.BStr)] string VidoName);
        [DispId(131)]
        void TORNEZASetFindText([MarshalAs(UnmanagedType.BStr)] string FindTxt);
        [DispId(132)]
        short TORNEZAFindTextNext();
        [DispId(133)]
        short TORNEZAFindTextPrev();
        [DispId(134)]
        short TORNEZAAddComment(short nPageIndex, short nXPos, short nYPos, [MarshalAs(UnmanagedType.BStr)] string strContent, [MarshalAs(UnmanagedType.BStr)] string strAuthor);
        /// <summary>
        /// The copy count is an int here, unlike the short arguments of most other calls.
        /// </summary>
        [DispId(135)]
        short TORNEZAPrintPdf2(int lCopies);
        [DispId(136)]
        short TORNEZASetUseTmn(int IsUseTmn);
        [DispId(137)]
        int TORNEZAInsertESealByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName);
        [DispId(138)]
        int TORNEZAInsertMoreESealByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName);
        [DispId(139)]
        int TORNEZAInsertQFESealByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName);
        [DispId(140)]
        int TORNEZAPagePosSignByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName, short page, short x, short y);
        [DispId(141)]
        int TORNEZAKeyWordSign3ByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName, [MarshalAs(UnmanagedType.BStr)] string szKeyWord, [MarshalAs(UnmanagedType.BStr)] string Pages, [MarshalAs(UnmanagedType.BStr)] string Indexes);
        [DispId(142)]
        int TORNEZAInsertESealQR();
        [DispId(143)]
        int TORNEZAInsertMoreESealQR();
        [DispId(144)]
        int TORNEZAInsertContinueESealQR();
        [DispId(145)]
        int TORNEZAInsertQFESealQR();
        [DispId(146)]
        int TORNEZAPagePosSignQR(short page, short x, short y);
        [DispId(147)]
        int TORNEZAKeyWordSign3QR([MarshalAs(UnmanagedType.BStr)] string szKeyWord, [MarshalAs(UnmanagedType.BStr)] string Pages, [MarshalAs(UnmanagedType.BStr)] string Indexes);
        [DispId(148)]
        void TORNEZASetKeyWordPosAdjust(short xAdjust, short yAdust);
        [DispId(149)]
        int TORNEZAGetFileSize();
        /// <summary>
        /// These properties repeat, with the same numbers, the ones declared extern on
        /// GGZYPDFViewerClass. A change on one side has to be made on the other as well.
        /// </summary>
        [DispId(100)]
        short SealSize { get; set; }
        [DispId(101)]
        short PageCount { get; set; }
        [DispId(102)]
        short PrintTimeStamp { get; set; }
        [DispId(103)]
        short PrintESeal { get; set; }
        [DispId(104)]
        short CurPage { get; set; }
        [DispId(105)]
        string CurrentFilePath { get; set; }
        [DispId(106)]
        string Version { get; set; }
        [DispId(107)]
        bool DispToolBar { get; set; }
        [DispId(108)]
        bool PrintEnable { get; set; }
        [DispId(109)]
        bool BookMarkEnable { get; set; }
        [DispId(110)]
        string Status { get; set; }
        [DispId(111)]
        string FileBase64 { get; set; }
    }
}

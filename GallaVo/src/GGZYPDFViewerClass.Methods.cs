/*
 * Wraps a registered COM control so that managed code can create it with new and call its methods
 * like ordinary instance methods. No method has a managed body: each is extern with InternalCall,
 * so the runtime forwards every call to the native object. The runtime also marshals arguments and
 * results across: strings as BSTRs, bool as VARIANT_BOOL and object parameters as VARIANTs. The
 * Guid attribute is the class ID used to activate the control. The DispId on each member is the
 * number the control answers to through IDispatch, so late-bound callers depend on it, and
 * changing one silently routes calls to another member. Results come back as the raw short, int,
 * bool or string the control produces, and nothing in this class checks or interprets them.
 */
namespace GallaVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("8537D1E8-73B4-4060-8AC5-8817E3344C8F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(_DGGZYPDFViewerEvents))]
    public partial class GGZYPDFViewerClass : _DGGZYPDFViewer, GGZYPDFViewer, _DGGZYPDFViewerEvents_Event
    {
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX that ActiveX containers look up to show a control's
        /// about dialog, so this ID follows the COM control convention rather than the numbering
        /// used by the other members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// The short result is whatever the control returns, passed through unchanged; nothing here
        /// turns a particular value into an exception, so each caller must test the code itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern short TORNEZAOpenPdf();
        
        /// <summary>
        /// The path crosses as a BSTR. A null string arrives as a null BSTR, which is not the same
        /// as the zero-length BSTR made from an empty string, so callers should not assume the two
        /// behave alike. iType is a 16-bit value handed over unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern short TORNEZAOpenPdfByPath([MarshalAs(UnmanagedType.BStr)] string szFilePath, short iType);
        
        /// <summary>
        /// The only argument is one string; no byte array or stream object crosses the boundary in
        /// this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern short TORNEZAOpenPdfByStream([MarshalAs(UnmanagedType.BStr)] string action);
        
        /// <summary>
        /// The whole payload is copied into a single native BSTR on each call. If it holds base64
        /// text, 3 MB of file data becomes 4,000,000 characters, about 8 MB as UTF-16, so large
        /// files cost memory on both sides while the call runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern short TORNEZAOpenPdfByFileBase64([MarshalAs(UnmanagedType.BStr)] string Base64Data);
        
        /// <summary>
        /// Takes no target path, so nothing from the caller chooses where the file goes;
        /// TORNEZAPdfSaveAs2 (DispId 117) is the overload that receives a path.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern short TORNEZAPdfSaveAs();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        public virtual extern short TORNEZAClosePdf();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        public virtual extern short TORNEZAPrintPdf();
        
        /// <summary>
        /// Unlike the other print entries this one takes a string, which is passed as a BSTR
        /// without any change or check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern short GGZYFWPrintPdf([MarshalAs(UnmanagedType.BStr)] string UserName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern short TORNEZAPrintRealPdf();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        public virtual extern short TORNEZAPdfZoomLarge();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern short TORNEZAPdfZoomSmall();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public virtual extern short TORNEZAPdfRotateRight();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        public virtual extern short TORNEZAPdfRotateLeft();
        
        /// <summary>
        /// PageNo is a 16-bit signed value, so pages above 32767 cannot be named. A caller that
        /// casts an int must watch for wraparound: (short)40000 becomes -25536 before it reaches
        /// the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        public virtual extern short TORNEZAGoToPage(short PageNo);
        
        /// <summary>
        /// No result crosses back, so the caller cannot learn from this call whether the page
        /// changed; TORNEZAGetCurrentPageNo (DispId 46) can be read afterwards to find out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public virtual extern void GoToNextPage();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        public virtual extern void GoToPrevPage();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        public virtual extern void GoToFirstPage();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        public virtual extern void GoToLastPage();
        
        /// <summary>
        /// The argument is marshalled as a VARIANT whose type follows the runtime type of the
        /// object passed. A null reference becomes an empty VARIANT, and a managed object reaches
        /// the control through a COM callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        public virtual extern short CallWebJs([MarshalAs(UnmanagedType.Struct)] object scriptCallback);
        
        /// <summary>
        /// The callback crosses as a VARIANT. If the control keeps the reference, the runtime keeps
        /// a managed callback object alive through its wrapper for as long as that reference
        /// exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        public virtual extern void setOnGGZYPDFOpened([MarshalAs(UnmanagedType.Struct)] object openedCallback);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        public virtual extern void setOnTORNEZAPdfSignComplete([MarshalAs(UnmanagedType.Struct)] object SignCompleteCallback);
        
        /// <summary>
        /// The result arrives as a VARIANT_BOOL, where any nonzero value becomes true and 0 becomes
        /// false. A false here is the only failure signal this wrapper passes on.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        public virtual extern bool HttpInit();
        
        /// <summary>
        /// The parameter name FiledName is kept as it stands; both strings are copied into BSTRs
        /// for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        public virtual extern bool HttpAddPostString([MarshalAs(UnmanagedType.BStr)] string FiledName, [MarshalAs(UnmanagedType.BStr)] string FieldValue);
        
        /// <summary>
        /// Only the file name string crosses the boundary, so any file it names must be reachable
        /// by the native process under that exact string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        public virtual extern bool HttpAddPostFile([MarshalAs(UnmanagedType.BStr)] string FieldName, [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        public virtual extern bool HttpAddPostCurrFile([MarshalAs(UnmanagedType.BStr)] string FiledName, [MarshalAs(UnmanagedType.BStr)] string Reserved);
        
        /// <summary>
        /// url and cookie are passed as two separate BSTRs. Nothing here combines, encodes or
        /// validates them before the control receives them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        public virtual extern bool HttpPost([MarshalAs(UnmanagedType.BStr)] string url, [MarshalAs(UnmanagedType.BStr)] string cookie);
        
        /// <summary>
        /// DispIds 27 to 31 mirror 22 to 26 in names and parameter types; apart from FiledName, the
        /// only other difference is that HttpAddPostCurrFile2's second parameter is called FileName
        /// where HttpAddPostCurrFile has Reserved. Each set has its own IDs, so a call to one set
        /// is never routed to the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public virtual extern bool HttpInit2();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        public virtual extern bool HttpAddPostString2([MarshalAs(UnmanagedType.BStr)] string FieldName, [MarshalAs(UnmanagedType.BStr)] string FieldValue);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        public virtual extern bool HttpAddPostFile2([MarshalAs(UnmanagedType.BStr)] string FieldName, [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        public virtual extern bool HttpAddPostCurrFile2([MarshalAs(UnmanagedType.BStr)] string FieldName, [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        public virtual extern bool HttpPost2([MarshalAs(UnmanagedType.BStr)] string url, [MarshalAs(UnmanagedType.BStr)] string cookie);
        
        /// <summary>
        /// Takes no arguments, so which seal is used and where it lands are not chosen by the
        /// caller in this call. The same holds for the other parameterless seal, verify and
        /// settings entries down to DispId 38.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        public virtual extern short TORNEZAInsertESeal();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(33)]
        public virtual extern short TORNEZAInsertMoreESeal();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(34)]
        public virtual extern short TORNEZAInsertQFESeal();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(35)]
        public virtual extern short TORNEZAInsertHW();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(36)]
        public virtual extern short TORNEZABatchVerify();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(37)]
        public virtual extern short TORNEZASysSet();
        
        /// <summary>
        /// The answer comes back as a short, not a bool, so callers must compare against the
        /// control's own codes instead of treating nonzero as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(38)]
        public virtual extern short TORNEZAIsPdfSigned();
        
        /// <summary>
        /// The keyword travels as a BSTR exactly as given; no trimming or case change happens on
        /// the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(39)]
        public virtual extern short TORNEZAInsertESealByKeyWord([MarshalAs(UnmanagedType.BStr)] string szKeyWord);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(40)]
        public virtual extern short TORNEZAKeyWordSign([MarshalAs(UnmanagedType.BStr)] string KeyWord);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(41)]
        public virtual extern short Test();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(42)]
        public virtual extern void TORNEZAPdfTest();
        
        /// <summary>
        /// bShow is marshalled as a VARIANT_BOOL, so true reaches the control as -1 and false as 0.
        /// nIndex is 16-bit and passed without range checking.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(43)]
        public virtual extern void TORNEZAShowToolBarButton(short nIndex, bool bShow);
        
        /// <summary>
        /// The returned BSTR is copied into a managed string and the native copy released by the
        /// marshaller. A null BSTR comes back as a null string, so callers should check for null
        /// before using the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(44)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetVersion();
        
        /// <summary>
        /// A short result caps the reportable count at 32767, and a negative value can only be a
        /// code from the control rather than a count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(45)]
        public virtual extern short TORNEZAGetPageCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(46)]
        public virtual extern short TORNEZAGetCurrentPageNo();
        
        /// <summary>
        /// Returned as a fresh managed copy, so the string stays valid after the document is closed
        /// or another file is opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetFilePath();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(48)]
        public virtual extern bool TORNEZAGoToBookMark([MarshalAs(UnmanagedType.BStr)] string strBookMark);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(49)]
        public virtual extern void TORNEZAShowBookmark(bool bShow);
        
        /// <summary>
        /// Returned as a managed copy of the control's BSTR; a null result must be handled like any
        /// other string getter here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetKeyID();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAReadSealInfoBase64();
        
        /// <summary>
        /// Timestamp server settings go in as plain strings, including the password, and take
        /// effect only for signing done after this call and when timestamping is enabled with
        /// TORNEZAUseTimeStamp.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(52)]
        public virtual extern void TORNEZAInitTimeStampParameter([MarshalAs(UnmanagedType.BStr)] string strURL, [MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strPassword);
        
        /// <summary>
        /// The result is copied into a managed string, so it can be held across later calls that
        /// change the control's state, then handed back in a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetSignatureData();
        
        /// <summary>
        /// Takes signature data, for example from TORNEZAGetSignatureData or an external signer, and
        /// embeds it; this is the second half of the two-step sign flow.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(54)]
        public virtual extern short TORNEZAAppendSignData([MarshalAs(UnmanagedType.BStr)] string strSignatureData);
        
        /// <summary>
        /// Dispatch IDs jump from 54 to 112 here; 100 to 111 are the properties, declared in the
        /// other part of this class. The numbers are the control's and must not be closed up when
        /// members are added or reordered.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(112)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGenQRPic([MarshalAs(UnmanagedType.BStr)] string QRInfo);
        
        /// <summary>
        /// The keyword is sent as a BSTR, and the short result is the control's raw code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(113)]
        public virtual extern short TORNEZASearchKeyWord([MarshalAs(UnmanagedType.BStr)] string KeyWord);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(114)]
        public virtual extern short TORNEZAShowSignature(bool fShow);
        
        /// <summary>
        /// page, x and y are each 16-bit signed, so coordinates are limited to -32768 to 32767. A
        /// value cast from a larger int wraps rather than failing on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(115)]
        public virtual extern short TORNEZAPagePosSign(short page, short x, short y);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(116)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetSignatureInfo();
        
        /// <summary>
        /// Unlike TORNEZAPdfSaveAs, the target path is supplied by the caller as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(117)]
        public virtual extern short TORNEZAPdfSaveAs2([MarshalAs(UnmanagedType.BStr)] string FilePath);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(118)]
        public virtual extern short TORNEZAPdfSave();
        
        /// <summary>
        /// The flag is a short, not a bool, so the control receives whatever numeric value the
        /// caller passes, not only 0 or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(119)]
        public virtual extern short TORNEZASetSignMode(short IsPwSign);
        
        /// <summary>
        /// Together with TORNEZAGetHashSignatureData and TORNEZASameFileMergeSignature this forms a
        /// detached-signing flow: fetch data to sign, have it signed elsewhere, then merge the
        /// result into the same file.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(120)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetPreSignatureData();
        
        /// <summary>
        /// Both file name and signature data cross as BSTRs. The VARIANT_BOOL result is the only
        /// signal whether the merge succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(121)]
        public virtual extern bool TORNEZASameFileMergeSignature([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string signInfo);
        
        /// <summary>
        /// Input and output are both plain strings; any binary hash must already be text-encoded by
        /// the caller before it crosses.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(122)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetHashSignatureData([MarshalAs(UnmanagedType.BStr)] string HashDataInfo);
        
        /// <summary>
        /// The handle is a 32-bit int passed by value. No result comes back, so an unusable handle
        /// can only show up in later calls that rely on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(123)]
        public virtual extern void TORNEZASetKeyHandle(int KeyHandle);
        
        /// <summary>
        /// Pages and Indexes are free strings sent unchanged; nothing on the managed side parses or
        /// checks their format.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(124)]
        public virtual extern short TORNEZAKeyWordSign3([MarshalAs(UnmanagedType.BStr)] string szKeyWord, [MarshalAs(UnmanagedType.BStr)] string Pages, [MarshalAs(UnmanagedType.BStr)] string Indexes);
        
        /// <summary>
        /// hKey is a 32-bit int, matching the parameter type of TORNEZASetKeyHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(125)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetSignatureInfo1(int hKey);
        
        /// <summary>
        /// The switch is a short, so callers pass a number, not a bool, and any value reaches the
        /// control unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(126)]
        public virtual extern void TORNEZAUseTimeStamp(short IsUseTimeStamp);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(127)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TORNEZAGetPreSignatureDatas();
        
        /// <summary>
        /// All three paths cross as BSTRs, and the result is the control's short status code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(128)]
        public virtual extern short TORNEZAMergePDF([MarshalAs(UnmanagedType.BStr)] string PDFFile1, [MarshalAs(UnmanagedType.BStr)] string PDFFile2, [MarshalAs(UnmanagedType.BStr)] string OutPDF);
        
        /// <summary>
        /// All input files are carried in one string; its layout is whatever the control expects,
        /// since nothing here splits or joins it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(129)]
        public virtual extern short TORNEZAMergePDFs([MarshalAs(UnmanagedType.BStr)] string PDFFiles, [MarshalAs(UnmanagedType.BStr)] string OutPDF);
        
        /// <summary>
        /// The parameter names VidoPath and VidoName are kept as they stand; both are passed
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(130)]
        public virtual extern short TORNEZASetVidoPath([MarshalAs(UnmanagedType.BStr)] string VidoPath, [MarshalAs(UnmanagedType.BStr)] string VidoName);
        
        /// <summary>
        /// Returns nothing, and the find calls that follow take no text, so this call must come
        /// first to supply what TORNEZAFindTextNext and TORNEZAFindTextPrev use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(131)]
        public virtual extern void TORNEZASetFindText([MarshalAs(UnmanagedType.BStr)] string FindTxt);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(132)]
        public virtual extern short TORNEZAFindTextNext();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(133)]
        public virtual extern short TORNEZAFindTextPrev();
        
        /// <summary>
        /// Page index and position are 16-bit signed values, while content and author go as BSTRs.
        /// Very long content is copied in full on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(134)]
        public virtual extern short TORNEZAAddComment(short nPageIndex, short nXPos, short nYPos, [MarshalAs(UnmanagedType.BStr)] string strContent, [MarshalAs(UnmanagedType.BStr)] string strAuthor);
        
        /// <summary>
        /// lCopies is a 32-bit int, unlike the 16-bit arguments elsewhere, so counts above 32767
        /// pass without wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(135)]
        public virtual extern short TORNEZAPrintPdf2(int lCopies);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(136)]
        public virtual extern short TORNEZASetUseTmn(int IsUseTmn);
        
        /// <summary>
        /// This entry and the others from DispId 137 to 147 return int, not short, so their codes
        /// must be read as 32-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(137)]
        public virtual extern int TORNEZAInsertESealByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(138)]
        public virtual extern int TORNEZAInsertMoreESealByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(139)]
        public virtual extern int TORNEZAInsertQFESealByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName);
        
        /// <summary>
        /// Mixes two identity strings with 16-bit page and position values, which have the same
        /// -32768 to 32767 limits as TORNEZAPagePosSign.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(140)]
        public virtual extern int TORNEZAPagePosSignByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName, short page, short x, short y);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(141)]
        public virtual extern int TORNEZAKeyWordSign3ByFace([MarshalAs(UnmanagedType.BStr)] string sfzh, [MarshalAs(UnmanagedType.BStr)] string sfzName, [MarshalAs(UnmanagedType.BStr)] string szKeyWord, [MarshalAs(UnmanagedType.BStr)] string Pages, [MarshalAs(UnmanagedType.BStr)] string Indexes);
        
        /// <summary>
        /// Takes no arguments and returns a 32-bit int code, like the other QR entries from DispId
        /// 142 to 145.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(142)]
        public virtual extern int TORNEZAInsertESealQR();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(143)]
        public virtual extern int TORNEZAInsertMoreESealQR();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(144)]
        public virtual extern int TORNEZAInsertContinueESealQR();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(145)]
        public virtual extern int TORNEZAInsertQFESealQR();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(146)]
        public virtual extern int TORNEZAPagePosSignQR(short page, short x, short y);
        
        /// <summary>
        /// Keyword, pages and indexes go as three BSTRs unchanged, with the same parameter shape as
        /// TORNEZAKeyWordSign3.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(147)]
        public virtual extern int TORNEZAKeyWordSign3QR([MarshalAs(UnmanagedType.BStr)] string szKeyWord, [MarshalAs(UnmanagedType.BStr)] string Pages, [MarshalAs(UnmanagedType.BStr)] string Indexes);
        
        /// <summary>
        /// Both offsets are 16-bit signed values and nothing is returned, so any effect can only be
        /// seen in later keyword calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(148)]
        public virtual extern void TORNEZASetKeyWordPosAdjust(short xAdjust, short yAdust);
        
        /// <summary>
        /// The size comes back as a 32-bit signed int, so the largest value it can report is
        /// 2,147,483,647.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(149)]
        public virtual extern int TORNEZAGetFileSize();
    }
}

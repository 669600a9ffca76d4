/*
 * Declares, for .NET callers, an existing COM dispatch interface whose members pass ints, shorts
 * and strings to a native component. The runtime supplies no implementation for it. Each call
 * becomes an IDispatch::Invoke carrying the member's DispId, so the DispId, not the method name or
 * its position in the list, selects the native routine. Every string crosses the boundary as a
 * BSTR, in either direction. Failed HRESULTs from Invoke surface in managed code as COMException.
 */
using System;
using System.Runtime.InteropServices;

namespace MAKESEALV6Lib
{
	/// <summary>
	/// The GUID must equal the interface IID in the component's type library. Casting a COM object
	/// to this interface makes the runtime call QueryInterface with it, and a mismatched value
	/// turns that cast into an InvalidCastException. Hidden only keeps the interface out of
	/// browsing tools, while Dispatchable and InterfaceIsIDispatch route every call through Invoke
	/// instead of direct vtable slots.
	/// </summary>
	[Guid("041F8941-30BB-4BEC-8778-54383250F380")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DMakeSealV6
	{
		/// <summary>
		/// DispIds here run without gaps from 34 to 138, with AboutBox as the only exception.
		/// Renumbering one sends the call to whatever native member owns that number. If no member
		/// owns it, Invoke fails and a COMException is raised.
		/// </summary>
		[DispId(34)]
		int NewSealStart();

		[DispId(35)]
		int NewSealEnd();

		/// <summary>
		/// Both the argument and the result are plain 32-bit integers, carried as VT_I4 values
		/// through Invoke.
		/// </summary>
		[DispId(36)]
		int GetNextSeal(int dwPreID);

		[DispId(37)]
		int SelectSeal(int dwID);

		/// <summary>
		/// For an input parameter, the BStr marshaling makes a native copy of the managed string
		/// for the call and frees it afterwards. The callee never sees the caller's string object,
		/// so nothing it does is written back.
		/// </summary>
		[DispId(38)]
		int GetSealBmp([MarshalAs(UnmanagedType.BStr)] string strBmpSavePath);

		/// <summary>
		/// The short parameter travels as a 16-bit VT_I2. A C# caller holding an int must cast it,
		/// and an unchecked cast of a value above 32767 wraps. For example, 40000 becomes 40000 −
		/// 65536 = −25536.
		/// </summary>
		[DispId(39)]
		int AddCtrlCert(int lCertFrom, [MarshalAs(UnmanagedType.BStr)] string strCertPath, int lCtrlCertFlag, short shPrnCopys);

		[DispId(40)]
		int GetNextCtrlCert(int dwPreID);

		[DispId(41)]
		int GetCtrlCert(int dwID, [MarshalAs(UnmanagedType.BStr)] string strCertSavePath);

		[DispId(42)]
		int GetCtrlCertFlag(int dwID);

		[DispId(43)]
		short GetCtrlCertCopys(int dwID);

		/// <summary>
		/// The nine arguments are matched by position. Five of them are BSTRs in a row, so swapping
		/// two string parameters in this declaration still compiles and runs, but silently delivers
		/// each value to the wrong slot.
		/// </summary>
		[DispId(44)]
		int AddCtrlUser(short shUserType, int lServerID, [MarshalAs(UnmanagedType.BStr)] string strUserID, [MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strUserComp, [MarshalAs(UnmanagedType.BStr)] string strUserDesc, [MarshalAs(UnmanagedType.BStr)] string strUserPos, int lCtrlUserFlag, short shPrnCopys);

		[DispId(45)]
		int GetNextCtrlUser(int dwPreID);

		/// <summary>
		/// The returned BSTR is copied into a new managed string, and the marshaler frees the
		/// native one.
		/// </summary>
		[DispId(46)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCtrlUserID(int dwID);

		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCtrlUserName(int dwID);

		/// <summary>
		/// The result is a short rather than an int, so callers comparing it with int constants
		/// rely on implicit widening.
		/// </summary>
		[DispId(48)]
		short GetCtrlUserType(int dwID);

		[DispId(49)]
		int GetCtrlUserFlag(int dwID);

		[DispId(50)]
		short GetCtrlUserCopys(int dwID);

		/// <summary>
		/// This takes the same trailing pair as AddCtrlCert and AddCtrlUser, an int flag followed
		/// by a short copy count. The same 16-bit limit applies to the last argument.
		/// </summary>
		[DispId(51)]
		int AddCtrlDept([MarshalAs(UnmanagedType.BStr)] string strDeptName, int lCtrlDeptFlag, short shPrnCopys);

		[DispId(52)]
		int GetNextCtrlDept(int dwPreID);

		[DispId(53)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCtrlDeptName(int dwID);

		[DispId(54)]
		int GetCtrlDeptFlag(int dwID);

		[DispId(55)]
		short GetCtrlDeptCopys(int dwID);

		/// <summary>
		/// Both arguments are ints, and the outcome comes back only as the int result.
		/// </summary>
		[DispId(56)]
		int ShowDialog(int lDialogType, int lShowFlag);

		[DispId(57)]
		int LoadSeal(int lLoadFrom, [MarshalAs(UnmanagedType.BStr)] string strSealPath, int lSealLocateID);

		[DispId(58)]
		int SaveSeal(int lSaveTo, [MarshalAs(UnmanagedType.BStr)] string strSealPath, int lSealLocateID);

		/// <summary>
		/// Takes a single string and returns an int. SaveData below takes no arguments and hands
		/// back its whole result as one BSTR.
		/// </summary>
		[DispId(59)]
		int LoadData([MarshalAs(UnmanagedType.BStr)] string pData);

		[DispId(60)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveData();

		[DispId(61)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveCurrSealData();

		[DispId(62)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetKeyID([MarshalAs(UnmanagedType.BStr)] string strPIN);

		[DispId(63)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetRam([MarshalAs(UnmanagedType.BStr)] string strInit, int lLen);

		/// <summary>
		/// This and GetSignCert's parameter are among the few 16-bit values. The result here is a
		/// short, not an int.
		/// </summary>
		[DispId(64)]
		short KeyChangePwd([MarshalAs(UnmanagedType.BStr)] string strOldPIN, [MarshalAs(UnmanagedType.BStr)] string strNewPIN);

		[DispId(65)]
		int CertGetInfo([MarshalAs(UnmanagedType.BStr)] string strCSPName, [MarshalAs(UnmanagedType.BStr)] string strPIN);

		[DispId(66)]
		int KeyInit(int lType);

		[DispId(67)]
		int SelectBmpFile();

		[DispId(68)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetEncBmp();

		[DispId(69)]
		int SetEncBmp([MarshalAs(UnmanagedType.BStr)] string pcEncBmp);

		[DispId(70)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetMacAddr();

		[DispId(71)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIPAddr();

		[DispId(72)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCardCert();

		[DispId(73)]
		int DelLocalFile([MarshalAs(UnmanagedType.BStr)] string strFilePathName);

		[DispId(74)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTempFilePath();

		/// <summary>
		/// lType is declared short, so callers pass a 16-bit value. Changing it to int would send a
		/// VT_I4 in its place.
		/// </summary>
		[DispId(75)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSignCert(short lType);

		/// <summary>
		/// Nothing is returned, but a failing Invoke still raises a COMException, so callers cannot
		/// tell success apart from a quiet no-op.
		/// </summary>
		[DispId(76)]
		void ResetContent();

		[DispId(77)]
		int DelSeal(int nID);

		[DispId(78)]
		int CardLogin([MarshalAs(UnmanagedType.BStr)] string lpszPin);

		[DispId(79)]
		int SetFangWeiBmpPath([MarshalAs(UnmanagedType.BStr)] string strFangWeiBmp);

		[DispId(80)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFangWeiBmpPath();

		[DispId(81)]
		int ShowCertDlg([MarshalAs(UnmanagedType.BStr)] string pcCertData, int lUseShell);

		[DispId(82)]
		int SaveCertToFile([MarshalAs(UnmanagedType.BStr)] string pcCert, [MarshalAs(UnmanagedType.BStr)] string pcSavePath);

		[DispId(83)]
		int AddSealData([MarshalAs(UnmanagedType.BStr)] string pData);

		[DispId(84)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetPrinterList();

		[DispId(85)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSubjectNameEx(int lFromCard);

		[DispId(86)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSerialNumberEx(int lFromCard);

		[DispId(87)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIssuerNameEx(int lFromCard);

		[DispId(88)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetInfoFromPfx([MarshalAs(UnmanagedType.BStr)] string pcPfxPath, [MarshalAs(UnmanagedType.BStr)] string pcPin);

		[DispId(89)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CertSignData([MarshalAs(UnmanagedType.BStr)] string strOriData, [MarshalAs(UnmanagedType.BStr)] string strPIN, int lEx);

		[DispId(90)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCertDN();

		[DispId(91)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetPreviewImg(int lMode);

		[DispId(92)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCertDNEx(int lFromCard);

		/// <summary>
		/// The int flag sits between the second and fourth string arguments. Positional order
		/// matters here just as it does for the all-string members.
		/// </summary>
		[DispId(93)]
		int CertVerifyData([MarshalAs(UnmanagedType.BStr)] string strOriData, [MarshalAs(UnmanagedType.BStr)] string strCertData, int lFlag, [MarshalAs(UnmanagedType.BStr)] string strSignData);

		[DispId(94)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCertStartTimeEx(int lFromCard);

		[DispId(95)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCertEndTimeEx(int lFromCard);

		[DispId(96)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFGetKeyPicture([MarshalAs(UnmanagedType.BStr)] string pcSealID);

		[DispId(97)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFGetPictureFromData([MarshalAs(UnmanagedType.BStr)] string pcSealData, [MarshalAs(UnmanagedType.BStr)] string pcSealID);

		[DispId(98)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFSignSealData([MarshalAs(UnmanagedType.BStr)] string pcSealID, [MarshalAs(UnmanagedType.BStr)] string pcCertID, [MarshalAs(UnmanagedType.BStr)] string pcInData, int lFlag);

		[DispId(99)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFSignSealFile([MarshalAs(UnmanagedType.BStr)] string pcSealID, [MarshalAs(UnmanagedType.BStr)] string pcCertID, [MarshalAs(UnmanagedType.BStr)] string pcInFile, int lFlag);

		/// <summary>
		/// Width and height come back as plain ints, -1 on failure (as MakeSealV6Class notes); no
		/// unit is given for them.
		/// </summary>
		[DispId(100)]
		int SOFGetSealWidth([MarshalAs(UnmanagedType.BStr)] string pcSealSignID);

		[DispId(101)]
		int SOFGetSealHeight([MarshalAs(UnmanagedType.BStr)] string pcSealSignID);

		[DispId(102)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFGetSealInfo([MarshalAs(UnmanagedType.BStr)] string pcSealSignID, short type);

		/// <summary>
		/// This and SOFVerifySealFile take the same five-argument shape and differ only by DispId,
		/// 103 versus 104. A wrong number would therefore compile and run the other member.
		/// </summary>
		[DispId(103)]
		int SOFVerifySealData([MarshalAs(UnmanagedType.BStr)] string pcCertData, [MarshalAs(UnmanagedType.BStr)] string pcInData, [MarshalAs(UnmanagedType.BStr)] string pcSignData, [MarshalAs(UnmanagedType.BStr)] string pcSealData, int lFlag);

		[DispId(104)]
		int SOFVerifySealFile([MarshalAs(UnmanagedType.BStr)] string pcCertData, [MarshalAs(UnmanagedType.BStr)] string pcInFile, [MarshalAs(UnmanagedType.BStr)] string pcSignData, [MarshalAs(UnmanagedType.BStr)] string pcSealData, int lFlag);

		/// <summary>
		/// This and SOFVerifySealSignFile also share one shape, with DispIds 105 and 112. Their
		/// results come back as BSTR copies.
		/// </summary>
		[DispId(105)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFVerifySealSignData([MarshalAs(UnmanagedType.BStr)] string pcSealSignData, [MarshalAs(UnmanagedType.BStr)] string pcInData, int nPicType, [MarshalAs(UnmanagedType.BStr)] string pcPicPath);

		[DispId(106)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFGetSealPicture([MarshalAs(UnmanagedType.BStr)] string pcSealData, int nVerifyOK, int nPicType);

		[DispId(107)]
		int SOFGetSealPictureEx([MarshalAs(UnmanagedType.BStr)] string pcSealData, int nVerifyOK, int nPicType, [MarshalAs(UnmanagedType.BStr)] string pcPicPath);

		[DispId(108)]
		int DelLic([MarshalAs(UnmanagedType.BStr)] string pcPin);

		[DispId(109)]
		int MergeSeal([MarshalAs(UnmanagedType.BStr)] string pcSeal);

		[DispId(110)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFGetKeyPictureEx([MarshalAs(UnmanagedType.BStr)] string pcCertID, [MarshalAs(UnmanagedType.BStr)] string pcSealID);

		[DispId(111)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFGetSealInfoFromAllData([MarshalAs(UnmanagedType.BStr)] string pcSealSignData, short type);

		[DispId(112)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SOFVerifySealSignFile([MarshalAs(UnmanagedType.BStr)] string pcSealSignData, [MarshalAs(UnmanagedType.BStr)] string pcInFile, int nPicType, [MarshalAs(UnmanagedType.BStr)] string pcPicPath);

		/// <summary>
		/// Twelve positional arguments, with the two int values nDspWmm and nDspHmm placed between
		/// strings. Reordering or inserting a parameter shifts every later value into the wrong
		/// slot.
		/// </summary>
		[DispId(113)]
		int CreateStandardSeal([MarshalAs(UnmanagedType.BStr)] string pcSealID, int nSealType, [MarshalAs(UnmanagedType.BStr)] string pcSealName, [MarshalAs(UnmanagedType.BStr)] string pcCreateDate, [MarshalAs(UnmanagedType.BStr)] string pcValidStart, [MarshalAs(UnmanagedType.BStr)] string pcValidEnd, int nDspWmm, int nDspHmm, [MarshalAs(UnmanagedType.BStr)] string pcPicData, [MarshalAs(UnmanagedType.BStr)] string pcPin, [MarshalAs(UnmanagedType.BStr)] string pcServAddr, [MarshalAs(UnmanagedType.BStr)] string pcCertData);

		[DispId(114)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ConvertToGif([MarshalAs(UnmanagedType.BStr)] string pcPicPathOrData);

		[DispId(115)]
		int SetValue([MarshalAs(UnmanagedType.BStr)] string pcName, [MarshalAs(UnmanagedType.BStr)] string pcValue);

		[DispId(116)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetValue([MarshalAs(UnmanagedType.BStr)] string pcName);

		[DispId(117)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GenOpenLic([MarshalAs(UnmanagedType.BStr)] string pcRegCode, int nValidDate, [MarshalAs(UnmanagedType.BStr)] string pcRegUser);

		[DispId(118)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCardCertEx(int lFromCard);

		[DispId(119)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCertExtInfoEx([MarshalAs(UnmanagedType.BStr)] string pcExtObjId, int lFullMatch, int lFromCard);

		[DispId(120)]
		int GetVersion();

		[DispId(121)]
		int GetSealTagCount();

		/// <summary>
		/// GetSealTagInfo, SetSealTagInfo and DelSealTagInfo all take an int lIndex first.
		/// GetSealTagCount returns a plain int, with no check on this side of the interface.
		/// </summary>
		[DispId(122)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSealTagInfo(int lIndex, int lType);

		[DispId(123)]
		int SetSealTagInfo(int lIndex, int lType, [MarshalAs(UnmanagedType.BStr)] string pcTagInfo);

		/// <summary>
		/// Eight arguments in total: six ints for position, size, type and color, then two strings.
		/// All are passed by value, so nothing is written back to the caller.
		/// </summary>
		[DispId(124)]
		int AddSealTagInfo(int lLeft, int lTop, int lW, int lH, int lType, int lColor, [MarshalAs(UnmanagedType.BStr)] string pcFontName, [MarshalAs(UnmanagedType.BStr)] string pcParamName);

		[DispId(125)]
		int DelSealTagInfo(int lIndex);

		[DispId(126)]
		int DecodeToFile([MarshalAs(UnmanagedType.BStr)] string pcStr, int lMode, [MarshalAs(UnmanagedType.BStr)] string pcSavePath);

		[DispId(127)]
		int EPSImportSymmKey(int ulKeyIndex, [MarshalAs(UnmanagedType.BStr)] string pcEncData, int ulFlags);

		[DispId(128)]
		int EPSWriteESealData([MarshalAs(UnmanagedType.BStr)] string pcData, int ulFlags);

		[DispId(129)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string EPSReadESealData(int ulKeyIndex, int ulKeyAlgId, int ulFlags);

		/// <summary>
		/// EPSEncrypt, EPSDecrypt and EPSMac share an identical seven-parameter signature and
		/// differ only in DispIds 130, 131 and 132. A mistyped DispId on one of them would silently
		/// run a different operation on the same inputs.
		/// </summary>
		[DispId(130)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string EPSEncrypt(int ulKeyIndex, int ulAlgId, [MarshalAs(UnmanagedType.BStr)] string pcIVData, int DivCount, [MarshalAs(UnmanagedType.BStr)] string pcDivComponent, [MarshalAs(UnmanagedType.BStr)] string pcInputData, int ulFlags);

		[DispId(131)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string EPSDecrypt(int ulKeyIndex, int ulAlgId, [MarshalAs(UnmanagedType.BStr)] string pcIVData, int DivCount, [MarshalAs(UnmanagedType.BStr)] string pcDivComponent, [MarshalAs(UnmanagedType.BStr)] string pcInputData, int ulFlags);

		[DispId(132)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string EPSMac(int ulKeyIndex, int ulAlgId, [MarshalAs(UnmanagedType.BStr)] string pcIVData, int DivCount, [MarshalAs(UnmanagedType.BStr)] string pcDivComponent, [MarshalAs(UnmanagedType.BStr)] string pcInputData, int ulFlags);

		[DispId(133)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string TimeStampData([MarshalAs(UnmanagedType.BStr)] string strOriData, int lEx);

		[DispId(134)]
		int SKFDeleteAllContainer([MarshalAs(UnmanagedType.BStr)] string pcKeepCon);

		/// <summary>
		/// Takes a container name and returns a BSTR. The import and export members below take the
		/// same container string as their first argument.
		/// </summary>
		[DispId(135)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SKFGenECCKeyPair([MarshalAs(UnmanagedType.BStr)] string pcContainer);

		[DispId(136)]
		int SKFImportECCKeyPair([MarshalAs(UnmanagedType.BStr)] string pcContainer, [MarshalAs(UnmanagedType.BStr)] string pcBlob);

		/// <summary>
		/// blSignKey is declared int, so it is sent as a 32-bit integer rather than as a COM
		/// boolean.
		/// </summary>
		[DispId(137)]
		int SKFImportCertificate([MarshalAs(UnmanagedType.BStr)] string pcContainer, int blSignKey, [MarshalAs(UnmanagedType.BStr)] string pcBlob);

		[DispId(138)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SKFExportPublicKey([MarshalAs(UnmanagedType.BStr)] string pcContainer, int blSignKey);

		/// <summary>
		/// −552 is the standard OLE DISPID_ABOUTBOX that ActiveX controls use for their about
		/// dialog, which is why it sits outside the 34–138 range.
		/// </summary>
		[DispId(-552)]
		void AboutBox();
	}
}

// Stand-in for MAKESEALV6Lib.MakeSealV6Class, the seal-making control with its seal card (a device;
// COM classes cannot be created under Mono). The card holds a PIN: CardLogin answers with the
// documented codes. A standard seal made on the logged-in card goes into the seal sequence, which
// SaveData writes out as Base64 text and LoadData reads back; GetNextSeal walks the sequence. Every
// other call answers the control's failure value.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using MAKESEALV6Lib;

namespace Stubs.Interop
{
    public class MakeSealV6StandIn : ConnectionPoints<_DMakeSealV6Events, _DMakeSealV6Events_Event>, MakeSealV6
    {
        public const int MAKESEAL_OK = 0;
        public const int MAKESEAL_ERR_MSG = -1;
        public const int PinTries = 6;
        private readonly string pin;
        private int triesLeft = PinTries;
        private bool loggedIn;
        private List<XElement> seals = new List<XElement>();

        public MakeSealV6StandIn(string pin)
        {
            this.pin = pin;
        }

        /// <summary>
        /// 0 logged in, 1 wrong PIN, -1 no tries left.
        /// </summary>
        public int CardLogin(string lpszPin)
        {
            if (triesLeft == 0)
            {
                return -1;
            }
            if (lpszPin != pin)
            {
                triesLeft--;
                return triesLeft == 0 ? -1 : 1;
            }
            triesLeft = PinTries;
            loggedIn = true;
            return 0;
        }

        public int CreateStandardSeal(string pcSealID, int nSealType, string pcSealName, string pcCreateDate, string pcValidStart, string pcValidEnd, int nDspWmm, int nDspHmm, string pcPicData, string pcPin, string pcServAddr, string pcCertData)
        {
            if (!loggedIn || pcPin != pin || string.IsNullOrEmpty(pcSealID) || nDspWmm <= 0 || nDspHmm <= 0)
            {
                return MAKESEAL_ERR_MSG;
            }
            seals.Add(new XElement("Seal",
                new XAttribute("SealID", pcSealID), new XAttribute("Type", nSealType), new XAttribute("Name", pcSealName ?? string.Empty),
                new XAttribute("CreateDate", pcCreateDate ?? string.Empty), new XAttribute("ValidStart", pcValidStart ?? string.Empty), new XAttribute("ValidEnd", pcValidEnd ?? string.Empty),
                new XAttribute("Width", nDspWmm), new XAttribute("Height", nDspHmm), new XAttribute("Picture", pcPicData ?? string.Empty), new XAttribute("Cert", pcCertData ?? string.Empty)));
            return MAKESEAL_OK;
        }

        public string SaveData()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(new XElement("Seals", seals).ToString(SaveOptions.DisableFormatting)));
        }

        public int LoadData(string pData)
        {
            try
            {
                seals = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(pData))).Elements("Seal").ToList();
                return MAKESEAL_OK;
            }
            catch (Exception ex) when (ex is FormatException || ex is XmlException || ex is ArgumentNullException)
            {
                return MAKESEAL_ERR_MSG;
            }
        }

        /// <summary>
        /// Seal IDs are the positions in the sequence from 1; a dwPreID below 1 starts the walk.
        /// </summary>
        public int GetNextSeal(int dwPreID)
        {
            int next = Math.Max(dwPreID, 0) + 1;
            return next <= seals.Count ? next : -1;
        }

        public int NewSealStart() => MAKESEAL_ERR_MSG;
        public int NewSealEnd() => MAKESEAL_ERR_MSG;
        public int SelectSeal(int dwID) => MAKESEAL_ERR_MSG;
        public int GetSealBmp(string strBmpSavePath) => MAKESEAL_ERR_MSG;
        public int AddCtrlCert(int lCertFrom, string strCertPath, int lCtrlCertFlag, short shPrnCopys) => MAKESEAL_ERR_MSG;
        public int GetNextCtrlCert(int dwPreID) => MAKESEAL_ERR_MSG;
        public int GetCtrlCert(int dwID, string strCertSavePath) => MAKESEAL_ERR_MSG;
        public int GetCtrlCertFlag(int dwID) => MAKESEAL_ERR_MSG;
        public short GetCtrlCertCopys(int dwID) => MAKESEAL_ERR_MSG;
        public int AddCtrlUser(short shUserType, int lServerID, string strUserID, string strUserName, string strUserComp, string strUserDesc, string strUserPos, int lCtrlUserFlag, short shPrnCopys) => MAKESEAL_ERR_MSG;
        public int GetNextCtrlUser(int dwPreID) => MAKESEAL_ERR_MSG;
        public string GetCtrlUserID(int dwID) => string.Empty;
        public string GetCtrlUserName(int dwID) => string.Empty;
        public short GetCtrlUserType(int dwID) => MAKESEAL_ERR_MSG;
        public int GetCtrlUserFlag(int dwID) => MAKESEAL_ERR_MSG;
        public short GetCtrlUserCopys(int dwID) => MAKESEAL_ERR_MSG;
        public int AddCtrlDept(string strDeptName, int lCtrlDeptFlag, short shPrnCopys) => MAKESEAL_ERR_MSG;
        public int GetNextCtrlDept(int dwPreID) => MAKESEAL_ERR_MSG;
        public string GetCtrlDeptName(int dwID) => string.Empty;
        public int GetCtrlDeptFlag(int dwID) => MAKESEAL_ERR_MSG;
        public short GetCtrlDeptCopys(int dwID) => MAKESEAL_ERR_MSG;
        public int ShowDialog(int lDialogType, int lShowFlag) => MAKESEAL_ERR_MSG;
        public int LoadSeal(int lLoadFrom, string strSealPath, int lSealLocateID) => MAKESEAL_ERR_MSG;
        public int SaveSeal(int lSaveTo, string strSealPath, int lSealLocateID) => MAKESEAL_ERR_MSG;
        public string SaveCurrSealData() => string.Empty;
        public string GetKeyID(string strPIN) => string.Empty;
        public string GetRam(string strInit, int lLen) => string.Empty;
        public short KeyChangePwd(string strOldPIN, string strNewPIN) => MAKESEAL_ERR_MSG;
        public int CertGetInfo(string strCSPName, string strPIN) => MAKESEAL_ERR_MSG;
        public int KeyInit(int lType) => MAKESEAL_ERR_MSG;
        public int SelectBmpFile() => MAKESEAL_ERR_MSG;
        public string GetEncBmp() => string.Empty;
        public int SetEncBmp(string pcEncBmp) => MAKESEAL_ERR_MSG;
        public string GetMacAddr() => string.Empty;
        public string GetIPAddr() => string.Empty;
        public string GetCardCert() => string.Empty;
        public int DelLocalFile(string strFilePathName) => MAKESEAL_ERR_MSG;
        public string GetTempFilePath() => string.Empty;
        public string GetSignCert(short lType) => string.Empty;
        public void ResetContent()
        {
        }

        public int DelSeal(int nID) => MAKESEAL_ERR_MSG;
        public int SetFangWeiBmpPath(string strFangWeiBmp) => MAKESEAL_ERR_MSG;
        public string GetFangWeiBmpPath() => string.Empty;
        public int ShowCertDlg(string pcCertData, int lUseShell) => MAKESEAL_ERR_MSG;
        public int SaveCertToFile(string pcCert, string pcSavePath) => MAKESEAL_ERR_MSG;
        public int AddSealData(string pData) => MAKESEAL_ERR_MSG;
        public string GetPrinterList() => string.Empty;
        public string GetSubjectNameEx(int lFromCard) => string.Empty;
        public string GetSerialNumberEx(int lFromCard) => string.Empty;
        public string GetIssuerNameEx(int lFromCard) => string.Empty;
        public string GetInfoFromPfx(string pcPfxPath, string pcPin) => string.Empty;
        public string CertSignData(string strOriData, string strPIN, int lEx) => string.Empty;
        public string GetCertDN() => string.Empty;
        public string GetPreviewImg(int lMode) => string.Empty;
        public string GetCertDNEx(int lFromCard) => string.Empty;
        public int CertVerifyData(string strOriData, string strCertData, int lFlag, string strSignData) => MAKESEAL_ERR_MSG;
        public string GetCertStartTimeEx(int lFromCard) => string.Empty;
        public string GetCertEndTimeEx(int lFromCard) => string.Empty;
        public string SOFGetKeyPicture(string pcSealID) => string.Empty;
        public string SOFGetPictureFromData(string pcSealData, string pcSealID) => string.Empty;
        public string SOFSignSealData(string pcSealID, string pcCertID, string pcInData, int lFlag) => string.Empty;
        public string SOFSignSealFile(string pcSealID, string pcCertID, string pcInFile, int lFlag) => string.Empty;
        public int SOFGetSealWidth(string pcSealSignID) => MAKESEAL_ERR_MSG;
        public int SOFGetSealHeight(string pcSealSignID) => MAKESEAL_ERR_MSG;
        public string SOFGetSealInfo(string pcSealSignID, short type) => string.Empty;
        public int SOFVerifySealData(string pcCertData, string pcInData, string pcSignData, string pcSealData, int lFlag) => MAKESEAL_ERR_MSG;
        public int SOFVerifySealFile(string pcCertData, string pcInFile, string pcSignData, string pcSealData, int lFlag) => MAKESEAL_ERR_MSG;
        public string SOFVerifySealSignData(string pcSealSignData, string pcInData, int nPicType, string pcPicPath) => string.Empty;
        public string SOFGetSealPicture(string pcSealData, int nVerifyOK, int nPicType) => string.Empty;
        public int SOFGetSealPictureEx(string pcSealData, int nVerifyOK, int nPicType, string pcPicPath) => MAKESEAL_ERR_MSG;
        public int DelLic(string pcPin) => MAKESEAL_ERR_MSG;
        public int MergeSeal(string pcSeal) => MAKESEAL_ERR_MSG;
        public string SOFGetKeyPictureEx(string pcCertID, string pcSealID) => string.Empty;
        public string SOFGetSealInfoFromAllData(string pcSealSignData, short type) => string.Empty;
        public string SOFVerifySealSignFile(string pcSealSignData, string pcInFile, int nPicType, string pcPicPath) => string.Empty;
        public string ConvertToGif(string pcPicPathOrData) => string.Empty;
        public int SetValue(string pcName, string pcValue) => MAKESEAL_ERR_MSG;
        public string GetValue(string pcName) => string.Empty;
        public string GenOpenLic(string pcRegCode, int nValidDate, string pcRegUser) => string.Empty;
        public string GetCardCertEx(int lFromCard) => string.Empty;
        public string GetCertExtInfoEx(string pcExtObjId, int lFullMatch, int lFromCard) => string.Empty;
        public int GetVersion() => MAKESEAL_ERR_MSG;
        public int GetSealTagCount() => MAKESEAL_ERR_MSG;
        public string GetSealTagInfo(int lIndex, int lType) => string.Empty;
        public int SetSealTagInfo(int lIndex, int lType, string pcTagInfo) => MAKESEAL_ERR_MSG;
        public int AddSealTagInfo(int lLeft, int lTop, int lW, int lH, int lType, int lColor, string pcFontName, string pcParamName) => MAKESEAL_ERR_MSG;
        public int DelSealTagInfo(int lIndex) => MAKESEAL_ERR_MSG;
        public int DecodeToFile(string pcStr, int lMode, string pcSavePath) => MAKESEAL_ERR_MSG;
        public int EPSImportSymmKey(int ulKeyIndex, string pcEncData, int ulFlags) => MAKESEAL_ERR_MSG;
        public int EPSWriteESealData(string pcData, int ulFlags) => MAKESEAL_ERR_MSG;
        public string EPSReadESealData(int ulKeyIndex, int ulKeyAlgId, int ulFlags) => string.Empty;
        public string EPSEncrypt(int ulKeyIndex, int ulAlgId, string pcIVData, int DivCount, string pcDivComponent, string pcInputData, int ulFlags) => string.Empty;
        public string EPSDecrypt(int ulKeyIndex, int ulAlgId, string pcIVData, int DivCount, string pcDivComponent, string pcInputData, int ulFlags) => string.Empty;
        public string EPSMac(int ulKeyIndex, int ulAlgId, string pcIVData, int DivCount, string pcDivComponent, string pcInputData, int ulFlags) => string.Empty;
        public string TimeStampData(string strOriData, int lEx) => string.Empty;
        public int SKFDeleteAllContainer(string pcKeepCon) => MAKESEAL_ERR_MSG;
        public string SKFGenECCKeyPair(string pcContainer) => string.Empty;
        public int SKFImportECCKeyPair(string pcContainer, string pcBlob) => MAKESEAL_ERR_MSG;
        public int SKFImportCertificate(string pcContainer, int blSignKey, string pcBlob) => MAKESEAL_ERR_MSG;
        public string SKFExportPublicKey(string pcContainer, int blSignKey) => string.Empty;
        public void AboutBox()
        {
        }

    }
}

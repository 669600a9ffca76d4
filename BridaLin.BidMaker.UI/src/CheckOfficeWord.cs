/*
 * Checks whether the current user's Explorer history shows WPS or Word as the latest program used
 * to open .doc and .docx files. It opens the OpenWithList subkeys for both extensions under
 * HKEY_CURRENT_USER. In each, it reads the MRUList value and uses that value's first character as
 * the name of the value that holds a program name. It then compares the two program names with
 * wps.exe and winword.exe, ignoring case. Any exception is logged and gives false.
 */
using Microsoft.Win32;
using System;
using BridaLin.Log.Utility;

namespace BridaLin.BidMaker.UI
{
    public static class CheckOfficeWord
    {
       
        /// <summary>
        /// 是否存在可操作Word工具
        /// </summary>
        /// <returns></returns>
        public static Boolean IsExistWord()
        {
            try
            {
                using (RegistryKey doc97 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\.doc\\OpenWithList")) //doc2003及以下版本
                using (RegistryKey doc2007 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\.docx\\OpenWithList")) //doc2007及以上版本
                {
                    string mruList = string.Empty;
                    // Both subkeys must exist; if either is missing, control falls through to the
                    // final false.
                    if (doc97 != null  &&  doc2007 != null)
                    {
                        string[] ValueName97 = doc97.GetValueNames();//获取数值名称数组
                        string[] ValueNameX = doc2007.GetValueNames();//获取数值名称数组
                        if (ValueName97 == null || ValueName97.Length == 0 || ValueNameX == null || ValueNameX.Length == 0)
                        {
                            return false;
                        }
                        /***doc97处理****/
                        string strDocMostUse = string.Empty;
                        string strDocxMostUse = string.Empty;

                        foreach (string ValueName in ValueName97)
                        {
                            if (ValueName.ToLower().Equals("mrulist"))
                            {
                                // Each character of the MRUList string names another value; for
                                // "cab" the code reads value "c", which could hold "winword.exe".
                                mruList = doc97.GetValue(ValueName).ToString();
                                if (!string.IsNullOrWhiteSpace(mruList))
                                {
                                    strDocMostUse = doc97.GetValue(mruList[0].ToString()).ToString();
                                }
                                break;
                            }

                        }


                        foreach (string ValueName in ValueNameX)
                        {
                            if (ValueName.ToLower().Equals("mrulist"))
                            {
                                mruList = doc2007.GetValue(ValueName).ToString();
                                if (!string.IsNullOrWhiteSpace(mruList))
                                {
                                    strDocxMostUse = doc2007.GetValue(mruList[0].ToString()).ToString();
                                }
                                break;
                            }

                        }


                        // Both extensions need a program name, but a match on either one returns
                        // true; for example, ".doc" = "notepad.exe" with ".docx" = "WPS.EXE"
                        // returns true.
                        if (!string.IsNullOrWhiteSpace(strDocMostUse) && !string.IsNullOrWhiteSpace(strDocxMostUse))
                        {
                            if (strDocMostUse.ToLower().Equals("wps.exe") || strDocxMostUse.ToLower().Equals("wps.exe"))
                            {
                                return true;
                            }
                            else if (strDocMostUse.ToLower().Equals("winword.exe") || strDocxMostUse.ToLower().Equals("winword.exe"))
                            {
                                return true;
                            }
                        }


                    }


                    // Reached when a subkey is missing, MRUList is absent or blank, or neither
                    // program name matches.
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }
     
        
        
        

    }
}

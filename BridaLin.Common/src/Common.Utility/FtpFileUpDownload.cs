/*
 * Holds one process-wide FTP user ID and password in static properties that any code can read or
 * change.
 */
namespace BridaLin.Common.Utility
{
    /// <summary>
    /// FTP上传下载帐号
    /// </summary>
    public static class FtpFileUpDownload
    {
        /// <summary>
        /// Stays null until some caller assigns it.
        /// </summary>
        public static string FtpUserID { get; set; }

        public static string FtpPassword { get; set; }
    }
}

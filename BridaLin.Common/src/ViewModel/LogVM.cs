/*
 * Remote log entry: the message and the name of the application that sent it.
 */
namespace BridaLin.ViewModel
{
    /// <summary>
    /// 远程日志
    /// </summary>
    public class LogVM
    {
        public string Message { get; set; }
        public string AppName { get; set; }
    }
}

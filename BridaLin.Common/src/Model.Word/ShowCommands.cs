/*
 * ShellExecute show values: 0 hides the window and 1 shows it normally.
 */
namespace BridaLin.Model.Word
{
    /// <summary>
    /// ShellExecute的窗口显示方式
    /// </summary>
    public enum ShowCommands : int
    {
        SW_HIDE = 0,
        SW_SHOWNORMAL = 1
    }
}

// Stand-in for Microsoft.Office.Interop.Word, the COM interface of Microsoft Office Word (a host
// program not available here). Only the interfaces and members the callers name; nothing here
// starts Word. The chapter editor opens documents with the system's opener instead (LibreOffice
// Writer where it is installed).
namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        Documents Documents { get; }

        Document ActiveDocument { get; }

        Application Application { get; }

        bool Visible { get; set; }

        void Activate();
    }

    public interface Documents
    {
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
    }

    public interface Document
    {
        void Activate();
    }
}

// Stand-in for Aspose.Words (a paid library not available here); the work is done through
// DocumentFormat.OpenXml. These are the enums the callers use, with Aspose's own values.
namespace Aspose.Words
{
    public enum SaveFormat
    {
        Doc = 10,
        Docx = 20,
        Pdf = 40,
        Text = 70
    }

    public enum ImportFormatMode
    {
        KeepSourceFormatting = 1
    }

    public enum ProtectionType
    {
        NoProtection = -1,
        AllowOnlyRevisions = 0,
        AllowOnlyComments = 1,
        AllowOnlyFormFields = 2,
        ReadOnly = 3
    }

    public enum ParagraphAlignment
    {
        Left = 0,
        Center = 1
    }

    public enum LineStyle
    {
        Single = 1
    }

    public enum NodeType
    {
        Any = 0,
        Table = 5
    }

    public enum OutlineLevel
    {
        Level1 = 0,
        BodyText = 9
    }
}

namespace Aspose.Words.Tables
{
    public enum CellMerge
    {
        First = 1
    }

    public enum CellVerticalAlignment
    {
        Center = 1
    }
}

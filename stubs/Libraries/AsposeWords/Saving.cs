// Stand-in for Aspose.Words (a paid library not available here): the PDF save options the callers
// set. The PDF itself is LibreOffice's; the outline levels and pretty format are not applied.
namespace Aspose.Words.Saving
{
    public class PdfSaveOptions
    {
        public PdfSaveOptions()
        {
            SaveFormat = SaveFormat.Pdf;
        }

        public SaveFormat SaveFormat { get; set; }

        public bool PrettyFormat { get; set; }

        public int HeadingsOutlineLevels { get; set; }
    }
}

namespace Aspose.Words.Properties
{
    public class BuiltInDocumentProperties
    {
        private readonly DocumentFormat.OpenXml.Packaging.WordprocessingDocument _package;

        internal BuiltInDocumentProperties(DocumentFormat.OpenXml.Packaging.WordprocessingDocument package)
        {
            _package = package;
        }

        public string Title
        {
            get { return _package.PackageProperties.Title; }
            set { _package.PackageProperties.Title = value; }
        }
    }
}

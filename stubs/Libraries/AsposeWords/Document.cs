// Stand-in for Aspose.Words (a paid library not available here). The work is done through
// DocumentFormat.OpenXml: the document is held in memory as a .docx package; bookmarks, appending
// and protection edit its XML. Saving as PDF or .doc, and opening a file that is not a .docx
// package (a Word 97 .doc), go through LibreOffice.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using WP = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace Aspose.Words
{
    public partial class Document
    {
        private const string RelationshipNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        private readonly MemoryStream _stream = new MemoryStream();
        private readonly WordprocessingDocument _package;

        public Document()
        {
            _package = WordprocessingDocument.Create(_stream, WordprocessingDocumentType.Document);
            _package.AddMainDocumentPart().Document = new W.Document(new W.Body(
                new W.Paragraph(),
                new W.SectionProperties(
                    new W.PageSize { Width = 11906U, Height = 16838U },
                    new W.PageMargin { Top = 1440, Right = 1800U, Bottom = 1440, Left = 1800U, Header = 851U, Footer = 992U, Gutter = 0U })));
        }

        public Document(string fileName)
            : this(ReadFile(fileName), Path.GetExtension(fileName))
        {
        }

        /// <summary>
        /// A stream that does not start with the zip signature is always labelled .doc for
        /// conversion, whereas Aspose.Words detects the load format from the content itself.
        /// </summary>
        public Document(Stream stream)
            : this(ReadAll(stream), ".doc")
        {
        }

        private Document(byte[] content, string extension)
        {
            // Only the two leading bytes 'PK' decide whether content is opened directly as a
            // WordprocessingML package, so any zip-based format other than .docx is not converted
            // first; Aspose.Words detects such formats from the content.
            if (content.Length < 4 || content[0] != 'P' || content[1] != 'K')
            {
                content = LibreOffice.Convert(content, string.IsNullOrEmpty(extension) ? ".doc" : extension, "docx:MS Word 2007 XML", ".docx");
            }
            _stream.Write(content, 0, content.Length);
            _stream.Position = 0;
            _package = WordprocessingDocument.Open(_stream, true);
        }

        public Range Range
        {
            get { return new Range(this); }
        }

        public ProtectionType ProtectionType
        {
            get
            {
                W.Settings settings = GetSettings(false);
                W.DocumentProtection protection = settings == null ? null : settings.GetFirstChild<W.DocumentProtection>();
                if (protection == null || protection.Enforcement == null || !protection.Enforcement.Value || protection.Edit == null)
                {
                    return ProtectionType.NoProtection;
                }
                switch (protection.Edit.Value)
                {
                    case W.DocumentProtectionValues.ReadOnly:
                        return ProtectionType.ReadOnly;
                    case W.DocumentProtectionValues.Comments:
                        return ProtectionType.AllowOnlyComments;
                    case W.DocumentProtectionValues.TrackedChanges:
                        return ProtectionType.AllowOnlyRevisions;
                    case W.DocumentProtectionValues.Forms:
                        return ProtectionType.AllowOnlyFormFields;
                    default:
                        return ProtectionType.NoProtection;
                }
            }
        }

        internal MainDocumentPart MainPart
        {
            get { return _package.MainDocumentPart; }
        }

        /// <summary>The main text, then the headers and footers: where bookmarks can be.</summary>
        internal IEnumerable<OpenXmlPartRootElement> Stories()
        {
            yield return MainPart.Document;
            foreach (HeaderPart header in MainPart.HeaderParts)
            {
                yield return header.Header;
            }
            foreach (FooterPart footer in MainPart.FooterParts)
            {
                yield return footer.Footer;
            }
        }

        public void Protect(ProtectionType type, string password)
        {
            W.Settings settings = GetSettings(true);
            settings.RemoveAllChildren<W.DocumentProtection>();
            if (type == ProtectionType.NoProtection)
            {
                return;
            }
            W.DocumentProtection protection = new W.DocumentProtection { Edit = EditOf(type), Enforcement = true };
            if (!string.IsNullOrEmpty(password))
            {
                byte[] salt = new byte[16];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(salt);
                }
                protection.CryptographicProviderType = W.CryptProviderValues.RsaAdvancedEncryptionStandard;
                protection.CryptographicAlgorithmClass = W.CryptAlgorithmClassValues.Hash;
                protection.CryptographicAlgorithmType = W.CryptAlgorithmValues.TypeAny;
                protection.CryptographicAlgorithmSid = 14;
                protection.CryptographicSpinCount = (uint)ProtectionHash.SpinCount;
                protection.Hash = Convert.ToBase64String(ProtectionHash.Compute(password, salt));
                protection.Salt = Convert.ToBase64String(salt);
            }
            if (!settings.AddChild(protection, false))
            {
                settings.AppendChild(protection);
            }
        }

        /// <summary>
        /// Appends the body of srcDoc as new sections, taking along the parts it points at (pictures,
        /// headers, footers, links), its list definitions and the styles this document lacks.
        /// </summary>
        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            srcDoc._package.Save();
            MainDocumentPart source = srcDoc.MainPart;
            W.Body body = MainPart.Document.Body;
            W.SectionProperties lastSection = body.Elements<W.SectionProperties>().LastOrDefault();
            if (lastSection != null)
            {
                W.Paragraph carrier = lastSection.PreviousSibling() as W.Paragraph;
                if (carrier == null || (carrier.ParagraphProperties != null && carrier.ParagraphProperties.SectionProperties != null))
                {
                    carrier = lastSection.InsertBeforeSelf(new W.Paragraph());
                }
                if (carrier.ParagraphProperties == null)
                {
                    carrier.PrependChild(new W.ParagraphProperties());
                }
                lastSection.Remove();
                carrier.ParagraphProperties.SectionProperties = lastSection;
            }

            // importFormatMode is ignored here. A source style whose ID already exists in this
            // document is never copied, as with UseDestinationStyles, whereas Aspose.Words keeps
            // the source formatting when KeepSourceFormatting is passed.
            Importer importer = new Importer(source, MainPart);
            importer.ImportStyles();
            W.SectionProperties sourceSection = null;
            foreach (OpenXmlElement element in source.Document.Body.Elements())
            {
                // Comment ranges and comment references are dropped here, unlike Aspose.Words,
                // which carries the source's comments into the appended sections.
                if (element is W.CommentRangeStart || element is W.CommentRangeEnd)
                {
                    continue;
                }
                OpenXmlElement copy = importer.Import(element);
                if (copy is W.SectionProperties)
                {
                    sourceSection = (W.SectionProperties)copy;
                }
                else
                {
                    body.AppendChild(copy);
                }
            }
            if (sourceSection == null && lastSection != null)
            {
                sourceSection = (W.SectionProperties)lastSection.CloneNode(true);
            }
            if (sourceSection != null)
            {
                body.AppendChild(sourceSection);
            }
        }

        public void Save(string fileName)
        {
            // Only .pdf, .doc and .dot pick a format here; any other extension, such as .rtf,
            // .html or .odt, gets .docx content. Aspose.Words saves in the format that matches the
            // extension, and writes .dot as a template rather than as a .doc.
            string extension = (Path.GetExtension(fileName) ?? "").ToLowerInvariant();
            Save(fileName, extension == ".pdf" ? SaveFormat.Pdf : extension == ".doc" || extension == ".dot" ? SaveFormat.Doc : SaveFormat.Docx);
        }

        public Properties.BuiltInDocumentProperties BuiltInDocumentProperties
        {
            get { return new Properties.BuiltInDocumentProperties(_package); }
        }

        public void Save(string fileName, Saving.PdfSaveOptions saveOptions)
        {
            // Only the format is taken from saveOptions; every other PDF option is ignored, unlike
            // Aspose.Words, which applies them to the output.
            Save(fileName, saveOptions.SaveFormat);
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            byte[] content = ToArray();
            // Any SaveFormat other than Pdf and Doc, such as Rtf or Html, writes the .docx bytes
            // unchanged, whereas Aspose.Words writes the requested format.
            if (saveFormat == SaveFormat.Pdf)
            {
                content = LibreOffice.Convert(content, ".docx", "pdf", ".pdf");
            }
            else if (saveFormat == SaveFormat.Doc)
            {
                content = LibreOffice.Convert(content, ".docx", "doc:MS Word 97", ".doc");
            }
            File.WriteAllBytes(fileName, content);
        }

        private byte[] ToArray()
        {
            _package.Save();
            using (MemoryStream copy = new MemoryStream())
            {
                using (_package.Clone(copy))
                {
                }
                return copy.ToArray();
            }
        }

        internal W.Body Body
        {
            get { return MainPart.Document.Body; }
        }

        private W.Settings GetSettings(bool create)
        {
            DocumentSettingsPart part = MainPart.DocumentSettingsPart;
            if (part == null)
            {
                if (!create)
                {
                    return null;
                }
                part = MainPart.AddNewPart<DocumentSettingsPart>();
            }
            if (part.Settings == null)
            {
                part.Settings = new W.Settings();
            }
            return part.Settings;
        }

        private static W.DocumentProtectionValues EditOf(ProtectionType type)
        {
            switch (type)
            {
                case ProtectionType.AllowOnlyComments:
                    return W.DocumentProtectionValues.Comments;
                case ProtectionType.AllowOnlyRevisions:
                    return W.DocumentProtectionValues.TrackedChanges;
                case ProtectionType.AllowOnlyFormFields:
                    return W.DocumentProtectionValues.Forms;
                default:
                    return W.DocumentProtectionValues.ReadOnly;
            }
        }

        private static byte[] ReadFile(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return ReadAll(stream);
            }
        }

        private static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        /// <summary>Copies elements of one document into another, re-pointing what they refer to.</summary>
        private class Importer
        {
            private readonly MainDocumentPart _source;
            private readonly MainDocumentPart _target;
            private readonly Dictionary<string, string> _relationships = new Dictionary<string, string>();
            private readonly Dictionary<int, int> _lists = new Dictionary<int, int>();
            private readonly int _bookmarkOffset;
            private uint _nextDrawingId;

            internal Importer(MainDocumentPart source, MainDocumentPart target)
            {
                _source = source;
                _target = target;
                int id;
                _bookmarkOffset = target.Document.Descendants<W.BookmarkStart>()
                    .Select(b => b.Id != null && int.TryParse(b.Id.Value, out id) ? id : 0)
                    .DefaultIfEmpty(0).Max() + 1;
                _nextDrawingId = target.Document.Descendants<WP.DocProperties>()
                    .Select(d => d.Id != null ? d.Id.Value : 0U)
                    .DefaultIfEmpty(0U).Max() + 1;
            }

            internal void ImportStyles()
            {
                W.Styles from = _source.StyleDefinitionsPart == null ? null : _source.StyleDefinitionsPart.Styles;
                if (from == null)
                {
                    return;
                }
                StyleDefinitionsPart part = _target.StyleDefinitionsPart ?? _target.AddNewPart<StyleDefinitionsPart>();
                if (part.Styles == null)
                {
                    part.Styles = new W.Styles();
                }
                HashSet<string> existing = new HashSet<string>(part.Styles.Elements<W.Style>().Where(s => s.StyleId != null).Select(s => s.StyleId.Value));
                foreach (W.Style style in from.Elements<W.Style>())
                {
                    if (style.StyleId != null && existing.Add(style.StyleId.Value))
                    {
                        part.Styles.AppendChild(Import(style));
                    }
                }
            }

            internal OpenXmlElement Import(OpenXmlElement element)
            {
                OpenXmlElement copy = element.CloneNode(true);
                List<OpenXmlElement> all = new List<OpenXmlElement> { copy };
                all.AddRange(copy.Descendants());
                foreach (OpenXmlElement item in all)
                {
                    foreach (OpenXmlAttribute attribute in item.GetAttributes().Where(a => a.NamespaceUri == RelationshipNamespace))
                    {
                        string id = MapRelationship(attribute.Value);
                        if (id != null)
                        {
                            item.SetAttribute(new OpenXmlAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceUri, id));
                        }
                    }
                    if (item is W.NumberingId && ((W.NumberingId)item).Val != null)
                    {
                        ((W.NumberingId)item).Val = MapList(((W.NumberingId)item).Val.Value);
                    }
                    else if (item is W.BookmarkStart)
                    {
                        ((W.BookmarkStart)item).Id = ShiftBookmarkId(((W.BookmarkStart)item).Id);
                    }
                    else if (item is W.BookmarkEnd)
                    {
                        ((W.BookmarkEnd)item).Id = ShiftBookmarkId(((W.BookmarkEnd)item).Id);
                    }
                    else if (item is WP.DocProperties)
                    {
                        ((WP.DocProperties)item).Id = _nextDrawingId++;
                    }
                    else if ((item is W.CommentRangeStart || item is W.CommentRangeEnd || item is W.CommentReference) && item.Parent != null)
                    {
                        item.Remove();
                    }
                }
                return copy;
            }

            private string ShiftBookmarkId(StringValue id)
            {
                int value;
                return id != null && int.TryParse(id.Value, out value) ? (value + _bookmarkOffset).ToString() : (string)id;
            }

            private string MapRelationship(string id)
            {
                string mapped = null;
                if (id == null || _relationships.TryGetValue(id, out mapped))
                {
                    return mapped;
                }
                IdPartPair part = _source.Parts.FirstOrDefault(p => p.RelationshipId == id);
                HyperlinkRelationship link = _source.HyperlinkRelationships.FirstOrDefault(r => r.Id == id);
                ExternalRelationship external = _source.ExternalRelationships.FirstOrDefault(r => r.Id == id);
                if (part != null)
                {
                    mapped = _target.GetIdOfPart(_target.AddPart(part.OpenXmlPart));
                }
                else if (link != null)
                {
                    mapped = _target.AddHyperlinkRelationship(link.Uri, link.IsExternal).Id;
                }
                else if (external != null)
                {
                    mapped = _target.AddExternalRelationship(external.RelationshipType, external.Uri).Id;
                }
                _relationships[id] = mapped;
                return mapped;
            }

            private int MapList(int id)
            {
                int mapped = 0;
                if (id == 0 || _lists.TryGetValue(id, out mapped))
                {
                    return mapped;
                }
                W.Numbering from = _source.NumberingDefinitionsPart == null ? null : _source.NumberingDefinitionsPart.Numbering;
                W.NumberingInstance instance = from == null ? null : from.Elements<W.NumberingInstance>().FirstOrDefault(n => n.NumberID != null && n.NumberID.Value == id);
                if (instance == null)
                {
                    _lists[id] = 0;
                    return 0;
                }
                NumberingDefinitionsPart part = _target.NumberingDefinitionsPart ?? _target.AddNewPart<NumberingDefinitionsPart>();
                if (part.Numbering == null)
                {
                    part.Numbering = new W.Numbering();
                }
                W.Numbering to = part.Numbering;
                W.NumberingInstance instanceCopy = (W.NumberingInstance)instance.CloneNode(true);
                instanceCopy.NumberID = to.Elements<W.NumberingInstance>().Select(n => n.NumberID != null ? n.NumberID.Value : 0).DefaultIfEmpty(0).Max() + 1;
                W.AbstractNum abstractNum = instance.AbstractNumId == null ? null : from.Elements<W.AbstractNum>()
                    .FirstOrDefault(a => a.AbstractNumberId != null && a.AbstractNumberId.Value == instance.AbstractNumId.Val.Value);
                if (abstractNum != null)
                {
                    W.AbstractNum abstractCopy = (W.AbstractNum)abstractNum.CloneNode(true);
                    abstractCopy.AbstractNumberId = to.Elements<W.AbstractNum>().Select(a => a.AbstractNumberId != null ? a.AbstractNumberId.Value : 0).DefaultIfEmpty(-1).Max() + 1;
                    instanceCopy.AbstractNumId.Val = abstractCopy.AbstractNumberId.Value;
                    if (!to.AddChild(abstractCopy, false))
                    {
                        to.AppendChild(abstractCopy);
                    }
                }
                if (!to.AddChild(instanceCopy, false))
                {
                    to.AppendChild(instanceCopy);
                }
                _lists[id] = instanceCopy.NumberID.Value;
                return instanceCopy.NumberID.Value;
            }
        }
    }
}

// Stand-in for Spire.Doc, which no package registry here serves: only the types and members
// that CSharpMSWord calls. SaveToFile writes a real .docx through DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using W14 = DocumentFormat.OpenXml.Office2010.Word;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Doc.Interface;

namespace Spire.Doc.Interface
{
    public interface IDocumentObject
    {
    }
}

namespace Spire.Doc.Fields
{
    public class TextRange : IDocumentObject
    {
        public TextRange(Document document)
        {
        }

        public string Text { get; set; }
    }
}

namespace Spire.Doc.Documents
{
    public enum SdtType
    {
        RichText,
        Text,
        CheckBox,
        DatePicker,
        DropDownList,
        ComboBox,
        Picture
    }

    // Default is the Gregorian calendar.
    public enum CalendarType
    {
        Default
    }

    public class Paragraph
    {
        public List<IDocumentObject> ChildObjects { get; } = new List<IDocumentObject>();
    }
}

namespace Spire.Doc
{
    public enum FileFormat
    {
        Docx
    }

    public class Document
    {
        private readonly List<Section> sections = new List<Section>();

        public Section AddSection()
        {
            Section section = new Section();
            sections.Add(section);
            return section;
        }

        /// <summary>
        /// The fileFormat argument is ignored, and the output is always a .docx package, whereas
        /// Spire.Doc writes the format it is given. Only the inline content controls of each
        /// paragraph are saved; Spire.Doc also saves plain text ranges and other paragraph content.
        /// </summary>
        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            using (WordprocessingDocument package = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
            {
                W.Body body = new W.Body(sections.SelectMany(s => s.Paragraphs).Select(p =>
                    new W.Paragraph(p.ChildObjects.OfType<StructureDocumentTagInline>().Select(ToSdtRun))));
                package.AddMainDocumentPart().Document = new W.Document(body);
            }
        }

        private static W.SdtRun ToSdtRun(StructureDocumentTagInline sdt)
        {
            SDTProperties properties = sdt.SDTProperties;
            W.SdtProperties sdtPr = new W.SdtProperties(new W.SdtAlias { Val = properties.Alias }, new W.Tag { Val = properties.Tag });
            switch (properties.SDTType)
            {
                case SdtType.Text: sdtPr.Append(new W.SdtContentText()); break;
                case SdtType.CheckBox: sdtPr.Append(new W14.SdtContentCheckBox()); break;
                case SdtType.Picture: sdtPr.Append(new W.SdtContentPicture()); break;
                case SdtType.RichText: break;
                default: sdtPr.Append(properties.ControlProperties.ToOpenXml()); break;
            }
            // Only TextRange children become runs here, so any other content object placed in a
            // control is dropped, unlike in Spire.Doc.
            W.SdtContentRun content = new W.SdtContentRun(sdt.SDTContent.ChildObjects.OfType<TextRange>()
                .Select(t => new W.Run(new W.Text(t.Text))));
            return new W.SdtRun(sdtPr, content);
        }
    }

    public class Section
    {
        internal List<Paragraph> Paragraphs { get; } = new List<Paragraph>();

        public Paragraph AddParagraph()
        {
            Paragraph paragraph = new Paragraph();
            Paragraphs.Add(paragraph);
            return paragraph;
        }
    }

    public class StructureDocumentTagInline : IDocumentObject
    {
        public StructureDocumentTagInline(Document document)
        {
        }

        public SDTProperties SDTProperties { get; } = new SDTProperties();

        public SdtContent SDTContent { get; } = new SdtContent();
    }

    public class SdtContent
    {
        public List<IDocumentObject> ChildObjects { get; } = new List<IDocumentObject>();
    }

    public class SDTProperties
    {
        public SdtType SDTType { get; set; }

        public string Alias { get; set; }

        public string Tag { get; set; }

        public SdtControlProperties ControlProperties { get; set; }
    }

    public abstract class SdtControlProperties
    {
        internal abstract OpenXmlElement ToOpenXml();
    }

    public class SdtListItem
    {
        public SdtListItem(string displayText, string value)
        {
            DisplayText = displayText;
            Value = value;
        }

        public string DisplayText { get; }

        public string Value { get; }

        internal W.ListItem ToOpenXml()
        {
            return new W.ListItem { DisplayText = DisplayText, Value = Value };
        }
    }

    public class SdtDropDownList : SdtControlProperties
    {
        public List<SdtListItem> ListItems { get; } = new List<SdtListItem>();

        internal override OpenXmlElement ToOpenXml()
        {
            return new W.SdtContentDropDownList(ListItems.Select(i => i.ToOpenXml()));
        }
    }

    public class SdtComboBox : SdtControlProperties
    {
        public List<SdtListItem> ListItems { get; } = new List<SdtListItem>();

        internal override OpenXmlElement ToOpenXml()
        {
            return new W.SdtContentComboBox(ListItems.Select(i => i.ToOpenXml()));
        }
    }

    public class SdtDate : SdtControlProperties
    {
        public CalendarType CalendarType { get; set; }

        public string DateFormat { get; set; }

        public DateTime FullDate { get; set; }

        internal override OpenXmlElement ToOpenXml()
        {
            return new W.SdtContentDate(new W.DateFormat { Val = DateFormat }, new W.Calendar { Val = W.CalendarValues.Gregorian })
            {
                FullDate = FullDate
            };
        }
    }
}

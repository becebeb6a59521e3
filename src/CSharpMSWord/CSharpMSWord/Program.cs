using Spire.Doc;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Doc.Interface;
using System;

namespace CSharpMSWord
{
    class Program
    {
        /// <summary>
        /// Builds one document with seven inline content controls, each in its own paragraph of a
        /// single section, then saves it as .docx to a fixed path; args is not read.
        /// </summary>
        static void Main(string[] args)
        {
            // Create an instance of the Document class
            Document document = new Document();

            // Add a new section
            Section section = document.AddSection();

            // Insert a paragraph
            Paragraph paragraph = section.AddParagraph();

            // Create a new structured document tag inline
            StructureDocumentTagInline sdtInline = new StructureDocumentTagInline(document);

            // Insert the structured document tag inline
            paragraph.ChildObjects.Add(sdtInline);

            // Set the SDTType as DropDownList
            sdtInline.SDTProperties.SDTType = SdtType.DropDownList;

            // Set the Alias
            sdtInline.SDTProperties.Alias = "drop-down list";

            // Set the Tag
            sdtInline.SDTProperties.Tag = "drop-down list";

            // Set the SdtControlProperties as SdtDropDownList
            SdtDropDownList ddl = new SdtDropDownList();

            // Add SdtListItem
            ddl.ListItems.Add(new SdtListItem("January", "1"));
            ddl.ListItems.Add(new SdtListItem("February", "2"));
            ddl.ListItems.Add(new SdtListItem("March", "3"));
            ddl.ListItems.Add(new SdtListItem("April", "4"));
            // Attached only after all four items are added, so the control carries the full list.
            sdtInline.SDTProperties.ControlProperties = ddl;

            // Create a new text range inside the SDT
            TextRange text1 = new TextRange(document);
            // The shown text is copied from item 0 ("January"), so the list must hold at least one
            // item before this line. Changing the first item changes the initial text too.
            text1.Text = ddl.ListItems[0].DisplayText;
            sdtInline.SDTContent.ChildObjects.Add(text1);

            // Insert a new paragraph
            paragraph = section.AddParagraph();
            // The variable is reused, but the earlier control stays in the previous paragraph.
            // Each new control gets its own fresh paragraph and tag.
            sdtInline = new StructureDocumentTagInline(document);
            paragraph.ChildObjects.Add(sdtInline);

            // Set the SDTType as Text
            sdtInline.SDTProperties.SDTType = SdtType.Text;

            // Set the Alias
            sdtInline.SDTProperties.Alias = "Text Only";

            // Set the Tag
            sdtInline.SDTProperties.Tag = "Text Only";

            // Create a new text range inside the SDT
            TextRange text2 = new TextRange(document);
            text2.Text = "Enter text here.";
            sdtInline.SDTContent.ChildObjects.Add(text2);

            // Insert a new paragraph
            paragraph = section.AddParagraph();
            sdtInline = new StructureDocumentTagInline(document);
            paragraph.ChildObjects.Add(sdtInline);

            // Set the SDTType as CheckBox
            sdtInline.SDTProperties.SDTType = SdtType.CheckBox;

            // Set the Alias
            sdtInline.SDTProperties.Alias = "CheckBox Control";

            // Set the Tag
            sdtInline.SDTProperties.Tag = "CheckBox Control";

            // Create a new text range inside the SDT
            TextRange text3 = new TextRange(document);
            text3.Text = "Select Check Box";
            sdtInline.SDTContent.ChildObjects.Add(text3);

            // Insert a new paragraph
            paragraph = section.AddParagraph();
            sdtInline = new StructureDocumentTagInline(document);
            paragraph.ChildObjects.Add(sdtInline);

            // Set the SDTType as RichText
            sdtInline.SDTProperties.SDTType = SdtType.RichText;

            // Set the Alias
            sdtInline.SDTProperties.Alias = "Rich text box";

            // Set the Tag
            sdtInline.SDTProperties.Tag = "Rich text box";

            // Create a new text range inside the SDT
            TextRange text4 = new TextRange(document);
            text4.Text = "Insert formatted text here.";
            sdtInline.SDTContent.ChildObjects.Add(text4);

            // Insert a new paragraph
            paragraph = section.AddParagraph();
            sdtInline = new StructureDocumentTagInline(document);
            paragraph.ChildObjects.Add(sdtInline);

            // Set the SDTType as DatePicker
            sdtInline.SDTProperties.SDTType = SdtType.DatePicker;

            // Set the Alias
            sdtInline.SDTProperties.Alias = "Date picker control";

            // Set the Tag
            sdtInline.SDTProperties.Tag = "Date picker control";

            // Set ControlProperties
            SdtDate date = new SdtDate();
            date.CalendarType = CalendarType.Default;
            // The pattern gives a zero-padded year.month.day, e.g. 2024.03.05.
            date.DateFormat = "yyyy.MM.dd";
            date.FullDate = DateTime.Now;
            sdtInline.SDTProperties.ControlProperties = date;

            // Create a new text range inside the SDT
            TextRange text5 = new TextRange(document);
            // The placeholder is written in the same yyyy.MM.dd pattern set above.
            text5.Text = "1983.08.13";
            sdtInline.SDTContent.ChildObjects.Add(text5);

            // Insert a new paragraph
            paragraph = section.AddParagraph();
            sdtInline = new StructureDocumentTagInline(document);
            paragraph.ChildObjects.Add(sdtInline);

            // Set the SDTType as ComboBox
            sdtInline.SDTProperties.SDTType = SdtType.ComboBox;

            // Set the Alias
            sdtInline.SDTProperties.Alias = "Combo box Control";

            // Set the Tag
            sdtInline.SDTProperties.Tag = "Combo box Control";

            // Set the SdtControlProperties as SdtComboBox
            SdtComboBox comboBox = new SdtComboBox();
            comboBox.ListItems.Add(new SdtListItem("US", "1"));
            comboBox.ListItems.Add(new SdtListItem("UK", "2"));
            comboBox.ListItems.Add(new SdtListItem("India", "3"));
            sdtInline.SDTProperties.ControlProperties = comboBox;

            //Create a new text range inside the SDT
            TextRange text6 = new TextRange(document);
            // As with the drop-down, the initial text is taken from item 0 ("US"), so the combo
            // box list must not be empty here.
            text6.Text = comboBox.ListItems[0].DisplayText;
            sdtInline.SDTContent.ChildObjects.Add(text6);

            // Insert a new paragraph
            paragraph = section.AddParagraph();
            // Unlike the others, this control gets no text range inside it.
            sdtInline = new StructureDocumentTagInline(document);
            paragraph.ChildObjects.Add(sdtInline);

            // Set the SDTType as Picture
            sdtInline.SDTProperties.SDTType = SdtType.Picture;

            // Set the Alias
            sdtInline.SDTProperties.Alias = "Picture Control";

            // Set the Tag
            sdtInline.SDTProperties.Tag = "Picture Control";

            // Save the document
            document.SaveToFile("E:\\Documents\\msword2016.docx", FileFormat.Docx);
        }
    }
}

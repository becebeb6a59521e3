/*
 * Runs the built CSharpMSWord program as a separate dotnet process in a fresh temporary folder,
 * then opens the one .docx it leaves there. The test checks that the file passes Office 2010
 * schema validation. It also checks that each body paragraph holds exactly one inline content
 * control, and compares a pipe-joined summary of each control, in order, with the seven expected
 * ones.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace CSharpMSWord.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SavesTheSevenContentControls()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            // The search below depends on this working directory: Single fails if the folder ends
            // up with no .docx files or with more than one.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "CSharpMSWord.dll"))
            {
                WorkingDirectory = folder
            };
            using (Process program = Process.Start(start))
            {
                program.WaitForExit();
                Assert.Equal(0, program.ExitCode);
            }

            using WordprocessingDocument document = WordprocessingDocument.Open(Directory.GetFiles(folder, "*.docx").Single(), false);
            Assert.Empty(new OpenXmlValidator(FileFormatVersions.Office2010).Validate(document));
            // Each summary is alias|tag|the local names of the property children after alias and
            // tag (the type element, empty for rich text)|display/value pairs|date format|visible
            // text. For example, the date picker gives "date" and "yyyy.MM.dd".
            string[] controls = document.MainDocumentPart.Document.Body.Elements<Paragraph>().Select(p => p.Elements<SdtRun>().Single()).Select(sdt =>
                string.Join("|",
                    sdt.SdtProperties.GetFirstChild<SdtAlias>().Val,
                    sdt.SdtProperties.GetFirstChild<Tag>().Val,
                    string.Concat(sdt.SdtProperties.ChildElements.Skip(2).Select(e => e.LocalName)),
                    string.Join(",", sdt.SdtProperties.Descendants<ListItem>().Select(i => i.DisplayText + "/" + i.Value)),
                    sdt.SdtProperties.Descendants<DateFormat>().SingleOrDefault()?.Val,
                    sdt.SdtContentRun.InnerText)).ToArray();

            Assert.Equal(new[]
            {
                "drop-down list|drop-down list|dropDownList|January/1,February/2,March/3,April/4||January",
                "Text Only|Text Only|text|||Enter text here.",
                "CheckBox Control|CheckBox Control|checkbox|||Select Check Box",
                "Rich text box|Rich text box||||Insert formatted text here.",
                "Date picker control|Date picker control|date||yyyy.MM.dd|1983.08.13",
                "Combo box Control|Combo box Control|comboBox|US/1,UK/2,India/3||US",
                "Picture Control|Picture Control|picture|||"
            }, controls);
        }
    }
}

/*
 * Drives ReportBase through a small subclass and reads the result back from a document object that
 * records header, footer, body text and label-value lines. The tests trace the section numbering
 * produced by the heading calls. They also check how the header picks its title and shortens the
 * project name according to page orientation, and when the footer carries a build number. The rest
 * covers how colours pack into unsigned integers and the column and header-row tables kept by
 * TableHeader.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using TERPT33;
using Telvovel.velraLor.Reports;
using Telvovel.velraLor.UnitsOfMeasure;
using Xunit;

namespace Telvovel.Tests.Reports
{
    public class ReportTests
    {
        /// <summary>A report as an application writes one.</summary>
        private class AirflowReport : ReportBase
        {
            /// <summary>
            /// The call order here produces the numbers asserted in ReportReadsBackAsWritten.
            /// Sections count 1, 2. A letter subsection with bIncrementNumber false reuses 1.1 as
            /// 1.1a. The unnumbered Notes section restarts subsections without advancing the
            /// section count, so Sources becomes 1.1.
            /// </summary>
            public void Write()
            {
                // The header and footer are built first, before any body text.
                CreateHeaderAndFooter();
                CreateSectionHeading("Zones");
                CreateSubSectionHeading("Ground floor");
                AddLabelValueTagLine("Supply airflow", "1200", "CFM");
                CreateSubSectionHeading("Ground floor, east", bIncrementNumber: false, sSectionLetter: "a");
                CreateSubSectionHeading("First floor");
                CreateSectionHeading("Notes", bSectionNumber: false);
                CreateSubSectionHeading("Sources");
                CreateSectionHeading("Systems");
                CreateSubSectionHeading("AHU-1");
            }
        }

        [Fact]
        public void ReportReadsBackAsWritten()
        {
            var document = new StandInDocument();
            var report = new AirflowReport { Document = document, Header = "Airflow Report", AppName = "Loads", ProjectName = "Office.hap", CompanyName = "ACME" };
            report.Write();

            // "Office.hap" appears as "Office " in the header, with the extension dropped.
            Assert.StartsWith("Airflow Report\nProject: Office ", document.HeaderText);
            Assert.Contains("Prepared by: ACME", document.HeaderText);
            // The footer joins the app name with Page and of, using non-breaking spaces around the
            // {PAGE} and {PAGES} fields.
            Assert.Equal("Loads Page \u00A0{PAGE}\u00A0of \u00A0{PAGES}", document.FooterText);
            var headings = document.Body.Split('\n').Where(l => l.Length > 0).ToList();
            // Blank lines are removed before comparing. The label-value call shows up in the body
            // as label, dots, value, space and units.
            Assert.Equal(new[] { "1. Zones", "1.1. Ground floor", "Supply airflow....1200 CFM", "1.1a. Ground floor, east", "1.2. First floor", "Notes", "1.1. Sources", "2. Systems", "2.1. AHU-1" }, headings);
            // The same call is also recorded once as separate label, value and units.
            Assert.Equal(("Supply airflow", "1200", "CFM"), document.LabelValueLines.Single());
        }

        [Fact]
        public void EmptyHeaderTakesTheTitleAndLongNamesAreCutPerOrientation()
        {
            string name = new string('x', 60);
            var document = new StandInDocument { Title = "Design Loads" };
            var report = new AirflowReport { ProjectName = name + ".HAP" };
            report.CreateHeader(document);
            // With Header unset, CreateHeader takes the document's Title.
            Assert.Equal("Design Loads", report.Header);
            // In portrait, a 60-character name is cut to its first 51 characters followed by
            // "...".
            Assert.Contains("Project: " + new string('x', 51) + "... ", document.HeaderText);

            document = new StandInDocument { Orientation = ReportOrientation.RO_LANDSCAPE };
            report.CreateHeader(document, "Loads", "Line two");
            // In landscape, the full 60 characters are kept, and the extra header lines appear in
            // the order given. The page width is 11.
            Assert.StartsWith("Loads\nLine two\nProject: " + name + " ", document.HeaderText);
            Assert.Equal(11f, document.PageWidth);
        }

        [Fact]
        public void FooterShowsTheBuildOnlyForPreRelease()
        {
            var report = new AirflowReport { AppName = "Loads", AppRevision = "123" };
            // Without PreReleaseFlag the footer is the app name alone. SetFooterString has to run
            // again after the flag changes for Footer to show the build.
            report.SetFooterString();
            Assert.Equal("Loads", report.Footer);
            report.PreReleaseFlag = true;
            report.SetFooterString();
            Assert.Equal("Loads (build 123)", report.Footer);

            var document = new StandInDocument();
            // Text passed to CreateFooter replaces the app name at the start of the footer.
            report.CreateFooter(document, "Custom");
            Assert.StartsWith("Custom Page", document.FooterText);
        }

        [Fact]
        public void ColorsRoundTripThroughTheDocumentsPacking()
        {
            var report = new AirflowReport();
            // Red is 0xFFFF0000 in ARGB but packs as 0xFF0000FF. Alpha stays in the top byte while
            // red and blue swap places.
            Assert.Equal(0xFF0000FFu, report.ToUint(Color.Red));
            foreach (var color in new[] { Color.Red, Color.Blue, Color.FromArgb(10, 20, 30, 40) })
            {
                // Round-tripping includes a colour with partial alpha 10, so alpha survives the
                // packing too.
                Assert.Equal(color.ToArgb(), report.ToColor(report.ToUint(color)).ToArgb());
            }
        }

        [Fact]
        public void TableHeaderKeepsColumnsAndHeaderRows()
        {
            using (var header = new TableHeader())
            {
                // Each AddColData call appends a row to ColData.
                header.AddColData(UnitConversionIDs.CFM_TO_LPS, "N0", TextAlignStyles.TA_RIGHT, 1.5, "Airflow");
                header.AddColData(UnitConversionIDs.SQFT_TO_SQM, "N1", TextAlignStyles.TA_LEFT, 2.0, "Area");
                Assert.Equal(2, header.ColNum);
                // The second row holds column number 2 in field 0, so columns count from 1. Field
                // 1 holds the unit ID and field 5 the title.
                Assert.Equal(2, header.ColData.Rows[1].Field<int>(0));
                Assert.Equal((int)UnitConversionIDs.SQFT_TO_SQM, header.ColData.Rows[1].Field<int>(1));
                Assert.Equal("Area", header.ColData.Rows[1].Field<string>(5));

                // Header rows are grouped by their first argument. Column lists may be given as a
                // single int, a list or a comma-separated string: 0 becomes {0}, and "0,1,2"
                // becomes {0,1,2}.
                header.AddHeaderRowData(0, "Zone", 0);
                header.AddHeaderRowData(0, "Sizes", new List<int> { 1, 2 });
                header.AddHeaderRowData(1, "All", "0,1,2");
                Assert.Equal(2, header.HeaderRowData[0].Rows.Count);
                Assert.Equal(2, header.HeaderRowData[0].Rows[1].Field<int>(0));
                Assert.Equal(new[] { 0 }, header.HeaderRowData[0].Rows[0].Field<IEnumerable<int>>(2));
                Assert.Equal(new[] { 0, 1, 2 }, header.HeaderRowData[1].Rows[0].Field<IEnumerable<int>>(2));
                // The malformed list "0,x" is accepted when added. The FormatException comes only
                // on reading, and ToList inside the lambda forces the whole list to be read within
                // the assertion.
                header.AddHeaderRowData(2, "Bad", "0,x");
                Assert.Throws<System.FormatException>(() => header.HeaderRowData[2].Rows[0].Field<IEnumerable<int>>(2).ToList());
            }
        }
    }
}

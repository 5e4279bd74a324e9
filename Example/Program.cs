/*
 * Runs the library end to end on the console. It converts a unit, works out a full psychrometric
 * state at sea level and formats feet and inches. It then saves a project container to a temporary
 * zip and opens it again. After that it writes a short report into a document object and prints
 * its header, body and footer text. Last it looks up an ASHRAE 62.1 space usage, a 90.1 wall
 * assembly and the properties of water. The steps do not depend on each other; only the two
 * project store steps share the zip path, which is deleted before and after them.
 */
using System;
using System.IO;
using System.Linq;
using Telvovel.velraLor;
using Telvovel.velraLor.ProjectDataStorage;
using Telvovel.velraLor.ReferenceData;
using Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages;
using Telvovel.velraLor.ReferenceData.ConstructionAssemblies;
using Telvovel.velraLor.Reports;
using Telvovel.velraLor.UnitsOfMeasure;

namespace Example
{
    class SummaryReport : ReportBase
    {
        /// <summary>
        /// Header and footer go first, then a section heading and one labelled line. N0 gives
        /// thousands separators and no decimals, so 1000 prints as "1,000" under an en-US culture.
        /// </summary>
        public void Write(double supplyCfm)
        {
            CreateHeaderAndFooter();
            CreateSectionHeading("Air System");
            AddLabelValueTagLine("Supply airflow", supplyCfm.ToString("N0"), "CFM");
        }
    }

    static class Program
    {

        static void Main()
        {
            double litres = Units.EnglishToMetric(1000, UnitConversionIDs.CFM_TO_LPS);
            Console.WriteLine($"1000 {CurrentUnits.Label(UnitConversionIDs.CFM_TO_LPS, UnitOfMeasureSystem.UNITS_IN_ENGLISH)} = {litres:F1} {CurrentUnits.Label(UnitConversionIDs.CFM_TO_LPS, UnitOfMeasureSystem.UNITS_IN_METRIC)}");
            // BaromPres(0) is the standard pressure at 0 ft altitude. Dry bulb 75 and relative
            // humidity 50 are the inputs. The other values start at 0 only because ref arguments
            // must be assigned before the call.
            double p = Psychrometrics.BaromPres(0), t = 75, rh = 50, dewPt = 0, enth = 0, w = 0, v = 0, pw = 0, wb = 0;
            // Fills in vapour pressure, humidity ratio, dew point, enthalpy, specific volume and
            // wet bulb from p, t and rh; t and rh are only read.
            Psychrometrics.Psy_ALL_DB_RH(p, ref t, ref rh, ref dewPt, ref enth, ref w, ref v, ref pw, ref wb);
            Console.WriteLine($"Air at {t} F, {rh}% RH: W {w:F4} lb/lb, h {enth:F1} BTU/lb, wet bulb {wb:F1} F, dew point {dewPt:F1} F, v {v:F2} ft3/lb");
            Console.WriteLine($"12.5625 ft = {FeetInches.FormatAsFeetAndInches(12.5625)}");

            string file = Path.Combine(Path.GetTempPath(), "example-project.zip");
            // File.Delete does not throw when the file is missing, so a file left by an earlier
            // run is cleared and the save starts from no file.
            File.Delete(file);
            using (var store = new ProjectDataStore())
            {
                // The identifier and version are set before CreateNew, and the same pair is set
                // again before Open below, so both stores describe the same application data.
                store.ApplicationDataSpecification.ApplicationIdentifier = "Example";
                store.ApplicationDataSpecification.ApplicationDataVersion = "1";
                store.CreateNew();
                // Anything written into WorkingFolder goes into the zip on SaveAs; the second
                // store reads the same file back from its own working folder after Open.
                File.WriteAllText(Path.Combine(store.WorkingFolder, "notes.txt"), "supply fan 1000 cfm");
                store.SaveAs(file);
            }
            using (var store = new ProjectDataStore())
            {
                store.ApplicationDataSpecification.ApplicationIdentifier = "Example";
                store.ApplicationDataSpecification.ApplicationDataVersion = "1";
                store.Open(file);
                Console.WriteLine($"Reopened {store.Filename} ({store.ApplicationDataSpecification}): {File.ReadAllText(Path.Combine(store.WorkingFolder, "notes.txt"))}");
            }
            File.Delete(file);

            var document = new TERPT33.StandInDocument();
            // The object initializer supplies the document and the title fields before Write
            // builds the header, footer and body from them.
            new SummaryReport { Document = document, Header = "Air System Sizing Summary", AppName = "Example", ProjectName = "Office.hap", CompanyName = "ACME" }.Write(1000);
            // The trailing newline is trimmed and inner newlines are shown as " | " so the
            // multi-line header prints on one console line.
            Console.WriteLine("Report header: " + document.HeaderText.TrimEnd().Replace("\n", " | "));
            Console.WriteLine("Report body: " + document.Body.Trim().Replace("\n", " | "));
            Console.WriteLine("Report footer: " + document.FooterText);

            // Looks up the usage with ID 202201 in the 2022 edition's English-unit table.
            var usage = SpaceUsageTypes.GetSpaceUsage(VersionOf62_1.ASHRAE_Std_62_1_2022, UnitOfMeasureSystem.UNITS_IN_ENGLISH, 202201);
            Console.WriteLine($"{Versions.Description(VersionOf62_1.ASHRAE_Std_62_1_2022)} '{usage.Name}': {usage.OA1.Quantity} cfm/person + {usage.OA2.Quantity} cfm/ft2");

            var constructions = new ConstructionAssemblyDataRepository();
            constructions.ReadVersionedAssemblies(VersionOf90_1.ASHRAE_Std_90_1_2019);
            // First throws InvalidOperationException if no wall assembly exists for climate zone
            // 5.
            var wall = constructions.GetAssemblies(ConstructionAssemblyTypes.Wall, climateZone: 5).First();
            Console.WriteLine($"{wall.Name}, climate zone {wall.ClimateZone}: U-{wall.OverallUValue}, layers {string.Join(", ", wall.LayerIDs)}");

            Console.WriteLine($"Water at 60 F: {WaterProperties.GetDensity(60):F4} lb/gal, {WaterProperties.GetSpecHtCpy(60):F3} BTU/(lb F)");
        }
    }
}

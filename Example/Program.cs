using System;
using System.IO;
using Telvovel.velraLor;
using Telvovel.velraLor.ProjectDataStorage;
using Telvovel.velraLor.ReferenceData;
using Telvovel.velraLor.UnitsOfMeasure;

namespace Example
{
    static class Program
    {
        static void Main()
        {
            double litres = Units.EnglishToMetric(1000, UnitConversionIDs.CFM_TO_LPS);
            Console.WriteLine($"1000 {CurrentUnits.Label(UnitConversionIDs.CFM_TO_LPS, UnitOfMeasureSystem.UNITS_IN_ENGLISH)} = {litres:F1} {CurrentUnits.Label(UnitConversionIDs.CFM_TO_LPS, UnitOfMeasureSystem.UNITS_IN_METRIC)}");
            Console.WriteLine($"12.5625 ft = {FeetInches.FormatAsFeetAndInches(12.5625)}");

            string file = Path.Combine(Path.GetTempPath(), "example-project.zip");
            File.Delete(file);
            using (var store = new ProjectDataStore())
            {
                store.ApplicationDataSpecification.ApplicationIdentifier = "Example";
                store.ApplicationDataSpecification.ApplicationDataVersion = "1";
                store.CreateNew();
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

            Console.WriteLine($"Water at 60 F: {WaterProperties.GetDensity(60):F4} lb/gal, {WaterProperties.GetSpecHtCpy(60):F3} BTU/(lb F)");
        }
    }
}

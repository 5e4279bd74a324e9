/*
 * Loads door assembly rows from a CSV file embedded in the executing assembly and returns them as
 * a list of DoorAssemblyRecord. Columns are matched by position through DoorAssemblyRecordMap, and
 * blank lines are skipped.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using CsvHelper;
using CsvHelper.Configuration;

namespace Telvovel.velraLor.ReferenceData.Doors
{
    [ComVisible(false)]
    internal static class DoorAssemblyDataReader
    {
        // CSV Read Function
        public static List<DoorAssemblyRecord> Read(string resource_file)
        {
            Assembly executing_assembly = Assembly.GetExecutingAssembly();
            List<DoorAssemblyRecord> records = new List<DoorAssemblyRecord>();

            // Invariant culture makes decimal values parse the same way on any machine locale.
            var csv_config = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
            {
                IgnoreBlankLines = true
            };

            // The resource name must match the manifest name exactly, or no stream is returned.
            using (var stream = executing_assembly.GetManifestResourceStream(resource_file))
            using (var reader = new StreamReader(stream))
            using (var csv = new CsvReader(reader, csv_config))
            {
                csv.Context.RegisterClassMap<DoorAssemblyRecordMap>();

                while (csv.Read())
                {
                    var record = csv.GetRecord<DoorAssemblyRecord>();
                    records.Add(record);
                }
            }

            return records;
        }
    };
}

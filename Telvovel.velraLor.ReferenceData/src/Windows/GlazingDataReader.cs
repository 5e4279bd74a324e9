/*
 * Reads glazing records from a CSV file embedded in this assembly, parsing with invariant culture
 * and a header row, and returns them as a fully built list.
 */
using CsvHelper;
using CsvHelper.Configuration;

using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Telvovel.velraLor.ReferenceData.Windows
{
    public static class GlazingDataReader
    {
        public static IEnumerable<GlazingRecord> Read()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resource = ResourceLocations.Windows + ".GlazingData.csv";
            var csvConfiguration = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                IgnoreBlankLines = true,
                HasHeaderRecord = true,
            };

            using (var s = assembly.GetManifestResourceStream(resource))
            using (var r = new StreamReader(s))
            using (var c = new CsvReader(r, csvConfiguration, false))
            {
                // ToList reads every row before the using blocks dispose the reader; returning the
                // lazy sequence instead would fail once a caller enumerated it.
                return c.GetRecords<GlazingRecord>().ToList();
            }
        }
    }
}

/*
 * Maps CSV columns to WindowAssemblyRecord properties by column position rather than by header
 * name.
 */
using CsvHelper.Configuration;

using System;

namespace Telvovel.velraLor.ReferenceData.Windows
{
    /// <summary>
    ///     One-to-One record/class map for CSV
    /// </summary>
    internal class WindowAssemblyRecordMap : ClassMap<WindowAssemblyRecord>
    {
        public WindowAssemblyRecordMap()
        {
            // Each Map call takes the next index, so the order of these lines sets the column
            // order: ID is column 0 and OverallVT column 6.
            var index = 0;
            Map(m => m.ID).Index(index++);
            Map(m => m.ClimateZone).Index(index++);
            Map(m => m.Name).Index(index++);
            Map(m => m.InputMethod).Index(index++);
            Map(m => m.OverallUValue).Index(index++);
            Map(m => m.OverallSHGC).Index(index++);
            Map(m => m.OverallVT).Index(index++);
        }
    }
}

/*
 * Binds CSV columns to DoorAssemblyRecord properties by position, from ID in column 0 to
 * GlassFraction in column 7.
 */
using CsvHelper.Configuration;

namespace Telvovel.velraLor.ReferenceData.Doors
{
    internal class DoorAssemblyRecordMap : ClassMap<DoorAssemblyRecord>
    {
        public DoorAssemblyRecordMap()
        {
            // Each Map call takes the next index, so reordering these lines changes which column
            // each property reads.
            int c = 0;
            Map(l => l.ID).Index(c++);
            Map(l => l.ClimateZone).Index(c++);
            Map(l => l.Name).Index(c++);
            Map(l => l.OpaqueUValue).Index(c++);
            Map(l => l.GlassUValue).Index(c++);
            Map(l => l.GlassSHGC).Index(c++);
            Map(l => l.GlassVT).Index(c++);
            Map(l => l.GlassFraction).Index(c++);
        }
    }
}

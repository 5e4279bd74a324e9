/*
 * Loads construction assembly records from a CSV file embedded in this assembly, given its full
 * manifest resource name. Each data row is read by column position with a running counter, so the
 * file's columns must follow the exact order of the assignments: 16 scalar fields, then eight
 * layer-ID columns, then five exterior-insulation fields, 29 columns in all. The reader parses
 * with the invariant culture and yields one record per row after the first.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using System.Globalization;
using CsvHelper;

namespace Telvovel.velraLor.ReferenceData.ConstructionAssemblies
{
  [ComVisible(false)]
  static class ConstructionAssemblyDataReader
  {
    public static List<ConstructionAssemblyRecord> Read(string resource_name)
    {
      Assembly assembly = Assembly.GetExecutingAssembly();

      List<ConstructionAssemblyRecord> result = new List<ConstructionAssemblyRecord>();
      // An unknown resource name makes GetManifestResourceStream return null, and the StreamReader
      // constructor then throws.
      using (Stream stream_reader = assembly.GetManifestResourceStream(resource_name))
      {
        using (StreamReader reader = new StreamReader(stream_reader))
        {
          using (CsvReader csv = new CsvReader(reader, CultureInfo.InvariantCulture, leaveOpen: false))
          {
            // skip the first row (Headers)
            csv.Read();

            // Each remaining row becomes one record, and the loop ends at end of file.
            while (csv.Read())
            {
              ConstructionAssemblyRecord rec = new ConstructionAssemblyRecord();

              // Every GetField call advances the counter, so inserting, removing or reordering a
              // line shifts every later column.
              int field_counter = 0;
              // the first item is the id of the construction assembly
              rec.ID = csv.GetField(field_counter++).ToInt();
              rec.ClimateZone = csv.GetField(field_counter++).ToInt();
              rec.Name = csv.TrimmedField(field_counter++);
              rec.AssemblyType = csv.GetField(field_counter++).ToEnum<ConstructionAssemblyTypes>();
              rec.WallType = csv.GetField(field_counter++).ToEnum<WallAssemblyTypes>();
              rec.FloorType = csv.GetField(field_counter++).ToEnum<FloorAssemblyTypes>();

              rec.Symmetrical = csv.GetField(field_counter++).ToBool();

              rec.InsideSurfaceColor = csv.GetField(field_counter++).ToInt();
              rec.InsideAbsorptivity = csv.GetField(field_counter++).ToFloat();
              rec.OutsideSurfaceColor = csv.GetField(field_counter++).ToInt();
              rec.OutsideAbsorptivity = csv.GetField(field_counter++).ToFloat();
              rec.InsideSurfaceResistance = csv.GetField(field_counter++).ToFloat();
              rec.OutsideSurfaceResistance = csv.GetField(field_counter++).ToFloat();
              rec.OverallUValue = csv.GetField(field_counter++).ToFloat();
              rec.OverallWeight = csv.GetField(field_counter++).ToFloat();
              rec.LayerOneIsOutside = csv.GetField(field_counter++).ToBool();

              // Clearing makes the list hold only this row's layers.
              rec.LayerIDs.Clear();
              // All eight layer columns (16 to 23) are always consumed, which keeps the insulation
              // fields at 24 onward. IDs of zero or less are padding and are skipped, so
              // 5,12,0,0,0,0,0,0 gives [5, 12].
              for (int i = 0; i < 8; ++i)
              {
                int layer_id = csv.GetField(field_counter++).ToInt();
                if (layer_id > 0)
                {
                  rec.LayerIDs.Add(layer_id);
                }
              }

              // tells whether this construction assembly is to be used as exterior insulation.
              rec.UsedForExteriorInsulation = csv.GetField(field_counter++).ToBool();
              rec.Configuration = csv.GetField(field_counter++).ToEnum<ExteriorInsulationConfiguration>();
              // this is the amount that the layer extends from the wall dimensions.
              rec.ExtendsVertically = csv.GetField(field_counter++).ToFloat();
              rec.ExtendsHorizontally = csv.GetField(field_counter++).ToFloat();
              rec.ExteriorInsulationLayerID = csv.GetField(field_counter++).ToInt();

              result.Add(rec);
            }
          }
        }
      }

      return result;
    }
  }
}

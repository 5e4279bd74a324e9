/*
 * Reads every layer record from the embedded ConstructionLayerData.csv resource under the
 * constructions resource prefix. A CsvHelper class map binds 11 columns by position to LayerRecord
 * properties. The reader registers that map before the row loop so that GetRecord uses it. Blank
 * lines are skipped, and all other rows are returned in file order.
 */
using System;
using System.Reflection;
using System.IO;
using System.Globalization;

using CsvHelper;
using CsvHelper.Configuration;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ConstructionAssemblies
{
  [ComVisible(false)]
  public static class LayerDataReader
  {
    public static List<LayerRecord> Read()
    {
      Assembly assembly = Assembly.GetExecutingAssembly();
      String filename = ResourceLocations.Constructions + ".ConstructionLayerData.csv";

      List<LayerRecord> all_layers = new List<LayerRecord>();
      // Because blank lines are ignored, an empty line in the resource produces no record rather
      // than a row of empty fields.
      var config = new CsvConfiguration(CultureInfo.InvariantCulture)
      {
        IgnoreBlankLines = true
      };

      using (Stream stream_reader = assembly.GetManifestResourceStream(filename))
      {
        using (StreamReader reader = new StreamReader(stream_reader))
        {
          using (CsvReader csv = new CsvReader(reader, config, leaveOpen: false))
          {
            csv.Context.RegisterClassMap<LayerRecordMap>();
            while (csv.Read())
            {
              LayerRecord rec = csv.GetRecord<LayerRecord>();
              all_layers.Add(rec);
            }
          }
        }
      }

      return all_layers;
    }
  }

  #region LayerRecordMap

  class LayerRecordMap : ClassMap<LayerRecord>
  {
    public LayerRecordMap()
    {

      // The end index of -1 binds each property to a single column. The counter assigns columns 0
      // to 10 in the order of the Map calls, so that order must match the file's column order.
      int field_counter = 0;
      // Maps the columns by index; the reader takes the first row of the file as its header.
      Map(l => l.ID).Index(field_counter++, -1);
      Map(l => l.Category).Index(field_counter++, -1);
      Map(l => l.EnglishName).Index(field_counter++, -1);
      Map(l => l.MetricName).Index(field_counter++, -1);
      Map(l => l.Order).Index(field_counter++, -1);
      // 5
      Map(l => l.Thickness).Index(field_counter++, -1);
      Map(l => l.Density).Index(field_counter++, -1);
      Map(l => l.SpecificHeat).Index(field_counter++, -1);
      Map(l => l.ThermalResistance).Index(field_counter++, -1);
      Map(l => l.Conductivity).Index(field_counter++, -1);
      Map(l => l.Weight).Index(field_counter++, -1);
      // 11
    }

  }

  #endregion //LayerRecordMap
}

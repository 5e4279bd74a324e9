/*
 * Loads reference data from CSV files embedded as manifest resources in the executing assembly:
 * space types, activity levels, building types, per-version ID mappings for ASHRAE 62.1 and 90.1
 * space usages, and building-to-space-type groupings. Each reader names its resource from
 * ResourceLocations.SpaceTypes plus a file name, skips a fixed count of header rows, then reads
 * every later row by column position through a counter that moves one field per read.
 * ReadSpaceTypes asks a SpaceTypeDataRepository to resolve ventilation usages, lighting usages and
 * activity levels by name. When a lookup yields an ID above zero, the repository's values replace
 * the row's own columns, and the counter jumps past those columns so later fields stay aligned.
 */
using Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages;
using Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages;
using Telvovel.velraLor.UnitsOfMeasure;
using CsvHelper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Telvovel.velraLor.ReferenceData.SpaceTypes
{
    public static class SpaceTypeDataReader
    {
        /// <summary>
        /// NOTE. This command reads a selected pair of data standards (2022, 2019, 2016, 2013, 2010, 2007) for ASHRAE 62.1 and 90.1.
        /// </summary>
        /// <param name="spaceTypeRep"></param>
        /// <param name="nVentStdCode"></param>
        /// <param name="nEnergyStdCode"></param>
        /// <param name="uoms">Defaults to English, the normalized system</param>
        /// <returns></returns>
        public static List<SpaceTypeRecord> ReadSpaceTypes(
                    SpaceTypeDataRepository spaceTypeRep,
                    VersionOf62_1 nVentStdCode,
                    VersionOf90_1 nEnergyStdCode,
                    UnitOfMeasureSystem uoms = UnitOfMeasureSystem.UNITS_IN_ENGLISH)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string resourceName = ResourceLocations.SpaceTypes + ".SpaceTypes.csv";

            var ls = new List<SpaceTypeRecord>();

            // CsvReader gets leaveOpen false, so disposing it also disposes the StreamReader. The
            // invariant culture keeps the delimiter and format rules the same whatever the
            // machine's locale.
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader streamReader = new StreamReader(stream))
            using (CsvReader readCSV = new CsvReader(streamReader, CultureInfo.InvariantCulture, false))
            {
                // The three header rows are consumed without any check, so data must start on the
                // fourth row; an extra or missing header row would shift every record.
                readCSV.Read(); // Read descriptions
                readCSV.Read(); // Read units
                readCSV.Read(); // Read end marker

                while (readCSV.Read())
                {
                    // count is the column cursor: each read uses its value and then advances it. A
                    // data row spans columns 0 to 42, and both branches of every lookup below must
                    // leave count at the same column.
                    int count = 0;

                    SpaceTypeRecord record = new SpaceTypeRecord
                    {
                        ID = StringConvert.ToInt(readCSV.GetField(count++)),

                        SpaceType = readCSV.TrimmedField(count++)
                    };

                    #region Ventilation

                    // Column 2 holds the ventilation usage name, resolved for the chosen 62.1
                    // version and unit system; a null result or an ID of 0 or less means the row's
                    // own columns 3 to 6 are used.
                    var newUsage = spaceTypeRep.GetVentStdDataByUsageName(readCSV.TrimmedField(count++), nVentStdCode, uoms);

                    if (newUsage != null && newUsage.ID > 0)
                    {
                        // Steps over the Req1, Req1Units, Req2 and Req2Units columns (3 to 6) that
                        // the else branch reads, so ExhaustAir comes from column 7 either way;
                        // without it ExhaustAir would read column 3.
                        count += 4; // step past 4 columns

                        // Units are stored as the integer value of the repository's unit enum, the
                        // same form as the unit codes the else branch reads from the CSV.
                        record.VentSpaceUsage = newUsage.ID;
                        record.Req1 = newUsage.OA1.Quantity;
                        record.Req1Units = (int)newUsage.OA1.UnitsOfMeasure;
                        record.Req2 = newUsage.OA2.Quantity;
                        record.Req2Units = (int)newUsage.OA2.UnitsOfMeasure;
                    }
                    else
                    {
                        // A VentSpaceUsage of 0 marks the record as carrying its own CSV
                        // requirements rather than a standard usage.
                        record.VentSpaceUsage = 0;
                        record.Req1 = StringConvert.ToFloat(readCSV.GetField(count++));
                        record.Req1Units = StringConvert.ToInt(readCSV.GetField(count++));
                        record.Req2 = StringConvert.ToFloat(readCSV.GetField(count++));
                        record.Req2Units = StringConvert.ToInt(readCSV.GetField(count++));
                    }

                    record.ExhaustAir = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.ExhaustAirUnits = StringConvert.ToInt(readCSV.GetField(count++));

                    #endregion Ventilation

                    #region Energy

                    // Get the Code specific data and then the Type specific data
                    record.EnergyReqMethod = StringConvert.ToInt(readCSV.GetField(count++));
                    // The lighting method read from column 9 is passed with the usage name in
                    // column 10 to pick the 90.1 entry for the chosen version and unit system.
                    var newEnergyUsage = spaceTypeRep.GetEnergyStdDataByUsageName(record.EnergyReqMethod, readCSV.TrimmedField(count++), nEnergyStdCode, uoms);

                    if (newEnergyUsage != null && newEnergyUsage.ID > 0)
                    {
                        // On a match the CSV's lighting method is replaced by the standard's
                        // method, so the stored method always agrees with the LPD taken from the
                        // repository.
                        record.EnergyReqMethod = (int)newEnergyUsage.LightingMethod;
                        record.EnergySpaceUsage = newEnergyUsage.ID;
                        // Steps over the Overhead and OverheadUnits columns (11 and 12), so
                        // OverheadType is read from column 13 in both branches.
                        count += 2; // step past the next columns

                        record.Overhead = newEnergyUsage.LPD.Quantity;
                        record.OverheadUnits = (int)newEnergyUsage.LPD.UnitsOfMeasure;
                    }
                    else
                    {
                        // Here the record keeps the CSV lighting method from column 9, and
                        // EnergySpaceUsage is not assigned.
                        record.Overhead = StringConvert.ToFloat(readCSV.GetField(count++));
                        record.OverheadUnits = StringConvert.ToInt(readCSV.GetField(count++));
                    }

                    record.OverheadType = StringConvert.ToInt(readCSV.GetField(count++));
                    record.OverheadSchedule = readCSV.TrimmedField(count++);

                    record.FixtureMultiplier = StringConvert.ToFloat(readCSV.GetField(count++));

                    record.DaylightingControlType = StringConvert.ToInt(readCSV.GetField(count++));
                    record.DaylightingSetpoint = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.DaylightingSetpointUnits = StringConvert.ToInt(readCSV.GetField(count++));

                    record.TaskWattage = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.TaskUnits = StringConvert.ToInt(readCSV.GetField(count++));
                    record.TaskSchedule = readCSV.TrimmedField(count++);

                    record.ElecWattage = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.ElecUnits = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ElecSchedule = readCSV.TrimmedField(count++);

                    record.Occupancy = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.OccupancyUnits = StringConvert.ToInt(readCSV.GetField(count++));
                    record.PeopleSchedule = readCSV.TrimmedField(count++);

                    // Column 28 holds the activity level name; its sensible and latent loads sit
                    // in columns 29 and 30.
                    var newLevel = spaceTypeRep.GetActivityLevelRecord(readCSV.TrimmedField(count++));

                    record.ActivityLevel = newLevel.ID; // capture even if the new activity level is 0

                    // With a matched level the table's loads win and columns 29 and 30 are
                    // skipped, so MiscSensible is read from column 31 either way.
                    if (newLevel.ID > 0)
                    {
                        count += 2;

                        record.PeopleSensible = newLevel.Sensible;
                        record.PeopleLatent = newLevel.Latent;
                    }
                    else
                    {
                        record.PeopleSensible = StringConvert.ToFloat(readCSV.GetField(count++));
                        record.PeopleLatent = StringConvert.ToFloat(readCSV.GetField(count++));
                    }

                    record.MiscSensible = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.MiscSensibleSchedule = readCSV.TrimmedField(count++);
                    record.MiscLatent = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.MiscLatentSchedule = readCSV.TrimmedField(count++);

                    // The infiltration block fills columns 35 to 41, and InfilOccurs is the last
                    // field read, at column 42.
                    record.InfilWeatherDrivenAirflow = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.InfilCoolAirflow = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.InfilCoolAirflowUnits = StringConvert.ToInt(readCSV.GetField(count++));
                    record.InfilHeatAirflow = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.InfilHeatAirflowUnits = StringConvert.ToInt(readCSV.GetField(count++));
                    record.InfilEnergySimAirflow = StringConvert.ToFloat(readCSV.GetField(count++));
                    record.InfilEnergySimAirflowUnits = StringConvert.ToInt(readCSV.GetField(count++));

                    record.InfilOccurs = StringConvert.ToInt(readCSV.GetField(count++));

                    #endregion Energy

                    // Every data row yields a record; none is filtered out, even when all three
                    // lookups fail.
                    ls.Add(record);
                }
            }
            return ls;
        }

        /// <summary>
        /// Reads activity levels from a file with one header row and four columns per row: ID,
        /// name, sensible load and latent load. The list keeps file order.
        /// </summary>
        public static List<ActivityLevelRecord> ReadActivityLevels()
        {
            string resourceName = ResourceLocations.SpaceTypes + ".ActivityLevelData.csv";
            Assembly assembly = Assembly.GetExecutingAssembly();

            var ls = new List<ActivityLevelRecord>();

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader streamReader = new StreamReader(stream))
            using (CsvReader readCSV = new CsvReader(streamReader, CultureInfo.InvariantCulture, false))
            {
                readCSV.Read(); // Read descriptions

                while (readCSV.Read())
                {
                    int count = 0;

                    var record = new ActivityLevelRecord
                    {
                        ID = StringConvert.ToInt(readCSV.GetField(count++)),
                        Name = readCSV.TrimmedField(count++),
                        Sensible = StringConvert.ToFloat(readCSV.GetField(count++)),
                        Latent = StringConvert.ToFloat(readCSV.GetField(count++))
                    };

                    ls.Add(record);
                }
            }
            return ls;
        }


        /// <summary>
        /// Reads building type IDs and names from a file with one header row.
        /// </summary>
        public static Dictionary<int, string> ReadBuildingTypes()
        {
            string resourceName = ResourceLocations.SpaceTypes + ".BuildingTypes.csv";
            Assembly assembly = Assembly.GetExecutingAssembly();

            var dict = new Dictionary<int, string>();

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader streamReader = new StreamReader(stream))
            using (CsvReader readCSV = new CsvReader(streamReader, CultureInfo.InvariantCulture, false))
            {
                readCSV.Read(); // Read descriptions

                while (readCSV.Read())
                {
                    int count = 0;
                    int id = StringConvert.ToInt(readCSV.GetField(count++));
                    var name = readCSV.TrimmedField(count++);

                    // Dictionary.Add throws on a repeated key, so each building ID may appear only
                    // once in the file.
                    dict.Add(id, name);
                }
            }
            return dict;
        }

        /// <summary>
        /// Reads the 62.1 usage mapping: two header rows, then a usage name followed by that
        /// usage's ID in each of eight editions.
        /// </summary>
        public static List<VentStdRecord> ReadSpaceUsageMapping62_1()
        {
            string resourceName = ResourceLocations.SpaceTypes + ".SpaceUsageMapping62_1.csv";
            Assembly assembly = Assembly.GetExecutingAssembly();

            var ls = new List<VentStdRecord>();

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader streamReader = new StreamReader(stream))
            using (CsvReader readCSV = new CsvReader(streamReader, CultureInfo.InvariantCulture, false))
            {
                readCSV.Read(); // Read 'descriptions' for human BV users
                readCSV.Read(); // Read version names

                while (readCSV.Read())
                {
                    int count = 0;

                    var record = new VentStdRecord();

                    record.SpaceUsageName = readCSV.TrimmedField(count++);

                    // IDs are assigned by position, so the file's columns 1 to 8 must run from the
                    // 2001 edition to the 2022 edition in this order.
                    record.ID_2001 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2004 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2007 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2010 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2013 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2016 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2019 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2022 = StringConvert.ToInt(readCSV.GetField(count++));

                    ls.Add(record);
                }
            }
            return ls;
        }

        /// <summary>
        /// Reads the 90.1 usage mapping: two header rows, then a usage name, a lighting method and
        /// seven edition IDs.
        /// </summary>
        public static List<EnergyStdRecord> ReadSpaceUsageMapping90_1()
        {
            string resourceName = ResourceLocations.SpaceTypes + ".SpaceUsageMapping90_1.csv";
            Assembly assembly = Assembly.GetExecutingAssembly();

            var ls = new List<EnergyStdRecord>();

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader streamReader = new StreamReader(stream))
            using (CsvReader readCSV = new CsvReader(streamReader, CultureInfo.InvariantCulture, false))
            {
                readCSV.Read(); // Read descriptions
                readCSV.Read(); // Read version names

                while (readCSV.Read())
                {
                    int count = 0;

                    var record = new EnergyStdRecord();

                    record.SpaceUsageName = readCSV.TrimmedField(count++);
                    record.LightingMethod = StringConvert.ToInt(readCSV.GetField(count++));

                    // This table has no 2001 column, so columns 2 to 8 map to the 2004 through
                    // 2022 editions in order.
                    record.ID_2004 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2007 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2010 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2013 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2016 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2019 = StringConvert.ToInt(readCSV.GetField(count++));
                    record.ID_2022 = StringConvert.ToInt(readCSV.GetField(count++));

                    ls.Add(record);
                }
            }
            return ls;
        }

        /// <summary>
        /// This return a mapping of Building Types to a subset of Space Type IDs
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, List<int>> ReadSpaceTypesMapping()
        {
            // Builds, from rows of building ID and space type ID, a list of space type IDs for
            // each building ID, after one header row.
            string resourceName = ResourceLocations.SpaceTypes + ".SpaceTypesMapping.csv";
            Assembly assembly = Assembly.GetExecutingAssembly();

            var dict = new Dictionary<int, List<int>>();

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader streamReader = new StreamReader(stream))
            using (CsvReader readCSV = new CsvReader(streamReader, CultureInfo.InvariantCulture, false))
            {
                readCSV.Read(); // Read descriptions

                while (readCSV.Read())
                {
                    int count = 0;

                    var buildingID = StringConvert.ToInt(readCSV.GetField(count++));
                    var spaceID = StringConvert.ToInt(readCSV.GetField(count++));

                    // Rows are grouped by building ID and repeated pairs are dropped while
                    // first-seen order is kept; for example, rows (3,10), (3,12), (3,10) give 3 ->
                    // [10, 12].
                    if (dict.ContainsKey(buildingID))
                    {
                        if (!dict[buildingID].Contains(spaceID))
                        {
                            dict[buildingID].Add(spaceID);
                        }
                    }
                    else
                    {
                        // The first row for a building creates its list, so every list in the
                        // result holds at least one ID.
                        var ls = new List<int>();
                        ls.Add(spaceID);
                        dict.Add(buildingID, ls);
                    }
                }
            }
            return dict;
        }
    }
}

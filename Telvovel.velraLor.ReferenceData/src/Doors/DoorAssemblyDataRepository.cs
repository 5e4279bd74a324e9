/*
 * DoorAssemblyDataRepository gathers door assembly records from CSV resources into one sequence:
 * one resource for each ASHRAE 90.1 edition and one generic resource, and DoorAssemblyRecord holds
 * each row. Every load appends to Assemblies instead of replacing it, so loading again without
 * ClearAll repeats records. ID lookups and the COM-facing listing query that combined sequence,
 * and the name sort runs again on each enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Doors
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("ED70F970-F38C-4D1E-8C8B-5973B44223DD")]
    public class DoorAssemblyDataRepository
    {
        /// <summary>
        /// Empty collection of DoorAssemblyRecords.
        /// </summary>
        private static readonly IEnumerable<DoorAssemblyRecord> empty = Enumerable.Empty<DoorAssemblyRecord>();

        /// <summary>
        /// Returns the collection of all DoorAssemblyRecords.
        /// </summary>
        [ComVisible(false)]
        public IEnumerable<DoorAssemblyRecord> Assemblies { get; private set; } = empty;

        /// <summary>
        /// Returns the collection of all DoorAssemblyRecords sorted by name.
        /// </summary>
        [ComVisible(false)]
        public IEnumerable<DoorAssemblyRecord> SortedAssemblies => Assemblies .OrderBy(x => x.Name.ToUpper());

        /// <summary>
        /// Removes all loaded door assemblies
        /// </summary>
        [ComVisible(true)]
        public void ClearAll()
        {
            // Assemblies is only ever reassigned, never mutated, so pointing it back at the shared
            // empty sequence drops every earlier load.
            Assemblies = empty;
        }

        /// <summary>
        /// Loads both versioned and unversioned door assemblies
        /// </summary>
        [ComVisible(true)]
        public void ReadAllAssemblies()
        {
            // Each enumeration value goes through the switch below; a value the switch doesn't
            // handle throws there, which stops the loop before the generic assemblies are read.
            foreach (VersionOf90_1 edition in Enum.GetValues(typeof(VersionOf90_1)))
            {
                ReadVersionedAssemblies(edition);
            }

            // Generic records come after all versioned ones. GetAssemblyRecord returns the first
            // match in load order, so a versioned record wins over a generic record with the same
            // ID.
            ReadGenericAssemblies();
        }

        /// <summary>
        /// Loads door assemblies applicable to a particular ASHRAE edition
        /// </summary>
        /// <param name="nAshraeEdition">ASHRAE 90.1 edition</param>
        [ComVisible(true)]
        public void ReadVersionedAssemblies(VersionOf90_1 nAshraeEdition = VersionOf90_1.ASHRAE_Std_90_1_2016)
        {
            var resource = "";
            // Maps the edition to its resource name, e.g. ASHRAE_Std_90_1_2013 gives
            // "{Doors}.DoorAssemblyData_2013.csv". An unhandled value throws, so it never reaches
            // LoadResource.
            switch (nAshraeEdition)
            {
                case VersionOf90_1.ASHRAE_Std_90_1_2004:
                    resource = $"{ResourceLocations.Doors}.DoorAssemblyData_2004.csv";
                    break;
                case VersionOf90_1.ASHRAE_Std_90_1_2007:
                    resource = $"{ResourceLocations.Doors}.DoorAssemblyData_2007.csv";
                    break;
                case VersionOf90_1.ASHRAE_Std_90_1_2010:
                    resource = $"{ResourceLocations.Doors}.DoorAssemblyData_2010.csv";
                    break;
                case VersionOf90_1.ASHRAE_Std_90_1_2013:
                    resource = $"{ResourceLocations.Doors}.DoorAssemblyData_2013.csv";
                    break;
                case VersionOf90_1.ASHRAE_Std_90_1_2016:
                    resource = $"{ResourceLocations.Doors}.DoorAssemblyData_2016.csv";
                    break;
                case VersionOf90_1.ASHRAE_Std_90_1_2019:
                    resource = $"{ResourceLocations.Doors}.DoorAssemblyData_2019.csv";
                    break;
                case VersionOf90_1.ASHRAE_Std_90_1_2022:
                    resource = $"{ResourceLocations.Doors}.DoorAssemblyData_2022.csv";
                    break;
                default:
                    throw UnexpectedValueException.Create(nAshraeEdition);
            }

            LoadResource(resource);
        }

        /// <summary>
        /// Loads unversioned door assemblies
        /// </summary>
        [ComVisible(true)]
        public void ReadGenericAssemblies()
        {
            var resource = $"{ResourceLocations.Doors}.DoorAssemblyData.csv";
            LoadResource(resource);
        }

        private void LoadResource(string resourceName)
        {
            // Concat wraps the previous sequence instead of copying it, so each load adds one more
            // layer that every later enumeration walks through.
            Assemblies = Assemblies.Concat(DoorAssemblyDataReader.Read(resourceName));
        }

        /// <summary>
        /// Method for retrieving an assembly record
        /// </summary>
        /// <param name="nID">ID of the record of interest</param>
        [ComVisible(true)]
        public DoorAssemblyRecord GetAssemblyRecord(int nID)
        {
            // Returns null when no record has this ID, including before anything is loaded.
            return Assemblies.FirstOrDefault(s => s.ID == nID);
        }

        /// <summary>
        /// Method for accessing all assembly records, optionally filtering by climate zone
        /// </summary>
        /// <param name="nClimateZone">ASHARE climate zone index</param>
        [ComVisible(true), Obsolete("For COM interop only")]
        public System.Collections.IEnumerable GetAssemblies(int nClimateZone = -1)
        {
            // Zones 0 to 8 filter the list; any other value, such as the default -1 or 9, returns
            // every record as a sorted list. For zone 5, the result keeps records with zone 5 and
            // records with zone -1. That branch returns a deferred query, so it runs again on each
            // enumeration.
            if ((nClimateZone < 0) || (nClimateZone > 8))
            {
                return SortedAssemblies.ToList();
            }

            return SortedAssemblies.Where(s => s.ClimateZone == -1 || s.ClimateZone == nClimateZone);
        }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("0C6451AE-C5DA-493E-B199-D60D8EE18335")]
    public class DoorAssemblyRecord
    {
        public int ID { get; set; }
        /// <summary>
        /// GetAssemblies treats -1 as a record that matches every requested climate zone.
        /// </summary>
        public int ClimateZone { get; set; }
        public string Name { get; set; } = "";
        public float OpaqueUValue { get; set; }
        public float GlassUValue { get; set; }
        public float GlassSHGC { get; set; }
        public float GlassVT { get; set; }
        public float GlassFraction { get; set; }
    }
}

/*
 * Holds construction assembly records loaded from embedded CSV resources, one file per 90.1
 * edition plus an edition-independent file. Each load appends to Assemblies rather than replacing
 * it, so loading a resource twice yields duplicate records and ClearAll is the only reset. Lookups
 * query whatever has been loaded so far, and the COM-visible members wrap the generic ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ConstructionAssemblies
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("FD8C39AA-DFBF-4FA2-A3E6-B52B0B7D3132")]
    public class ConstructionAssemblyDataRepository
    {
        /// <summary>
        /// Shared empty sequence, used both as the starting value and as the reset value, so
        /// Assemblies is never null.
        /// </summary>
        private static readonly IEnumerable<ConstructionAssemblyRecord> empty = Enumerable.Empty<ConstructionAssemblyRecord>();

        [ComVisible(false)]
        public IEnumerable<ConstructionAssemblyRecord> Assemblies { get; private set; } = empty;

        [ComVisible(false)]
        public IEnumerable<ConstructionAssemblyRecord> SortedAssemblies { get { return Assemblies.OrderBy(x => x.Name.ToUpper()); } }

        public ConstructionAssemblyDataRepository() {}

        [ComVisible(true)]
        public void ClearAll()
        {
            Assemblies = empty;
        }

        [ComVisible(true)]
        public void ReadAllAssemblies()
        {
            // Enum.GetValues returns the editions sorted by underlying value, so records are
            // appended in that order; an edition with no case below throws and stops the loop,
            // leaving earlier editions loaded.
            foreach (var v in (VersionOf90_1[])System.Enum.GetValues(typeof(VersionOf90_1)))
            {
                ReadVersionedAssemblies(v);
            }
            ReadGenericAssemblies();
        }
        [ComVisible(true)]
        public void ReadVersionedAssemblies(VersionOf90_1 nAshraeEdition = VersionOf90_1.ASHRAE_Std_90_1_2016)
        {
            string resourceName = "";
            switch (nAshraeEdition)
            {
                case VersionOf90_1.ASHRAE_Std_90_1_2004: resourceName = ResourceLocations.Constructions + ".ConstructionAssemblyData_2004.csv"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2007: resourceName = ResourceLocations.Constructions + ".ConstructionAssemblyData_2007.csv"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2010: resourceName = ResourceLocations.Constructions + ".ConstructionAssemblyData_2010.csv"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2013: resourceName = ResourceLocations.Constructions + ".ConstructionAssemblyData_2013.csv"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2016: resourceName = ResourceLocations.Constructions + ".ConstructionAssemblyData_2016.csv"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2019: resourceName = ResourceLocations.Constructions + ".ConstructionAssemblyData_2019.csv"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2022: resourceName = ResourceLocations.Constructions + ".ConstructionAssemblyData_2022.csv"; break;
                // Values with no resource file, such as an integer cast to the enum, throw before
                // anything is appended.
                default: throw UnexpectedValueException.Create(nAshraeEdition);
            }
            LoadResource(resourceName);
        }
        [ComVisible(true)]
        public void ReadGenericAssemblies()
        {
            string resourceName = ResourceLocations.Constructions + ".ConstructionAssemblyData.csv";
            LoadResource(resourceName);
        }
        private void LoadResource(string resourceName)
        {
            // Concat is deferred, so Assemblies becomes a chain of the earlier sequence and the
            // new one, kept in load order.
            Assemblies = Assemblies.Concat(ConstructionAssemblyDataReader.Read(resourceName));
        }

        public ConstructionAssemblyRecord GetAssemblyRecord(int nID)
        {
            // Returns null when no loaded record has the ID; when IDs repeat across resources, the
            // earliest-loaded record wins.
            return Assemblies.FirstOrDefault(s => s.ID == nID);
        }

        [ComVisible(false)]
        public IEnumerable<ConstructionAssemblyRecord> GetAssemblies(ConstructionAssemblyTypes assemblyType = ConstructionAssemblyTypes.Wall, WallAssemblyTypes wallType = WallAssemblyTypes.Any, 
                                                                                     FloorAssemblyTypes floorType = FloorAssemblyTypes.Any, int climateZone = -1)
        {
            // The query captures the Assemblies sequence current at this call, so records loaded
            // later do not appear in a result already returned.
            var all = Assemblies.Where(s => s.AssemblyType == assemblyType); 
            // Subtype filters apply only to their own type: wallType is ignored unless
            // assemblyType is Wall, floorType unless it is Floor, and Roof or Ceiling get no
            // subtype filter; the default case throws at call time, not on enumeration.
            switch (assemblyType)
            {
                case ConstructionAssemblyTypes.Wall:    if (!(wallType == WallAssemblyTypes.Any))
                                                        { 
                                                            all = all.Where(s => s.WallType == wallType); 
                                                        }
                                                        break;
                case ConstructionAssemblyTypes.Floor:   if (!(floorType == FloorAssemblyTypes.Any))
                                                        { 
                                                            all = all.Where(s => s.FloorType == floorType); 
                                                        }
                                                        break;
                case ConstructionAssemblyTypes.Roof: case ConstructionAssemblyTypes.Ceiling:
                                                        break;
                default: throw UnexpectedValueException.Create(assemblyType);
            }
            // Zones outside 0 to 8, including the default -1, skip the zone filter; otherwise
            // records tagged -1 match any zone, so climateZone 4 keeps records with zone 4 or -1.
            if (climateZone >= 0 && climateZone <= 8)
            {
                all = all.Where(s => s.ClimateZone == -1 || s.ClimateZone == climateZone);
            }
            return all;
        }
        /// <summary>
        /// Returns the same query as GetAssemblies, typed as non-generic IEnumerable because
        /// generic interfaces cannot be exposed through COM.
        /// </summary>
        [ComVisible(true)]
        [System.Obsolete("For COM interop only")]
        public System.Collections.IEnumerable GetAssembliesCOM(ConstructionAssemblyTypes assemblyType = ConstructionAssemblyTypes.Wall, WallAssemblyTypes wallType = WallAssemblyTypes.Any, 
                                                               FloorAssemblyTypes floorType = FloorAssemblyTypes.Any, int climateZone = -1){return GetAssemblies(assemblyType, wallType, floorType, climateZone);}
    }
}

/*
 * Loads ASHRAE 90.1 lighting power density space usages from a JSON resource, optionally filtered
 * to one lighting method, and returns them keyed by ID. EnergySpaceUsageTypes follows the same
 * read, convert and sort steps as the 62.1 loader, storing each row in a private record with an
 * LPD unit object. EnergyStdVersions provides display text for versions and lighting methods and
 * the full list of each enum. GetSpaceUsage always uses the unfiltered table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class EnergySpaceUsageTypes
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        private class EnergySpaceUsageType : IEnergySpaceUsageType
        {
            public VersionOf90_1 StandardVersion { get; }

            public LightingMethod LightingMethod { get; }

            public int ID { get; private set; }

            public string Name { get; private set; }

            public velraLor.UnitsOfMeasure.Power_WSQFT LPD { get; private set; }

            public EnergySpaceUsageType(VersionOf90_1 ver, LightingMethod method, int ID, string name, float lpd)
            {
                StandardVersion = ver;
                LightingMethod = method;
                this.ID = ID;
                Name = name;
                LPD = new velraLor.UnitsOfMeasure.Power_WSQFT(lpd);
            }
        }

        /// <summary>
        /// Calls GetSpaceUsages with the default NONE method, so the lookup covers every row
        /// whatever its lighting method. It returns null when the ID is absent.
        /// </summary>
        public static IEnergySpaceUsageType GetSpaceUsage(VersionOf90_1 version, velraLor.UnitsOfMeasure.UnitOfMeasureSystem uoms, int id)
        {
            var dict = GetSpaceUsages(version, uoms);
            if (dict.ContainsKey(id))
                return dict[id];
            return null;
        }

        public static IReadOnlyDictionary<int, IEnergySpaceUsageType> GetSpaceUsages(VersionOf90_1 version, velraLor.UnitsOfMeasure.UnitOfMeasureSystem uoms, LightingMethod method = LightingMethod.NONE)
        {
            string path = EnergyStdResourceManager.GetJsonFilename(version, uoms, true);
            var reader = new EnergySpaceUsageReader();
            var usages = new Dictionary<int, IEnergySpaceUsageType>();
            foreach (var usage in reader.ReadJsonResource(path))
            {
                // NONE turns the filter off. Given SPACE_BY_SPACE_METHOD, only rows whose Method
                // equals it are kept, and the others are skipped before any conversion.
                if(method == LightingMethod.NONE || usage.Method == method)
                {
                    // Metric LPD values are converted with MetricToEnglishF before they are
                    // wrapped. Otherwise the value is stored as read.
                    if (uoms == velraLor.UnitsOfMeasure.UnitOfMeasureSystem.UNITS_IN_METRIC)
                    {
                        // A repeated ID overwrites the earlier row because the value is assigned
                        // by key.
                        usages[usage.ID] = new EnergySpaceUsageType(version, usage.Method, usage.ID, usage.Name, velraLor.UnitsOfMeasure.Units.MetricToEnglishF(usage.LPD, velraLor.UnitsOfMeasure.UnitConversionIDs.WSQFT_TO_WSQM));
                    }
                    else
                    {
                        usages[usage.ID] = new EnergySpaceUsageType(version, usage.Method, usage.ID, usage.Name, usage.LPD);
                    }
                }
            }
            // Entries are re-added in Name order. Dictionary enumeration normally keeps that
            // insertion order when nothing is removed, but the type does not guarantee it.
            return usages.OrderBy(x => x.Value.Name).ToDictionary(x => x.Key, x => (IEnergySpaceUsageType)x.Value);
        }
    }


    /// <summary>
    /// Meta data classes
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class EnergyStdVersions
    {
        /// <summary>
        /// With useShortDesc the "ASHRAE Standard " prefix is dropped; for example 2013 gives
        /// "90.1-2013" instead of "ASHRAE Standard 90.1-2013".
        /// </summary>
        public static string Description(VersionOf90_1 v, bool useShortDesc = false)
        {

            switch (v)
            {
                case VersionOf90_1.ASHRAE_Std_90_1_2004: return useShortDesc ? "90.1-2004" : "ASHRAE Standard 90.1-2004";
                case VersionOf90_1.ASHRAE_Std_90_1_2007: return useShortDesc ? "90.1-2007" : "ASHRAE Standard 90.1-2007";
                case VersionOf90_1.ASHRAE_Std_90_1_2010: return useShortDesc ? "90.1-2010" : "ASHRAE Standard 90.1-2010";
                case VersionOf90_1.ASHRAE_Std_90_1_2013: return useShortDesc ? "90.1-2013" : "ASHRAE Standard 90.1-2013";
                case VersionOf90_1.ASHRAE_Std_90_1_2016: return useShortDesc ? "90.1-2016" : "ASHRAE Standard 90.1-2016";
                case VersionOf90_1.ASHRAE_Std_90_1_2019: return useShortDesc ? "90.1-2019" : "ASHRAE Standard 90.1-2019";
                case VersionOf90_1.ASHRAE_Std_90_1_2022: return useShortDesc ? "90.1-2022" : "ASHRAE Standard 90.1-2022";
                default:
                    // Values with no case, such as an integer cast to the enum, throw.
                    throw UnexpectedValueException.Create(v);
            }
        }

        /// <summary>
        /// Only the building area and space by space methods have text. NONE, which GetSpaceUsages
        /// uses to mean no filter, reaches the default and throws.
        /// </summary>
        public static string Description(LightingMethod m)
        {
            switch (m)
            {
                case LightingMethod.BUILDING_AREA_METHOD:
                    return "Building Area";

                case LightingMethod.SPACE_BY_SPACE_METHOD:
                    return "Space by Space";

                default:
                    throw UnexpectedValueException.Create(m);
            }
        }

        /// <summary>
        /// Built once at type initialisation and sorted by underlying value, as Enum.GetValues
        /// returns them.
        /// </summary>
        public static IEnumerable<VersionOf90_1> AllVersions { get; } = (VersionOf90_1[])Enum.GetValues(typeof(VersionOf90_1));
        /// <summary>
        /// Holds every member, including NONE, which Description(LightingMethod) has no text for.
        /// </summary>
        public static IEnumerable<LightingMethod> AllLightingMethods { get; } = (LightingMethod[])Enum.GetValues(typeof(LightingMethod));

    }
}

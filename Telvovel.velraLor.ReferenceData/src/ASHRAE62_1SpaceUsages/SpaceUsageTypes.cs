/*
 * Loads the ASHRAE 62.1 space usage table for one version and unit system from a JSON resource and
 * returns it keyed by ID. GetSpaceUsages resolves the resource name, reads each row and wraps it
 * in a private record that holds the two outdoor-air rates as unit objects. Metric rows pass
 * through MetricToEnglishF first. GetSpaceUsage builds the whole table again on each call and then
 * picks one entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages
{
    [ComVisible(false)]
    public static class SpaceUsageTypes
    {
        [ComVisible(false)]
        private class SpaceUsageType : ISpaceUsageType
        {
            /// <summary>
            /// Gets the <see cref="VersionOf62_1"/> version value type that this data reflects.
            /// </summary>
            public VersionOf62_1 StandardVersion { get; }

            public int ID { get; private set; }

            public string Name { get; private set; }

            public velraLor.UnitsOfMeasure.Airflow_CFMPerson OA1 { get; private set; }

            public velraLor.UnitsOfMeasure.Airflow_CFMSQFT OA2 { get; private set; }

            internal SpaceUsageType(VersionOf62_1 ver, int ID, string name, float oa1, float oa2)
            {
                StandardVersion = ver;
                this.ID = ID;
                Name = name;
                OA1 = new velraLor.UnitsOfMeasure.Airflow_CFMPerson(oa1);
                OA2 = new velraLor.UnitsOfMeasure.Airflow_CFMSQFT(oa2);
            }
        }

        public static IReadOnlyDictionary<int, ISpaceUsageType> GetSpaceUsages(VersionOf62_1 version, velraLor.UnitsOfMeasure.UnitOfMeasureSystem uoms)
        {
            string path = ResourceManager.GetJsonFilename(version, uoms);
            var reader = new SpaceUsageReader();
            var usages = new Dictionary<int, ISpaceUsageType>();
            foreach (var usage in reader.ReadJsonResource(path))
            {
                // For metric data each rate is converted with its own conversion ID before
                // storage; other unit systems store the values as read.
                if(uoms == velraLor.UnitsOfMeasure.UnitOfMeasureSystem.UNITS_IN_METRIC)
                {
                    // Assigning by key means a later row with a repeated ID replaces the earlier
                    // one.
                    usages[usage.ID] = new SpaceUsageType(version, usage.ID, usage.Name
                        , velraLor.UnitsOfMeasure.Units.MetricToEnglishF(usage.OA1CFMPerson, velraLor.UnitsOfMeasure.UnitConversionIDs.CFM_PERSON)
                        , velraLor.UnitsOfMeasure.Units.MetricToEnglishF(usage.OA2CFMsqft, velraLor.UnitsOfMeasure.UnitConversionIDs.CFMSQFT_TO_LSSQM));

                }
                else
                {
                    usages[usage.ID] = new SpaceUsageType(version, usage.ID, usage.Name, usage.OA1CFMPerson, usage.OA2CFMsqft);
                }
            }
            // Rebuilds the dictionary with entries added in Name order, so enumeration usually
            // follows that order because nothing is removed, though Dictionary does not promise
            // any order.
            return usages.OrderBy(x => x.Value.Name).ToDictionary(x => x.Key, x => (ISpaceUsageType)x.Value);
        }

        public static ISpaceUsageType GetSpaceUsage(VersionOf62_1 version, velraLor.UnitsOfMeasure.UnitOfMeasureSystem uoms, int id)
        {
            var dict = GetSpaceUsages(version, uoms);
            // Returns null rather than throwing when the ID is not in the table for that version
            // and unit system.
            if(dict.ContainsKey(id))
                return dict[id];
            return null;
        }
    }
}

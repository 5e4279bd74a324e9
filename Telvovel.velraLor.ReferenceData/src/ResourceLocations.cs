/*
 * Holds the manifest resource name prefixes for each reference data category, each built from the
 * assembly's root namespace plus a category segment ending in Resources.
 */
namespace Telvovel.velraLor.ReferenceData
{
    internal static class ResourceLocations
    {
        /// <summary>
        /// Shared root of every location below, so changing the assembly's resource namespace only
        /// needs this one value updated.
        /// </summary>
        private static readonly string start = "Telvovel.velraLor.ReferenceData";

        public static readonly string ASHRAE62_1 = start + ".ASHRAE62_1SpaceUsages.Resources";
        public static readonly string ASHRAE90_1 = start + ".ASHRAE90_1SpaceUsages.Resources";
        public static readonly string Constructions = start + ".ConstructionAssemblies.Resources";
        public static readonly string Doors = start + ".Doors.Resources";
        public static readonly string Schedules = start + ".Schedules.Resources";
        public static readonly string SpaceTypes = start + ".SpaceTypes.Resources";
        public static readonly string Windows = start + ".Windows.Resources";
    }
}

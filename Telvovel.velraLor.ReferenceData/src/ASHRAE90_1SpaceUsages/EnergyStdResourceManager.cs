/*
 * Builds the file name of an ASHRAE 90.1 edition's embedded space usage table for a unit system.
 * The name is bare, or prefixed with its resource location when asked.
 */
using Telvovel.velraLor.UnitsOfMeasure;

namespace Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages
{
    internal static class EnergyStdResourceManager
    {
        /// <summary>
        /// The file name of an edition's space usage table in a unit system, e.g.
        /// SpaceUsages_90_1_2019_English.json; with withResourceLocation, the whole manifest name
        /// under ResourceLocations.ASHRAE90_1.
        /// </summary>
        public static string GetJsonFilename(VersionOf90_1 version, UnitOfMeasureSystem uoms, bool withResourceLocation)
        {
            string edition;
            // Only the year is taken from the edition, because the "90_1" part is fixed in the
            // format below. An edition not listed here throws UnexpectedValueException.
            switch (version)
            {
                case VersionOf90_1.ASHRAE_Std_90_1_2004: edition = "2004"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2007: edition = "2007"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2010: edition = "2010"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2013: edition = "2013"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2016: edition = "2016"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2019: edition = "2019"; break;
                case VersionOf90_1.ASHRAE_Std_90_1_2022: edition = "2022"; break;
                default: throw UnexpectedValueException.Create(version);
            }
            // Every system other than metric selects the English table.
            string units = uoms == UnitOfMeasureSystem.UNITS_IN_METRIC ? "Metric" : "English";
            string filename = $"SpaceUsages_90_1_{edition}_{units}.json";
            // For example, 2019 in metric gives "SpaceUsages_90_1_2019_Metric.json". With
            // withResourceLocation it gives the ASHRAE90_1 location, a dot, then that name.
            return withResourceLocation ? $"{ResourceLocations.ASHRAE90_1}.{filename}" : filename;
        }
    }
}

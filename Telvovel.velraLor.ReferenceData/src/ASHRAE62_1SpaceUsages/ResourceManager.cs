/*
 * Maps an ASHRAE 62.1 edition and a unit system to the manifest name of that edition's embedded
 * space usage table.
 */
using Telvovel.velraLor.UnitsOfMeasure;

namespace Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages
{
    internal static class ResourceManager
    {
        /// <summary>
        /// The manifest name of an edition's space usage table in a unit system, e.g.
        /// ...ASHRAE62_1SpaceUsages.Resources.SpaceUsages_62_1_2019_Metric.json.
        /// </summary>
        public static string GetJsonFilename(VersionOf62_1 version, UnitOfMeasureSystem uoms)
        {
            string edition;
            // The 2001 edition maps to "62_2001" without the "_1". Any value not listed, such as
            // an int cast to the enum, throws UnexpectedValueException.
            switch (version)
            {
                case VersionOf62_1.ASHRAE_Std_62_2001: edition = "62_2001"; break;
                case VersionOf62_1.ASHRAE_Std_62_1_2004: edition = "62_1_2004"; break;
                case VersionOf62_1.ASHRAE_Std_62_1_2007: edition = "62_1_2007"; break;
                case VersionOf62_1.ASHRAE_Std_62_1_2010: edition = "62_1_2010"; break;
                case VersionOf62_1.ASHRAE_Std_62_1_2013: edition = "62_1_2013"; break;
                case VersionOf62_1.ASHRAE_Std_62_1_2016: edition = "62_1_2016"; break;
                case VersionOf62_1.ASHRAE_Std_62_1_2019: edition = "62_1_2019"; break;
                case VersionOf62_1.ASHRAE_Std_62_1_2022: edition = "62_1_2022"; break;
                default: throw UnexpectedValueException.Create(version);
            }
            // Every system other than metric selects the English table.
            string units = uoms == UnitOfMeasureSystem.UNITS_IN_METRIC ? "Metric" : "English";
            // For example, the 2022 edition in English units gives the ASHRAE62_1 location
            // followed by ".SpaceUsages_62_1_2022_English.json".
            return $"{ResourceLocations.ASHRAE62_1}.SpaceUsages_{edition}_{units}.json";
        }
    }
}

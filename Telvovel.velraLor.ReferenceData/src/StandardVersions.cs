/*
 * Enums naming ASHRAE 62.1 and 90.1 editions, oldest first, with implicit values from 0; the
 * mapping-table readers read one ID column per edition in this same order.
 */
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData
{
    /// <summary>
    /// Editions of ASHRAE Standard 62.1 (62-2001 before the standard was split).
    /// </summary>
    [Guid("5E0B7C52-6D0B-4C35-9A4B-1F7C2B9E6A01"), ComVisible(true)]
    public enum VersionOf62_1
    {
        ASHRAE_Std_62_2001,
        ASHRAE_Std_62_1_2004,
        ASHRAE_Std_62_1_2007,
        ASHRAE_Std_62_1_2010,
        ASHRAE_Std_62_1_2013,
        ASHRAE_Std_62_1_2016,
        ASHRAE_Std_62_1_2019,
        ASHRAE_Std_62_1_2022,
    }

    /// <summary>
    /// Editions of ASHRAE Standard 90.1.
    /// </summary>
    [Guid("9C3A1D7E-2F48-4B6A-8E51-0D6F3A7B2C02"), ComVisible(true)]
    public enum VersionOf90_1
    {
        /// <summary>
        /// 90.1 starts at 2004, so the 2004 edition is 0 here but 1 in VersionOf62_1.
        /// </summary>
        ASHRAE_Std_90_1_2004,
        ASHRAE_Std_90_1_2007,
        ASHRAE_Std_90_1_2010,
        ASHRAE_Std_90_1_2013,
        ASHRAE_Std_90_1_2016,
        ASHRAE_Std_90_1_2019,
        ASHRAE_Std_90_1_2022,
    }
}

/*
 * Maps each 62.1 version to its full display title and lists every version value from the enum.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages
{
    [ComVisible(false)]
    public static class Versions
    {
        public static string Description(VersionOf62_1 v)
        {
            switch (v)
            {
                case VersionOf62_1.ASHRAE_Std_62_2001: return "ASHRAE Standard 62-2001";
                case VersionOf62_1.ASHRAE_Std_62_1_2004: return "ASHRAE Standard 62.1-2004";
                case VersionOf62_1.ASHRAE_Std_62_1_2007: return "ASHRAE Standard 62.1-2007";
                case VersionOf62_1.ASHRAE_Std_62_1_2010: return "ASHRAE Standard 62.1-2010";
                case VersionOf62_1.ASHRAE_Std_62_1_2013: return "ASHRAE Standard 62.1-2013";
                case VersionOf62_1.ASHRAE_Std_62_1_2016: return "ASHRAE Standard 62.1-2016";
                case VersionOf62_1.ASHRAE_Std_62_1_2019: return "ASHRAE Standard 62.1-2019";
                case VersionOf62_1.ASHRAE_Std_62_1_2022: return "ASHRAE Standard 62.1-2022";
                // Any value without a case, such as an integer cast to the enum, throws instead of
                // returning text.
                default:
                    throw UnexpectedValueException.Create(v);
            }
        }

        /// <summary>
        /// Built once when the type is initialised; Enum.GetValues returns the members sorted by
        /// their underlying values.
        /// </summary>
        public static IEnumerable<VersionOf62_1> AllVersions { get; } = (VersionOf62_1[])Enum.GetValues(typeof(VersionOf62_1));
    }
}

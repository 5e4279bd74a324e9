/*
 * Extension methods that parse strings into numbers, enums and booleans without throwing. Each
 * returns the type's zero or default value when parsing fails, including on null input, so a
 * failed parse cannot be told apart from a genuine zero or false.
 */
using System;
using System.Globalization;

namespace Telvovel.velraLor.ReferenceData
{
    internal static class StringConvert
    {
        public static double ToDouble(this string sValue)
        {
            // Invariant culture with NumberStyles.Any accepts thousands separators, currency
            // symbols and exponents regardless of machine locale, e.g. "1,234.5" gives 1234.5.
            if(!Double.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out double result))
                return 0;

            return result;
        }

        public static float ToFloat(this string sValue)
        {
            if (!Single.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
                return 0;

            return result;
        }

        public static int ToInt(this string sValue)
        {
            // Unlike the floating-point versions, this uses the current culture and integer style
            // only, so "3.0" or "1,234" return 0.
            if (!Int32.TryParse(sValue, out var result))
                return 0;

            return result;
        }

        public static E ToEnum<E>(this string sValue) where E : struct, Enum
        {
            // Name matching is case-sensitive, and numeric strings also parse, even to values not
            // defined in E.
            if (!Enum.TryParse(sValue, out E result))
                return default(E);

            return result;
        }

        public static Boolean ToBool(this string sValue)
        {
            if (!Boolean.TryParse(sValue, out var result))
                return false;

            return result;
        }
    }
}

/*
 * Converts between text lengths in feet and inches and a double measured in feet. TryParse
 * rewrites unit words and marks, splits the text into at most three pieces, and uses the compiled
 * patterns to decide which pieces are feet, whole inches and a fraction of an inch. It then sums
 * those pieces through ParsePart. FormatAsFeetAndInches goes the other way, rounding to the
 * nearest 1/32 inch and carrying into inches and feet. The static constructor sets the mark
 * strings before InitRegex builds the patterns that TryParse relies on.
 */
using MathNet.Numerics;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;

namespace Telvovel.velraLor
{
    [SuppressMessage("Major Code Smell", "S2386:Public arrays should not be used", Justification = "Table of static values")]
    public static class FeetInches
    {
        static Regex regexWf;
        static Regex regexWi;
        static Regex regexFi;

        static readonly string SQ;
        static readonly string SQS;

        static readonly string DQ;
        static readonly string DQS;

        static FeetInches()
        {
            SQ = "'";
            SQS = $"{SQ} ";

            DQ = "\"";
            DQS = $"{DQ} ";

            InitRegex();
        }

        static void InitRegex()
        {
            var whitespace = @"\s*";
            var initialSpace = "^" + whitespace;
            var finalSpace = whitespace + "$";
            var feet = @"([0-9]+)";
            var inches = @"([0-9]+)";
            var fraction = @"([0-9]+/[0-9]+)";
            var optFeet = $"{whitespace}'?";
            var optInch = $"{whitespace}\"?";

            // Each pattern accepts one whole piece with optional spaces: Wf a whole number with an
            // optional foot mark, Wi a whole number with an optional inch mark, Fi an n/d fraction
            // with an optional inch mark; group 1 captures the digits.
            var expWf = initialSpace + feet + optFeet + finalSpace;
            var expWi = initialSpace + inches + optInch + finalSpace;
            var expFi = initialSpace + fraction + optInch + finalSpace;

            regexWf = new Regex(expWf, RegexOptions.Compiled);
            regexWi = new Regex(expWi, RegexOptions.Compiled);
            regexFi = new Regex(expFi, RegexOptions.Compiled);
        }

        public static bool TryParse(string text, out double result)
        {
            result = 0;

            // Every unit word or mark becomes a mark plus a space so pieces split apart; longer
            // words go before their prefixes, so "5ft" becomes "5' " rather than leaving a stray
            // "t".
            text = text.Replace(SQ, SQS).Replace("foot", SQS).Replace("feet", SQS).Replace("ft.", SQS).Replace("ft", SQS).Replace("f", SQS);
            text = text.Replace(DQ, DQS).Replace("inches", DQS).Replace("inch", DQS).Replace("in.", DQS).Replace("in", DQS).Replace("i", DQS);
            // A mark written apart from its number, as in "5 ft", is joined to it, so that it does
            // not become a piece of its own.
            text = Regex.Replace(text, $@"\s+([{SQ}{DQ}])", "$1");

            int sign = 1;
            // Only a minus as the first non-blank character sets the sign, and it scales the
            // summed total, so "-5' 6\"" gives -5.5.
            if (text.Trim().FirstOrDefault() == '-')
            {
                sign = -1; // Scale for everything
            }

            // Hyphens also separate pieces: "5'-6\"" splits into "5'" and "6\"" and parses to 5.5.
            text = text.Replace('-', ' ');

            var parts = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            int partCount = parts.Count();
            // Empty text gives no pieces and fails, as does text with more than three pieces.
            if (partCount > 3 || partCount < 1)
            {
                return false;
            }

            string p1 = parts[0];

            string p2 = "";
            if (partCount > 1)
            {
                p2 = parts[1];
            }

            string p3 = "";
            if (partCount > 2)
            {
                p3 = parts[2];
            }

            string feet = "";
            string inches = "";
            string fraction = "";

            bool success = false;

            // Two pieces ending in a fraction mean whole inches plus a fraction, so "6 1/2" is 6.5
            // inches; a bare number also matches the feet pattern, which is why this test must
            // come first.
            if (!string.IsNullOrWhiteSpace(p2) && TryMatch(p1, regexWi, out inches) && TryMatch(p2, regexFi, out fraction))
            {
                success = string.IsNullOrWhiteSpace(p3);
            }
            else if (TryMatch(p1, regexWf, out feet))
            {
                // A bare or foot-marked number leads, followed by optional inches and an optional
                // fraction, so "5" alone is 5 feet and "5 6" is 5 feet 6 inches.
                if (TryMatch(p2, regexWi, out inches))
                {
                    // 1 2
                    // 1
                    success = TryMatch(p3, regexFi, out fraction);
                }
                else
                {
                    // 5 1/2
                    success = TryMatch(p2, regexFi, out fraction) && string.IsNullOrWhiteSpace(p3);
                }
            }
            else if (TryMatch(p1, regexWi, out inches))
            {
                // An inch-marked number such as 6" reaches here and must stand alone.
                success = string.IsNullOrWhiteSpace(p2);
            }
            else
            {
                // Just check to make sure it's a valid fraction:
                // 1/2 3/2
                // 1/2 
                success = TryMatch(p1, regexFi, out fraction);
            }

            if (!success)
            {
                return false;
            }

            // Feet count fully, and inches and fraction as twelfths of a foot: "5' 6 1/2\"" gives
            // 5 + 0.5 + 0.0417 = 5.5417.
            if (ParsePart(feet, 1, out double cF) && ParsePart(inches, 1d / 12d, out double cI) && ParsePart(fraction, 1d / 12d, out double cFr))
            {
                // A fraction larger than one inch, such as 3/2, is rejected.
                if (cFr > 1d / 12d) return false;
                result += cF;
                result += cI;
                result += cFr;

                result *= sign;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts one captured piece to feet by multiplying by factor; a piece with a slash is
        /// read as a fraction, any other piece as a non-negative number, and anything else fails.
        /// </summary>
        static bool ParsePart(string part, double factor, out double result)
        {
            result = 0;
            if (string.IsNullOrWhiteSpace(part))
            {
                // Success with zero lets absent feet, inches or fraction pass the && chain in
                // TryParse.
                return true; // Important
            }

            if (part.Contains('/') && ParseFraction(part, out double fractionValue))
            {
                result = fractionValue * factor;
                return true;
            }

            if (double.TryParse(part, out double number) && number >= 0)
            {
                result = number * factor;
                return true;
            }

            return false;
        }

        static bool ParseFraction(string part, out double result)
        {
            result = 0;
            string[] parts = part.Split('/');

            double dNum, dDen;
            // Exactly one slash, both sides present and a nonzero denominator are required: "1/2"
            // gives 0.5, while "1/0" and "1/2/3" fail.
            if (parts.Count() == 2 && !string.IsNullOrWhiteSpace(parts[0]) && !string.IsNullOrWhiteSpace(parts[1]) && double.TryParse(parts[0], out dNum) && double.TryParse(parts[1], out dDen) && dDen != 0)
            {
                result = dNum / dDen;
                return true;
            }

            return false;
        }

        static bool TryMatch(string text, Regex regex, out string results)
        {
            // Blank text counts as a match with an empty capture, which lets missing second and
            // third pieces satisfy the branches in TryParse.
            if (string.IsNullOrWhiteSpace(text))
            {
                results = "";
                return true;
            }

            Match match = regex.Match(text);

            // On a failed match the group value is empty.
            results = match.Groups.OfType<Group>().Skip(1).Select(g => g.Value).FirstOrDefault();

            return match.Success;
        }

        /// <summary>
        /// Takes a length in feet; the sign is kept apart and the magnitude is split into whole
        /// feet, whole inches and a fraction over 32.
        /// </summary>
        public static string FormatAsFeetAndInches(double value)
        {
            string minus = value < 0 ? "-" : "";
            value = Math.Abs(value);

            var feetD = Math.Truncate(value);
            // Rounding to three places trims floating noise: 5.5416667 ft gives 66.5000004 - 60,
            // which becomes 6.5 inches.
            double fractionOnlyInches = Math.Round(value * 12.0d - feetD * 12.0d, 3);
            var inchesD = Math.Truncate(fractionOnlyInches);

            double fraction = fractionOnlyInches - inchesD;

            // The fraction is rounded to the nearest 1/32 inch; 0.99 rounds to 32/32, which is
            // caught next, and 0.01 rounds to 0/32, which shows as no fraction.
            BigRational inchFraction = BigRational.FromIntFraction((int) Math.Round(fraction * 32), 32);

            if (inchFraction.IsZero)
            {
                fraction = 0;
            }

            if (inchFraction.IsOne) // Fraction is one, meaning inches should be incremented before display
            {
                // For example, 0.99995 ft gives 11.999 inches, whose fraction rounds to 32/32, so
                // inches become 12 and the check below carries that to 1'.
                inchesD++;
                inchFraction = BigRational.Zero;
                fraction = 0;
            }

            // Twelve inches, whether from rounding to three places (0.99999 ft gives 12.000) or
            // from the carry above, become one more foot.
            if (inchesD == 12)
            {
                feetD++;
                inchesD = 0;                
            }

            // Zero parts are left out: 5 ft gives 5', 0.5 ft gives 6", and only a value that
            // rounds to nothing returns 0', with no minus sign.
            if (feetD > 0.0)
            {
                if (inchesD > 0)
                {
                    if (fraction > 0)
                    {
                        return $"{minus}{feetD}' {inchesD} {inchFraction}\"";
                    }

                    return $"{minus}{feetD}' {inchesD}\"";
                }

                if (fraction > 0)
                {
                    return $"{minus}{feetD}' {inchFraction}\"";
                }

                return $"{minus}{feetD}'";
            }

            if (inchesD > 0.0)
            {
                if (fraction > 0)
                {
                    return $"{minus}{inchesD} {inchFraction}\"";
                }

                return $"{minus}{inchesD}\"";
            }

            if (fraction > 0)
            {
                return $"{minus}{inchFraction}\"";
            }

            return "0'";
        }
    }
}

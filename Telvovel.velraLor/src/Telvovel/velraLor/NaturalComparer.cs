using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Telvovel.velraLor
{
    public class NaturalComparer : IComparer<string>
    {
        Regex _regex;

        public NaturalComparer()
        {
            _regex = new Regex(@"\d+", RegexOptions.IgnoreCase);
        }

        string matchEvaluator(Match m, int width)
        {
            // Pads each digit run, without its leading zeros, to the same width so plain string
            // order matches numeric order, e.g. "file2" becomes "file0000000002" and sorts before
            // "file0000000010".
            return m.Value.TrimStart('0').PadLeft(width, '0');
        }

        public int Compare(string x, string y)
        {
            // The width is ten places, or the longest digit run in either name if that is longer.
            int width = 10;
            foreach (Match m in _regex.Matches(x + " " + y))
            {
                width = Math.Max(width, m.Value.Length);
            }

            x = _regex.Replace(x, m => matchEvaluator(m, width));
            y = _regex.Replace(y, m => matchEvaluator(m, width));

            // The comparison is culture-sensitive, and a null x throws.
            return x.CompareTo(y);
        }
    }
}

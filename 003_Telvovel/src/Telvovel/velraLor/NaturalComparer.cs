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

        string matchEvaluator(Match m)
        {
            // Pads each digit run to ten places so plain string order matches numeric order, e.g.
            // "file2" becomes "file0000000002" and sorts before "file0000000010". Digit runs
            // beyond int range throw.
            return Convert.ToInt32(m.Value).ToString("D10");
        }

        public int Compare(string x, string y)
        {
            x = _regex.Replace(x, matchEvaluator);
            y = _regex.Replace(y, matchEvaluator);

            // The comparison is culture-sensitive, and a null x throws.
            return x.CompareTo(y);
        }
    }
}

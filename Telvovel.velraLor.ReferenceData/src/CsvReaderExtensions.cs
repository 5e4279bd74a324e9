/*
 * Extends CsvReader to read a field by position, trimmed, turning a null value into an empty
 * string.
 */
using CsvHelper;

namespace Telvovel.velraLor.ReferenceData
{
    internal static class CsvReaderExtensions
    {
        public static string TrimmedField(this CsvReader reader, int position)
        {
            return reader.GetField(position)?.Trim() ?? "";
        }
    }
}

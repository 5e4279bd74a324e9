/*
 * Looks up monthly dry-bulb and wet-bulb corrections for a yearly temperature range by linear
 * interpolation in a fixed table built when an instance is created. The constructor calls Init,
 * which adds fifteen rows for ranges 50 to 120 in 5-degree steps under keys 1 to 15; each row
 * holds twelve monthly values in two dictionaries. GetTemperatureCorrections clamps the range to
 * 50 through 120 and maps it to a fractional key with range / 5 - 9. It then reads one row, or
 * blends the row below with the row above by the fractional part. Both results come back as floats
 * through out parameters, and a month other than 1 to 12 throws KeyNotFoundException.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.Weather
{
    /// <summary>
    /// Holds fourteen rows of monthly dry-bulb and wet-bulb corrections, one row per 5-degree step
    /// of yearly range from 50 to 120, keyed 1 to 14.
    /// </summary>
    [ComVisible(false)]
    public class TelvovelTable3TemperatureCorrections
    {
        /// <summary>
        /// One table row: the yearly range it belongs to and the corrections for months 1 to 12.
        /// </summary>
        private class TEMPERATURE_CORRECTION
        {
            /// <summary>
            /// Only recorded for reference; lookups go by the row key, not by this value.
            /// </summary>
            public short nYearlyRange { get; set; }

            /// <summary>
            /// Keys are months 1 to 12; a month outside that range throws KeyNotFoundException in
            /// GetTemperatureCorrections.
            /// </summary>
            public Dictionary<int, short> nDBCorr { get; } = new Dictionary<int, short>();
            /// <summary>
            /// Init fills this month by month alongside nDBCorr, so both dictionaries hold the same
            /// month keys. The two reads in GetTemperatureCorrections therefore either both
            /// succeed, or the first one throws.
            /// </summary>
            public Dictionary<int, short> nWBCorr { get; } = new Dictionary<int, short>();
        }

        /// <summary>
        /// Row keys start at 1, so key k covers a yearly range of 45 + 5k (key 1 is 50, key 14 is
        /// 120).
        /// </summary>
        private Dictionary<int, TEMPERATURE_CORRECTION> m_table = new Dictionary<int, TEMPERATURE_CORRECTION>();

        /// <summary>
        /// The table is filled once per instance, so every lookup after construction reads the same
        /// fixed data.
        /// </summary>
        public TelvovelTable3TemperatureCorrections()
        {
            // Each instance builds its own fifteen rows here; after that m_table is only read, so
            // one instance can serve any number of lookups with the same results.
            Init();
        }

        //calculate temperature corrections based on yearly range...

        public void GetTemperatureCorrections(float fYrRange, int month, out float fDBCorr, out float fWBCorr)
        {
            //make sure range within min and max range...
            if (fYrRange > 120f)
                fYrRange = 120f;
            else if (fYrRange < 50f)
                fYrRange = 50f;

            // Maps the clamped range onto row keys, giving fractional positions between rows; for
            // example 72 gives 72/5 - 9 = 5.4.
            float fRes = (fYrRange / 5f) - 9;
            // The cast truncates toward zero, so 5.4 selects key 5 (range 70) as the lower row.
            int nTableIndex = (int)fRes;
            // Weight of the next row; for 72 this is 0.4, so the result is 60 percent of the 70
            // row and 40 percent of the 75 row.
            float fFrac = fRes - nTableIndex;

            // A range of 120 gives 120/5 - 9 = 15, one past the last key; the fraction is cleared
            // here so no upper neighbour is read.
            if (nTableIndex == 15)
                fFrac = 0;

            // Ranges just above 50 can land below key 1 after float rounding, so they are pinned
            // to the first row with no interpolation.
            if (nTableIndex < 1)
            {
                // Key 1 holds the 50 row, the lowest range Init stores, which is the same row a
                // clamped input of exactly 50 reads, since 50 / 5 - 9 = 1.
                nTableIndex = 1;
                fFrac = 0;
            }

            // Throws KeyNotFoundException if the index falls outside keys 1 to 14.
            TEMPERATURE_CORRECTION entry = m_table[nTableIndex];

            // Exact 5-degree steps give a zero fraction and read a single row directly.
            if (fFrac > 0)	//interpolate correction...
            {
                // Safe only while the fraction is positive, which keeps the index at 13 or below
                // and so within the table.
                TEMPERATURE_CORRECTION entry1 = m_table[nTableIndex + 1];
                // Linear blend of the two neighbouring rows for the given month; the month must be
                // 1 to 12.
                fDBCorr = (1f - fFrac) * entry.nDBCorr[month] + fFrac * entry1.nDBCorr[month];
                // Example: range 72, month 1 blends key 5 (DB -22, WB -12) with key 6 (DB -23, WB
                // -15), giving DB = 0.6 * -22 + 0.4 * -23 = -22.4 and WB = 0.6 * -12 + 0.4 * -15 =
                // -13.2. At the top end, 117 gives 14.4, which blends key 14 (range 115) with key
                // 15 (range 120).
                fWBCorr = (1f - fFrac) * entry.nWBCorr[month] + fFrac * entry1.nWBCorr[month];
            }
            else
            {
                // Table values are whole degrees stored as short and widened to float here.
                fDBCorr = entry.nDBCorr[month];
                // Example: range 80 gives 80 / 5 - 9 = 7, which is key 7, and month 1 returns -35
                // and -24 unchanged. A clamped range of 120 also lands here, on key 15.
                fWBCorr = entry.nWBCorr[month];
            }
        }

        /// <summary>
        /// Rows are added in ascending range order; the running count supplies the key, so
        /// reordering blocks would change which range each key means.
        /// </summary>
        private void Init()
        {
            // Each row is built completely, with all twelve months for both corrections, before it
            // is handed to m_table.
            TEMPERATURE_CORRECTION table = new TEMPERATURE_CORRECTION();
            // Keys start at 1 to match the index formula in GetTemperatureCorrections.
            var count = 1;

            // Range 50 receives key 1, matching 50 / 5 - 9 = 1 in the index formula used by
            // GetTemperatureCorrections.
            table.nYearlyRange = 50;
            table.nDBCorr[1] = -10;
            // In every row, January holds the most negative value of both corrections.
            table.nWBCorr[1] = -6;
            table.nDBCorr[2] = -8;
            table.nWBCorr[2] = -5;
            table.nDBCorr[3] = -5;
            table.nWBCorr[3] = -3;
            table.nDBCorr[4] = -4;
            table.nWBCorr[4] = -2;
            table.nDBCorr[5] = -3;
            table.nWBCorr[5] = -1;
            // June's wet-bulb value is 0 in the 50 to 75 rows and -2 from the 80 row onward, so
            // interpolation between 75 and 80 yields a fraction of a degree for this month.
            table.nDBCorr[6] = -1;
            table.nWBCorr[6] = 0;
            // Months 7 and 8 are 0 for both corrections in every row, so those months return 0
            // whatever the range or fraction.
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -2;
            table.nWBCorr[9] = -1;
            table.nDBCorr[10] = -4;
            table.nWBCorr[10] = -2;
            table.nDBCorr[11] = -7;
            table.nWBCorr[11] = -3;
            table.nDBCorr[12] = -9;
            table.nWBCorr[12] = -5;
            // Add throws on a duplicate key, so each block must advance the count exactly once.
            m_table.Add(count++, table);

            // A new object is assigned at the start of each block because Add stores the
            // reference. Refilling the previous object instead would leave several keys pointing
            // at the last values written.
            table = new TEMPERATURE_CORRECTION();
            // Each later row's range is 5 above the one before, which keeps range = 5 * key + 45
            // true for every key.
            table.nYearlyRange = 55;
            table.nDBCorr[1] = -11;
            table.nWBCorr[1] = -7;
            table.nDBCorr[2] = -9;
            table.nWBCorr[2] = -6;
            table.nDBCorr[3] = -6;
            table.nWBCorr[3] = -3;
            table.nDBCorr[4] = -5;
            table.nWBCorr[4] = -3;
            table.nDBCorr[5] = -3;
            table.nWBCorr[5] = -2;
            table.nDBCorr[6] = -1;
            table.nWBCorr[6] = 0;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -2;
            table.nWBCorr[9] = -1;
            table.nDBCorr[10] = -4;
            table.nWBCorr[10] = -2;
            table.nDBCorr[11] = -8;
            table.nWBCorr[11] = -4;
            table.nDBCorr[12] = -10;
            table.nWBCorr[12] = -6;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            table.nYearlyRange = 60;
            table.nDBCorr[1] = -15;
            table.nWBCorr[1] = -9;
            table.nDBCorr[2] = -13;
            table.nWBCorr[2] = -8;
            table.nDBCorr[3] = -9;
            table.nWBCorr[3] = -4;
            table.nDBCorr[4] = -7;
            table.nWBCorr[4] = -3;
            table.nDBCorr[5] = -3;
            table.nWBCorr[5] = -2;
            table.nDBCorr[6] = -1;
            table.nWBCorr[6] = 0;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -2;
            table.nWBCorr[9] = -1;
            table.nDBCorr[10] = -5;
            table.nWBCorr[10] = -3;
            table.nDBCorr[11] = -10;
            table.nWBCorr[11] = -5;
            table.nDBCorr[12] = -14;
            table.nWBCorr[12] = -7;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            // Key 4. A midway range such as 67.5 gives 67.5 / 5 - 9 = 4.5, so the result is half
            // this row and half the 70 row; for January DB that is 0.5 * -18 + 0.5 * -22 = -20.
            table.nYearlyRange = 65;
            table.nDBCorr[1] = -18;
            table.nWBCorr[1] = -12;
            table.nDBCorr[2] = -16;
            table.nWBCorr[2] = -10;
            table.nDBCorr[3] = -11;
            table.nWBCorr[3] = -6;
            table.nDBCorr[4] = -8;
            table.nWBCorr[4] = -4;
            table.nDBCorr[5] = -4;
            table.nWBCorr[5] = -2;
            table.nDBCorr[6] = -1;
            table.nWBCorr[6] = 0;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -2;
            table.nWBCorr[9] = -1;
            table.nDBCorr[10] = -6;
            table.nWBCorr[10] = -3;
            table.nDBCorr[11] = -12;
            table.nWBCorr[11] = -6;
            table.nDBCorr[12] = -17;
            table.nWBCorr[12] = -10;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            // Key 5 is the lower row for the 72 example in GetTemperatureCorrections.
            table.nYearlyRange = 70;
            table.nDBCorr[1] = -22;
            table.nWBCorr[1] = -12;
            table.nDBCorr[2] = -19;
            table.nWBCorr[2] = -10;
            table.nDBCorr[3] = -13;
            table.nWBCorr[3] = -6;
            table.nDBCorr[4] = -9;
            table.nWBCorr[4] = -4;
            table.nDBCorr[5] = -4;
            table.nWBCorr[5] = -2;
            table.nDBCorr[6] = -1;
            table.nWBCorr[6] = 0;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -2;
            table.nWBCorr[9] = -1;
            table.nDBCorr[10] = -7;
            table.nWBCorr[10] = -4;
            table.nDBCorr[11] = -14;
            table.nWBCorr[11] = -6;
            table.nDBCorr[12] = -20;
            table.nWBCorr[12] = -10;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            // Key 6 is the upper row for that same 72 example.
            table.nYearlyRange = 75;
            table.nDBCorr[1] = -23;
            table.nWBCorr[1] = -15;
            table.nDBCorr[2] = -20;
            table.nWBCorr[2] = -12;
            table.nDBCorr[3] = -14;
            table.nWBCorr[3] = -7;
            table.nDBCorr[4] = -9;
            table.nWBCorr[4] = -5;
            table.nDBCorr[5] = -4;
            table.nWBCorr[5] = -2;
            table.nDBCorr[6] = -1;
            table.nWBCorr[6] = 0;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -3;
            table.nWBCorr[9] = -2;
            table.nDBCorr[10] = -7;
            table.nWBCorr[10] = -4;
            table.nDBCorr[11] = -15;
            table.nWBCorr[11] = -8;
            table.nDBCorr[12] = -21;
            table.nWBCorr[12] = -13;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            // January DB jumps from -23 in the 75 row to -35 here. A range of 77.5 gives 6.5, so
            // the blend is half of each row: 0.5 * -23 + 0.5 * -35 = -29.
            table.nYearlyRange = 80;
            table.nDBCorr[1] = -35;
            table.nWBCorr[1] = -24;
            table.nDBCorr[2] = -33;
            table.nWBCorr[2] = -20;
            table.nDBCorr[3] = -24;
            table.nWBCorr[3] = -13;
            table.nDBCorr[4] = -16;
            table.nWBCorr[4] = -9;
            table.nDBCorr[5] = -8;
            table.nWBCorr[5] = -4;
            table.nDBCorr[6] = -3;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -4;
            table.nWBCorr[9] = -2;
            table.nDBCorr[10] = -12;
            table.nWBCorr[10] = -6;
            table.nDBCorr[11] = -20;
            table.nWBCorr[11] = -11;
            table.nDBCorr[12] = -30;
            table.nWBCorr[12] = -19;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            table.nYearlyRange = 85;
            table.nDBCorr[1] = -43;
            table.nWBCorr[1] = -28;
            table.nDBCorr[2] = -40;
            table.nWBCorr[2] = -23;
            table.nDBCorr[3] = -29;
            table.nWBCorr[3] = -14;
            table.nDBCorr[4] = -19;
            table.nWBCorr[4] = -10;
            table.nDBCorr[5] = -9;
            table.nWBCorr[5] = -5;
            table.nDBCorr[6] = -3;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -5;
            table.nWBCorr[9] = -3;
            table.nDBCorr[10] = -16;
            table.nWBCorr[10] = -8;
            table.nDBCorr[11] = -25;
            table.nWBCorr[11] = -14;
            table.nDBCorr[12] = -38;
            table.nWBCorr[12] = -23;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            table.nYearlyRange = 90;
            table.nDBCorr[1] = -44;
            table.nWBCorr[1] = -28;
            table.nDBCorr[2] = -40;
            table.nWBCorr[2] = -23;
            table.nDBCorr[3] = -29;
            table.nWBCorr[3] = -14;
            table.nDBCorr[4] = -19;
            table.nWBCorr[4] = -10;
            table.nDBCorr[5] = -10;
            table.nWBCorr[5] = -5;
            table.nDBCorr[6] = -3;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -6;
            table.nWBCorr[9] = -3;
            table.nDBCorr[10] = -16;
            table.nWBCorr[10] = -8;
            table.nDBCorr[11] = -26;
            table.nWBCorr[11] = -14;
            table.nDBCorr[12] = -38;
            table.nWBCorr[12] = -23;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            table.nYearlyRange = 95;
            table.nDBCorr[1] = -45;
            table.nWBCorr[1] = -28;
            table.nDBCorr[2] = -41;
            table.nWBCorr[2] = -23;
            table.nDBCorr[3] = -29;
            table.nWBCorr[3] = -14;
            table.nDBCorr[4] = -19;
            table.nWBCorr[4] = -10;
            table.nDBCorr[5] = -10;
            table.nWBCorr[5] = -5;
            table.nDBCorr[6] = -3;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -6;
            table.nWBCorr[9] = -3;
            table.nDBCorr[10] = -16;
            table.nWBCorr[10] = -8;
            table.nDBCorr[11] = -27;
            table.nWBCorr[11] = -14;
            table.nDBCorr[12] = -39;
            table.nWBCorr[12] = -23;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            // The 100 row matches the 95 row value for value, so every range from 95 to 100
            // returns the same corrections for each month.
            table.nYearlyRange = 100;
            table.nDBCorr[1] = -45;
            table.nWBCorr[1] = -28;
            table.nDBCorr[2] = -41;
            table.nWBCorr[2] = -23;
            table.nDBCorr[3] = -29;
            table.nWBCorr[3] = -14;
            table.nDBCorr[4] = -19;
            table.nWBCorr[4] = -10;
            table.nDBCorr[5] = -10;
            table.nWBCorr[5] = -5;
            table.nDBCorr[6] = -3;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -6;
            table.nWBCorr[9] = -3;
            table.nDBCorr[10] = -16;
            table.nWBCorr[10] = -8;
            table.nDBCorr[11] = -27;
            table.nWBCorr[11] = -14;
            table.nDBCorr[12] = -39;
            table.nWBCorr[12] = -23;
            // Key 11 goes to this repeated row, so keys and ranges stay in step even though its
            // values duplicate the 95 row.
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            table.nYearlyRange = 105;
            table.nDBCorr[1] = -47;
            table.nWBCorr[1] = -29;
            table.nDBCorr[2] = -42;
            table.nWBCorr[2] = -24;
            table.nDBCorr[3] = -30;
            table.nWBCorr[3] = -15;
            table.nDBCorr[4] = -20;
            table.nWBCorr[4] = -10;
            table.nDBCorr[5] = -11;
            table.nWBCorr[5] = -5;
            table.nDBCorr[6] = -4;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -6;
            table.nWBCorr[9] = -3;
            table.nDBCorr[10] = -17;
            table.nWBCorr[10] = -8;
            table.nDBCorr[11] = -29;
            table.nWBCorr[11] = -14;
            table.nDBCorr[12] = -42;
            table.nWBCorr[12] = -24;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            table.nYearlyRange = 110;
            table.nDBCorr[1] = -49;
            table.nWBCorr[1] = -31;
            table.nDBCorr[2] = -43;
            table.nWBCorr[2] = -25;
            table.nDBCorr[3] = -30;
            table.nWBCorr[3] = -15;
            table.nDBCorr[4] = -20;
            table.nWBCorr[4] = -10;
            table.nDBCorr[5] = -11;
            table.nWBCorr[5] = -5;
            table.nDBCorr[6] = -4;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -6;
            table.nWBCorr[9] = -3;
            table.nDBCorr[10] = -17;
            table.nWBCorr[10] = -8;
            table.nDBCorr[11] = -31;
            table.nWBCorr[11] = -16;
            table.nDBCorr[12] = -44;
            table.nWBCorr[12] = -26;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            // Key 14. A range of 117 gives 14.4, which reads this row with weight 0.6 and the 120
            // row with weight 0.4.
            table.nYearlyRange = 115;
            table.nDBCorr[1] = -55;
            table.nWBCorr[1] = -39;
            table.nDBCorr[2] = -49;
            table.nWBCorr[2] = -31;
            table.nDBCorr[3] = -33;
            table.nWBCorr[3] = -18;
            table.nDBCorr[4] = -22;
            table.nWBCorr[4] = -11;
            table.nDBCorr[5] = -11;
            table.nWBCorr[5] = -5;
            table.nDBCorr[6] = -4;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            table.nDBCorr[9] = -8;
            table.nWBCorr[9] = -4;
            table.nDBCorr[10] = -20;
            table.nWBCorr[10] = -10;
            table.nDBCorr[11] = -36;
            table.nWBCorr[11] = -21;
            table.nDBCorr[12] = -50;
            table.nWBCorr[12] = -33;
            m_table.Add(count++, table);

            table = new TEMPERATURE_CORRECTION();
            // Key 15. Every input of 120 or more is clamped to 120 and lands on this row with a
            // zero fraction.
            table.nYearlyRange = 120;
            table.nDBCorr[1] = -66;
            table.nWBCorr[1] = -50;
            table.nDBCorr[2] = -58;
            table.nWBCorr[2] = -40;
            table.nDBCorr[3] = -39;
            table.nWBCorr[3] = -23;
            table.nDBCorr[4] = -22;
            table.nWBCorr[4] = -12;
            table.nDBCorr[5] = -11;
            table.nWBCorr[5] = -5;
            table.nDBCorr[6] = -4;
            table.nWBCorr[6] = -2;
            table.nDBCorr[7] = 0;
            table.nWBCorr[7] = 0;
            table.nDBCorr[8] = 0;
            table.nWBCorr[8] = 0;
            // September DB goes from -8 at 115 to -9 here, so a range of 117 gives 0.6 * -8 + 0.4
            // * -9 = -8.4.
            table.nDBCorr[9] = -9;
            table.nWBCorr[9] = -4;
            table.nDBCorr[10] = -24;
            table.nWBCorr[10] = -13;
            table.nDBCorr[11] = -44;
            table.nWBCorr[11] = -27;
            // Any range of 120 or above returns these December values, -61 and -42, for month 12.
            table.nDBCorr[12] = -61;
            table.nWBCorr[12] = -42;
            // This is the fifteenth and last Add, so m_table ends up holding keys 1 to 15. That
            // covers every index the clamped formula can produce, including the upper neighbour
            // read when the index is 14.
            m_table.Add(count++, table);
        }
    }
}

/*
 * Tests the unit conversion table and the process-wide CurrentUnits settings: conversions by ID in
 * both directions, labels and formatting in the English and metric systems, typed quantities and
 * their arithmetic, and DimensionInfo bounds. Because the settings outlive each test, Dispose
 * restores English units with standard labels after every test.
 */
using System;
using System.Linq;
using Telvovel.velraLor.UnitsOfMeasure;
using Xunit;

namespace Telvovel.Tests.Base
{
    public class UnitsTests : IDisposable
    {
        public void Dispose()
        {
            CurrentUnits.CurrentUnitOfMeasureSystem = UnitOfMeasureSystem.UNITS_IN_ENGLISH;
            CurrentUnits.UseStandardLabels = true;
        }

        [Fact]
        public void EveryIdHasOneEntryNamedAfterIt()
        {
            // Every ID except NO_CONV must map to an entry whose trimmed ReferenceName spells the
            // ID, ignoring case; the helper lists 111 entries.
            foreach (var id in Units.AllUnitConversionIDs.Where(id => id != UnitConversionIDs.NO_CONV))
            {
                Assert.Equal(id.ToString(), UnitConversionData.Entries[id].ReferenceName.Trim(), ignoreCase: true);
            }
            Assert.Equal(111, new UnitsCOMHelper().Count);
        }

        [Fact]
        public void RatioRowsConvertBothWays()
        {
            // A ratio row scales by one factor, here 0.09290304 square meters per square foot, and
            // the reverse direction undoes it, as the CFM pair shows.
            Assert.Equal(92.90304, Units.EnglishToMetric(1000, UnitConversionIDs.SQFT_TO_SQM), 6);
            Assert.Equal(47.19474, Units.EnglishToMetric(100, UnitConversionIDs.CFM_TO_LPS), 5);
            Assert.Equal(100, Units.MetricToEnglish(47.19474, UnitConversionIDs.CFM_TO_LPS), 5);
            Assert.Equal(8.8983, Units.EnglishToMetric(1, UnitConversionIDs.BTUCUFT_TO_KCALM3), 4);
            Assert.Equal(0.066571, Units.EnglishToMetric(1, UnitConversionIDs.BTUGAL_TO_KCALL), 6);
            Assert.Equal(0.1393581, Units.EnglishToMetric(1, UnitConversionIDs.BTUHRGALF_TO_WLK), 6);
        }

        [Fact]
        public void OffsetRowsAndNoConversion()
        {
            Assert.Equal(100, Units.EnglishToMetric(212, UnitConversionIDs.F_TO_C), 9);
            Assert.Equal(212, Units.MetricToEnglish(100, UnitConversionIDs.F_TO_C), 9);
            // This row shifts before scaling: 100 becomes (100 - 7.687) × 2.326 = 214.72, and the
            // metric-to-English direction reverses both steps.
            Assert.Equal((100 - 7.687) * 2.326, Units.EnglishToMetric(100, UnitConversionIDs.BTULB_TO_KJKG), 9);
            Assert.Equal(100, Units.MetricToEnglish((100 - 7.687) * 2.326, UnitConversionIDs.BTULB_TO_KJKG), 9);
            // NO_CONV returns the value unchanged.
            Assert.Equal(42, Units.EnglishToMetric(42, UnitConversionIDs.NO_CONV));
        }

        [Fact]
        public void CurrentSystemDecidesConversionAndLabels()
        {
            // In the English system, values pass through unchanged and labels are English.
            Assert.Equal(500, CurrentUnits.ConvertEnglishToCurrent(500, UnitConversionIDs.CFM_TO_LPS));
            Assert.Equal("CFM", CurrentUnits.LabelInCurrentUnits(UnitConversionIDs.CFM_TO_LPS));

            CurrentUnits.CurrentUnitOfMeasureSystem = UnitOfMeasureSystem.UNITS_IN_METRIC;
            // Under metric, 500 CFM becomes 500 × 0.4719474 = 235.97 L/s.
            Assert.Equal(0.4719474 * 500, CurrentUnits.ConvertEnglishToCurrent(500, UnitConversionIDs.CFM_TO_LPS), 9);
            Assert.Equal(7, CurrentUnits.ConvertEnglishToCurrent(500, UnitConversionIDs.CFM_TO_LPS, 7));
            Assert.Equal(500, CurrentUnits.CnvCurrentToEnglish(0.4719474 * 500, UnitConversionIDs.CFM_TO_LPS), 9);
            Assert.Equal("sqm", CurrentUnits.LabelInCurrentUnits(UnitConversionIDs.SQFT_TO_SQM));
            CurrentUnits.UseStandardLabels = false;
            // Turning off standard labels swaps the plain "sqm" for the symbol form "m²".
            Assert.Equal("m²", CurrentUnits.LabelInCurrentUnits(UnitConversionIDs.SQFT_TO_SQM));
            Assert.Equal("L/s", CurrentUnits.LabelInCurrentUnits(UnitConversionIDs.CFM_TO_LPS));
        }

        [Fact]
        public void FormatInBothSystems()
        {
            var length = new Length_Foot_M(5.5f);
            // In English, a Length_Foot_M ignores the numeric format and writes feet and inches;
            // in metric, 5.5 feet becomes 1.6764 m, written as "1.68 m" with F2.
            Assert.Equal("5' 6\"", CurrentUnits.Format("N2", length));
            Assert.Equal("500 CFM", CurrentUnits.Format("N0", new Airflow_CFM(500)));

            CurrentUnits.CurrentUnitOfMeasureSystem = UnitOfMeasureSystem.UNITS_IN_METRIC;
            Assert.Equal("1.68 m", CurrentUnits.Format("F2", length));
            // FormatQuantity converts 212 °F to 100 but adds no label.
            Assert.Equal("100.0", CurrentUnits.FormatQuantity(UnitConversionIDs.F_TO_C, 212, "F1"));
        }

        [Fact]
        public void LabelOfDimensionInfoFollowsItsMinimum()
        {
            var info = new DimensionInfo { Min = new Airflow_CFM(0), Max = new Airflow_CFM(100) };
            Assert.Equal("CFM", CurrentUnits.LabelInCurrentUnits(info));

            // Each incoming bound is checked against the other bound.
            Assert.Throws<Exception>(() => info.Max = new Area(2));
            Assert.Throws<Exception>(() => info.Min = new Temperature(2));
            // The refused value leaves Max as it was.
            Assert.IsType<Airflow_CFM>(info.Max);
            info.Max = new Airflow_CFM(200);
            Assert.Equal(200f, info.Max.Quantity);

            // The combined format unifies differing IP and SI formats.
            info.NumericFormat_IP = "F0";
            info.NumericFormat_SI = "F1";
            info.NumericFormat = "F2";
            Assert.Equal("F2", info.NumericFormat);
        }

        [Fact]
        public void TypedQuantitiesAddSubtractSumAndCompare()
        {
            var sum = new Airflow_CFM(100) + new Airflow_CFM(50);
            // Adding two Airflow_CFM values keeps the typed class rather than returning a plain
            // DimensionedQuantity.
            Assert.IsType<Airflow_CFM>(sum);
            Assert.Equal(150f, sum.Quantity);
            Assert.Equal(50f, (new Airflow_CFM(100) - new Airflow_CFM(50)).Quantity);
            Assert.Equal(new Airflow_CFM(6), new DimensionedQuantity[] { new Airflow_CFM(1), new Airflow_CFM(2), new Airflow_CFM(3) }.Sum());
            // Summing nothing gives null, not a zero quantity.
            Assert.Null(Enumerable.Empty<DimensionedQuantity>().Sum());

            Assert.True(new Airflow_CFM(1).CompareTo(new Airflow_CFM(2)) < 0);
            // Mixing dimensions fails: CompareTo throws a plain Exception, while + and Sum throw
            // ArgumentException.
            Assert.Throws<Exception>(() => new Airflow_CFM(1).CompareTo(new Area(2)));
            Assert.Throws<ArgumentException>(() => new Airflow_CFM(1) + new Area(2));
            Assert.Throws<ArgumentException>(() => new DimensionedQuantity[] { new Airflow_CFM(1), new Area(2) }.Sum());
        }

        [Fact]
        public void FromMetricStoresEnglish()
        {
            // FromMetric converts to English on the way in: 100 °C is stored as 212, and the ID
            // overload picks Airflow_CFM from CFM_TO_LPS, storing 0.4719474 L/s as 1 CFM.
            var t = DimensionedQuantity.FromMetric<Temperature>(100);
            Assert.Equal(212f, t.Quantity, 3);
            var a = DimensionedQuantity.FromMetric(0.4719474f, UnitConversionIDs.CFM_TO_LPS);
            Assert.IsType<Airflow_CFM>(a);
            Assert.Equal(1f, a.Quantity, 4);
        }
    }
}

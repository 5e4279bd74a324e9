/*
 * Tests the smaller lookup tables: liquid lists, water property curves, a temperature-correction
 * table, edition and lighting-method descriptions, and the window frame, gap and shade tables. The
 * liquid and water tests rely on a -1.0 marker for missing data and on values that stop changing
 * beyond the ends of a range. The description tests confirm that an undefined enum value throws
 * UnexpectedValueException rather than producing text.
 */
using System;
using System.Linq;
using Telvovel.velraLor.ReferenceData;
using Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages;
using Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages;
using Telvovel.velraLor.ReferenceData.Liquids;
using Telvovel.velraLor.ReferenceData.Windows;
using Telvovel.velraLor.Weather;
using Xunit;

namespace Telvovel.Tests.ReferenceData
{
    public class TablesTests
    {
        [Fact]
        public void LiquidListsKeepOnlyLiquidsWithDataForTheirUse()
        {
            // A value of -1.0 marks a missing property. The cooling list holds no liquid whose
            // cooling density is -1.0, and the heating list none whose heating specific heat is
            // -1.0.
            Assert.All(Liquids.CoolingItems, l => Assert.NotEqual(-1.0f, l.DensityClg));
            Assert.All(Liquids.HeatingItems, l => Assert.NotEqual(-1.0f, l.SpecHeatHtg));
            var coolingOnly = Liquids.CoolingItems.Except(Liquids.HeatingItems).ToList();
            Assert.NotEmpty(coolingOnly);
            Assert.DoesNotContain(coolingOnly[0], Liquids.AllItems);
            // AllItems equals, in the same order, the liquids present in both the cooling and
            // heating lists, so a cooling-only liquid is left out.
            Assert.Equal(Liquids.CoolingItems.Intersect(Liquids.HeatingItems), Liquids.AllItems);

            var helper = new LiquidsCOMHelper();
            var ids = helper.CoolingLiquids.Cast<Liquid>().Select(l => l.ID).ToList();
            // The COM helper lists cooling liquids in ascending ID order.
            Assert.Equal(ids.OrderBy(i => i), ids);
            Assert.Equal(Liquids.AllItems.Count(), helper.AllLiquids.Cast<Liquid>().Count());
            Assert.Equal(Liquids.HeatingItems.Count(), helper.HeatingLiquids.Cast<Liquid>().Count());
            Assert.Equal("Fresh Water", helper.GetLiquidByID(1).Name);
        }

        [Fact]
        public void WaterPropertiesInterpolateAndClamp()
        {
            // Specific heat is checked to five decimals at three temperatures.
            Assert.Equal(1.003f, WaterProperties.GetSpecHtCpy(45), 5);
            Assert.Equal(1.007f, WaterProperties.GetSpecHtCpy(10), 5);
            Assert.Equal(1.0101f, WaterProperties.GetSpecHtCpy(250), 5);
            Assert.Equal(8.3343f, WaterProperties.GetDensity(60), 4);
            // Density stops changing outside 32 to 212: 300 gives the same value as 212, and 0 the
            // same as 32, by exact equality.
            Assert.Equal(WaterProperties.GetDensity(212), WaterProperties.GetDensity(300));
            Assert.Equal(WaterProperties.GetDensity(32), WaterProperties.GetDensity(0));
        }

        [Fact]
        public void TemperatureCorrectionsReadBlendAndClampRows()
        {
            var table = new TelvovelTable3TemperatureCorrections();
            // A temperature of 70 falls on a table row, so its values come back unblended.
            table.GetTemperatureCorrections(70, 1, out float db, out float wb);
            Assert.Equal((-22f, -12f), (db, wb));
            // A temperature of 72 blends the row for 70 with the following row at weights 0.6 and
            // 0.4. Dry bulb is 0.6×-22 + 0.4×-23 = -22.4, and wet bulb is 0.6×-12 + 0.4×-15 =
            // -13.2.
            table.GetTemperatureCorrections(72, 1, out db, out wb);
            Assert.Equal(0.6f * -22 + 0.4f * -23, db, 4);
            Assert.Equal(0.6f * -12 + 0.4f * -15, wb, 4);
            // Temperatures of 10 and 200 return fixed end values rather than extrapolating.
            table.GetTemperatureCorrections(10, 1, out db, out wb);
            Assert.Equal((-10f, -6f), (db, wb));
            table.GetTemperatureCorrections(200, 1, out db, out wb);
            Assert.Equal((-66f, -50f), (db, wb));
        }

        [Fact]
        public void VersionAndLightingMethodDescriptions()
        {
            Assert.Equal("ASHRAE Standard 62.1-2019", Versions.Description(VersionOf62_1.ASHRAE_Std_62_1_2019));
            Assert.Equal(8, new ASHRAE621VersionCOMHelper().AllVersions().Cast<VersionOf62_1>().Count());
            // Passing true gives the short form, without the "ASHRAE Standard " prefix.
            Assert.Equal("90.1-2016", EnergyStdVersions.Description(VersionOf90_1.ASHRAE_Std_90_1_2016, true));
            Assert.Equal("ASHRAE Standard 90.1-2016", EnergyStdVersions.Description(VersionOf90_1.ASHRAE_Std_90_1_2016));
            Assert.Equal(7, EnergyStdVersions.AllVersions.Count());
            Assert.Equal("Space by Space", EnergyStdVersions.Description(LightingMethod.SPACE_BY_SPACE_METHOD));

            // LightingMethod.NONE has no description and throws, just as undefined edition values
            // do.
            Assert.Throws<UnexpectedValueException>(() => EnergyStdVersions.Description(LightingMethod.NONE));
            Assert.Throws<UnexpectedValueException>(() => Versions.Description((VersionOf62_1)99));
            Assert.Throws<UnexpectedValueException>(() => EnergyStdVersions.Description((VersionOf90_1)99));
        }

#pragma warning disable CS0618 // the COM getters are what the application calls
        [Fact]
        public void WindowFrameGapAndShadeTables()
        {
            var repository = new WindowDataRepository();
            Assert.Equal("Wood", repository.GetFrameType(3).Name);
            Assert.Equal(5, repository.GetAllFrameTypes().Cast<FrameType>().Count());
            Assert.Equal("13mm Argon", repository.GetGapType(3).NameMetric);
            // Shade 1's reflectivity is derived as 1 − 0.58 − 0.06 = 0.36, checked to five
            // decimals.
            Assert.Equal(1 - 0.58f - 0.06f, repository.GetInternalShadeType(1).Reflectivity, 5);
            // The -1e-6 bound allows for float rounding when reflectivity is computed by
            // subtraction.
            Assert.All(repository.GetAllInternalShadeTypes().Cast<InternalShadeType>(), s => Assert.True(s.Reflectivity >= -1e-6));
            // An unknown frame type throws KeyNotFoundException instead of returning null.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => repository.GetFrameType(99));
        }
#pragma warning restore CS0618
    }
}

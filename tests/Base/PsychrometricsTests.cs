/*
 * Tests the psychrometric conversions of PsychrometricsCOMWrapper in °F and psia: expected values
 * at fixed states, round trips between conversions, and saturation and wet bulb on both sides of
 * freezing.
 */
using Telvovel.velraLor;
using Xunit;

namespace Telvovel.Tests.Base
{
#pragma warning disable CS0618 // the wrapper is what COM callers use
    public class PsychrometricsTests
    {
        private readonly PsychrometricsCOMWrapper psy = new PsychrometricsCOMWrapper();

        [Fact]
        public void AllPropertiesFromDryBulbAndRelativeHumidity()
        {
            double p = psy.BaromPres(0), t = 75, rh = 50, dewPt = 0, enth = 0, w = 0, v = 0, pw = 0, wb = 0;
            // From a dry bulb of 75 and 50% relative humidity at sea-level pressure, the call
            // fills every other property through its ref arguments.
            psy.Psy_ALL_DB_RH(p, ref t, ref rh, ref dewPt, ref enth, ref w, ref v, ref pw, ref wb);
            Assert.Equal(0.0093, w, 0.0001);
            Assert.Equal(28.1, enth, 1);
            Assert.Equal(62.6, wb, 1);
            Assert.Equal(55.1, dewPt, 1);
            Assert.Equal(13.68, v, 2);
            // The returned vapor pressure agrees with the one derived from the returned humidity
            // ratio.
            Assert.Equal(psy.VaporPresFromSH(p, w), pw, 9);
        }

        [Fact]
        public void SaturationOnBothSidesOfFreezing()
        {
            // Saturation pressure is checked at 32 and at 0, below freezing, as well as at 100 and
            // 212, where it equals the sea-level 14.696.
            Assert.Equal(0.08865, psy.SatVaporPresFromDB(32), 5);
            Assert.Equal(0.01852, psy.SatVaporPresFromDB(0), 4);
            Assert.Equal(0.9504, psy.SatVaporPresFromDB(100), 0.0003);
            Assert.Equal(14.696, psy.SatVaporPresFromDB(212), 0.02);
        }

        [Fact]
        public void RoundTrips()
        {
            double p = 14.696, pws = psy.SatVaporPresFromDB(80);
            double pw = psy.VaporPresFromRH(p, 40, pws);
            Assert.Equal(40, psy.RelHumFromVP(pw, pws), 9);
            Assert.Equal(pw, psy.VaporPresFromSH(p, psy.SpecHumFromVP(p, pw)), 9);
            Assert.Equal(0.01, psy.SpecHumFromDBEN(p, 80, psy.EnthalpyFromDBSH(80, 0.01)), 9);
            Assert.Equal(50, psy.DewPointFromVP(psy.SatVaporPresFromDB(50)), 6);
            Assert.Equal(20, psy.DewPointFromVP(psy.SatVaporPresFromDB(20)), 6);
        }

        [Fact]
        public void WetBulbMatchesTheHumidityRatioOnBothSidesOfFreezing()
        {
            double p = 14.696;
            double wsAt60 = psy.SpecHumFromVP(p, psy.SatVaporPresFromDB(60));
            // Saturated air at 60 has a wet bulb equal to its dry bulb.
            Assert.Equal(60, psy.WetBulbFromDBSH(p, 60, wsAt60), 4);

            foreach (var (dryBulb, w) in new[] { (90.0, 0.012), (30.0, 0.001) })
            {
                double wb = psy.WetBulbFromDBSH(p, dryBulb, w);
                Assert.True(wb < dryBulb);
                // The wet bulb found for each state gives back the same humidity ratio through
                // SpecHumFromDBWB, with 30 covering the case below freezing.
                Assert.Equal(w, psy.SpecHumFromDBWB(p, dryBulb, psy.SpecHumFromVP(p, psy.SatVaporPresFromDB(wb)), wb), 7);
            }
        }

        [Fact]
        public void BarometricPressureFallsWithAltitude()
        {
            Assert.Equal(14.696, psy.BaromPres(0), 3);
            Assert.Equal(12.228, psy.BaromPres(5000), 2);
        }
    }
#pragma warning restore CS0618
}

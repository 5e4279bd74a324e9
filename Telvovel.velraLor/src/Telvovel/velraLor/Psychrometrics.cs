using System;

namespace Telvovel.velraLor
{
    /// <summary>
    /// Psychrometric relations for moist air (ASHRAE Handbook—Fundamentals, chapter 1), in English
    /// units: °F, psia, BTU/lb of dry air, lb of water per lb of dry air, ft³/lb of dry air, altitude
    /// in ft; relative humidity in percent (0–100).
    /// </summary>
    public static class Psychrometrics
    {
        private const double RankineOffset = 459.67;
        private const double MolecularWeightRatio = 0.621945; // water vapour to dry air
        private const double FreezingPoint = 32.0;

        /// <summary>
        /// Standard-atmosphere barometric pressure at an altitude.
        /// </summary>
        public static double BaromPres(double fAlt)
        {
            return PhysicalConstants.AtmStandardPressure * Math.Pow(1.0 - 6.8754e-6 * fAlt, 5.2559);
        }

        /// <summary>
        /// Saturation vapour pressure over ice below 32 °F and over water from 32 °F.
        /// </summary>
        public static double SatVaporPresFromDB(double fTemp)
        {
            double t = fTemp + RankineOffset;
            double lnPws;
            if (fTemp < FreezingPoint)
            {
                lnPws = -1.0214165e4 / t - 4.8932428 - 5.3765794e-3 * t + 1.9202377e-7 * t * t
                        + 3.5575832e-10 * Math.Pow(t, 3) - 9.0344688e-14 * Math.Pow(t, 4) + 4.1635019 * Math.Log(t);
            }
            else
            {
                lnPws = -1.0440397e4 / t - 1.1294650e1 - 2.7022355e-2 * t + 1.2890360e-5 * t * t
                        - 2.4780681e-9 * Math.Pow(t, 3) + 6.5459673 * Math.Log(t);
            }
            return Math.Exp(lnPws);
        }

        public static double VaporPresFromRH(double fBaPres, double fRelHum, double fSatVaPres)
        {
            return fRelHum / 100.0 * fSatVaPres;
        }

        public static double RelHumFromVP(double fVaPres, double fSatVaPres)
        {
            return 100.0 * fVaPres / fSatVaPres;
        }

        public static double SpecHumFromVP(double fBaPres, double fVaPres)
        {
            return MolecularWeightRatio * fVaPres / (fBaPres - fVaPres);
        }

        public static double VaporPresFromSH(double fBaPres, double fSpecHum)
        {
            return fBaPres * fSpecHum / (MolecularWeightRatio + fSpecHum);
        }

        /// <summary>
        /// The temperature whose saturation vapour pressure is the given vapour pressure.
        /// </summary>
        public static double DewPointFromVP(double fVaPres)
        {
            return Solve(t => SatVaporPresFromDB(t), fVaPres, -148.0, 392.0);
        }

        public static double EnthalpyFromDBSH(double fDryBulb, double fSpecHum)
        {
            return PhysicalConstants.AirSpecificHeat * fDryBulb + fSpecHum * (1061.0 + 0.444 * fDryBulb);
        }

        public static double SpecHumFromDBEN(double fBaPres, double fDryBulb, double fEnth)
        {
            return (fEnth - PhysicalConstants.AirSpecificHeat * fDryBulb) / (1061.0 + 0.444 * fDryBulb);
        }

        /// <summary>
        /// Humidity ratio from dry bulb, thermodynamic wet bulb and the saturation humidity ratio at
        /// the wet bulb; over ice when the wet bulb is below freezing.
        /// </summary>
        public static double SpecHumFromDBWB(double fBaPres, double fDryBulb, double fSASpecHum, double fWetBulb)
        {
            if (fWetBulb < FreezingPoint)
            {
                return ((1220.0 - 0.04 * fWetBulb) * fSASpecHum - PhysicalConstants.AirSpecificHeat * (fDryBulb - fWetBulb))
                       / (1220.0 + 0.444 * fDryBulb - 0.48 * fWetBulb);
            }
            return ((1093.0 - 0.556 * fWetBulb) * fSASpecHum - PhysicalConstants.AirSpecificHeat * (fDryBulb - fWetBulb))
                   / (1093.0 + 0.444 * fDryBulb - fWetBulb);
        }

        /// <summary>
        /// The thermodynamic wet bulb at which SpecHumFromDBWB gives back the humidity ratio.
        /// </summary>
        public static double WetBulbFromDBSH(double fBaPres, double fDryBulb, double fSpecHum)
        {
            return Solve(
                t => SpecHumFromDBWB(fBaPres, fDryBulb, SpecHumFromVP(fBaPres, SatVaporPresFromDB(t)), t),
                fSpecHum, -148.0, fDryBulb);
        }

        /// <summary>
        /// Every property of the state given by dry bulb and relative humidity.
        /// </summary>
        public static void Psy_ALL_DB_RH(double fBaPres,
            ref double fDryBulb, ref double fRelHum, ref double fDewPt,
            ref double fEnth, ref double fSpecHum, ref double fSpecVol,
            ref double fVaPres, ref double fWetBulb)
        {
            fVaPres = VaporPresFromRH(fBaPres, fRelHum, SatVaporPresFromDB(fDryBulb));
            fSpecHum = SpecHumFromVP(fBaPres, fVaPres);
            fDewPt = DewPointFromVP(fVaPres);
            fEnth = EnthalpyFromDBSH(fDryBulb, fSpecHum);
            fSpecVol = 0.370486 * (fDryBulb + RankineOffset) * (1.0 + 1.607858 * fSpecHum) / fBaPres;
            fWetBulb = WetBulbFromDBSH(fBaPres, fDryBulb, fSpecHum);
        }

        /// <summary>
        /// Bisection for the x in [low, high] where the rising function f reaches target.
        /// </summary>
        private static double Solve(Func<double, double> f, double target, double low, double high)
        {
            for (int i = 0; i < 100 && high - low > 1e-9; i++)
            {
                double mid = (low + high) / 2.0;
                if (f(mid) < target) low = mid; else high = mid;
            }
            return (low + high) / 2.0;
        }
    }
}

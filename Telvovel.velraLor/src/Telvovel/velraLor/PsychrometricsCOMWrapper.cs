/*
 * Exposes the static Psychrometrics calculations to COM clients, which can call only instance
 * members. Each wrapper method passes its arguments unchanged to the static method of the same
 * name and returns any result. The fixed Guid keeps the class identity stable for registered
 * clients, and AutoDual gives them a dual interface. Obsolete warns .NET callers to use
 * Psychrometrics directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor
{
    [ObsoleteAttribute("Only for COM interop. Use Psychrometrics class directly")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8FA70D14-9E94-4434-B1A2-4AA1405DAEBB")]
    [ComVisibleAttribute(true)]
    public class PsychrometricsCOMWrapper
    {
        /// <summary>
        /// The attribute is repeated on every method; setting it to false on one would hide just
        /// that method from COM.
        /// </summary>
        [ComVisibleAttribute(true)]
        public double WetBulbFromDBSH(double fBaPres, double fDryBulb, double fSpecHum)
        {
            return Psychrometrics.WetBulbFromDBSH(fBaPres, fDryBulb, fSpecHum);
        }

        [ComVisibleAttribute(true)]
        public double BaromPres(double fAlt)
        {
            return Psychrometrics.BaromPres(fAlt);
        }

        [ComVisibleAttribute(true)]
        public double DewPointFromVP(double fVaPres)
        {
            return Psychrometrics.DewPointFromVP(fVaPres);
        }

        [ComVisibleAttribute(true)]
        public double EnthalpyFromDBSH(double fDryBulb, double fSpecHum)
        {
            return Psychrometrics.EnthalpyFromDBSH(fDryBulb, fSpecHum);
        }

        /// <summary>
        /// The eight ref parameters pass straight through, so whatever Psychrometrics.Psy_ALL_DB_RH
        /// writes into them reaches the COM caller's variables.
        /// </summary>
        [ComVisibleAttribute(true)]
        public void Psy_ALL_DB_RH(double fBaPres,
            ref double fDryBulb, ref double fRelHum, ref double fDewPt,
            ref double fEnth, ref double fSpecHum, ref double fSpecVol,
            ref double fVaPres, ref double fWetBulb)
        {
            Psychrometrics.Psy_ALL_DB_RH(fBaPres,
                ref fDryBulb, ref fRelHum, ref fDewPt,
                ref fEnth, ref fSpecHum, ref fSpecVol,
                ref fVaPres, ref fWetBulb);
        }

        [ComVisibleAttribute(true)]
        public double RelHumFromVP(double fVaPres, double fSatVaPres)
        {
            return Psychrometrics.RelHumFromVP(fVaPres, fSatVaPres);
        }


        [ComVisibleAttribute(true)]
        public double SatVaporPresFromDB(double fTemp)
        {
            return Psychrometrics.SatVaporPresFromDB(fTemp);
        }

        [ComVisibleAttribute(true)]
        public double SpecHumFromVP(double fBaPres, double fVaPres)
        {
            return Psychrometrics.SpecHumFromVP(fBaPres, fVaPres);
        }

        [ComVisibleAttribute(true)]
        public double SpecHumFromDBEN(double fBaPres, double fDryBulb, double fEnth)
        {
            return Psychrometrics.SpecHumFromDBEN(fBaPres, fDryBulb, fEnth);
        }

        /// <summary>
        /// Argument order must match Psychrometrics.SpecHumFromDBWB exactly, because every
        /// parameter is a double and a swap would still compile.
        /// </summary>
        [ComVisibleAttribute(true)]
        public double SpecHumFromDBWB(double fBaPres, double fDryBulb,
            double fSASpecHum, double fWetBulb)
        {
            return Psychrometrics.SpecHumFromDBWB(fBaPres, fDryBulb,
                fSASpecHum, fWetBulb);
        }

        [ComVisibleAttribute(true)]
        public double VaporPresFromRH(double fBaPres, double fRelHum, double fSatVaPres)
        {
            return Psychrometrics.VaporPresFromRH(fBaPres, fRelHum, fSatVaPres);
        }

        [ComVisibleAttribute(true)]
        public double VaporPresFromSH(double fBaPres, double fSpecHum)
        {
            return Psychrometrics.VaporPresFromSH(fBaPres, fSpecHum);
        }
    }
}

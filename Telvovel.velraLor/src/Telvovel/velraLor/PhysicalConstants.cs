namespace Telvovel.velraLor
{
    /// <summary>
    /// Float constants in English units unless the name says otherwise. Water_RHO_CP_K is the only
    /// double.
    /// </summary>
    public static class PhysicalConstants
    {
        // Used by both physical and english system.
        public const float AirDensity = 0.075F; // (/f"Unit:lb/ft^3/f","f"Name:Air Density/f")
        /// <summary>
        /// Combined with AirDensity and MinutesPerHour: 0.075 * 0.24 * 60 = 1.08.
        /// </summary>
        public const float AirSpecificHeat = 0.24F; // (/f"Unit:btu/lbm degf/f","f"Name:Specific Heat of Air at Atm. Pressure and Temp. < 100 Deg.F/f")
        public const float WaterEnthalpyOfEvaporation = 1054.8F; // (/f"Unit:btu/lbm/f","f"Name:Enthalpy of Evaporation for Water at 40 Deg.F/f")
        public const float WaterDensity = 62.3F; // (/f"Unit:lb/ft^3/f","f"Name:Specific Weight of Water at 40 Deg.F/f")
        public const float WaterHeatContent = 1.0F; // (/f"Unit:btu/lbm deg.F/f","f"Name:Heat Content of Water at Atm. Pressure/f")
        public const double Water_RHO_CP_K = 0.500448;
        public const float AtmStandardPressure = 14.696F; // (/f"Unit:psi/f","f"Name:Atmospheric Standard Pressure at Sea Level/f")

        // special english units only
        public const float Pwr_BTUHperKW = 3412.121F; //REAL constant 3412.121 M  # (BTUH/kW) ;
        /// <summary>
        /// Equals Pwr_BTUHperKW * Pwr_MBHperBTUH: 3412.121 * 0.001 = 3.412121.
        /// </summary>
        public const float Pwr_MBHperKW = 3.412121F;//REAL constant  3.412121 M  # (MBH/kW);
        public const float Pwr_KWperBHP = 0.7456999F;//REAL constant  0.7456999 M  # (kW/BHP);
        public const float Pwr_MBHperBTUH = 0.001F; //REAL constant  1.0/1000.0 M  # (MBH/BTUH);
        public const float Pwr_BTUperLBMdegF = 1.0F; //REAL constant  1.0 M # (BTU/(lbm*degF));
        public const float Pwr_KWperCFMInchesWG = 0.00011732F;//REAL constant  0.00011732 M  # (kW/(CFM*inchesWG));
        public const float Pwr_MBHperTon = 12.0F;//REAL constant  12 M  # (MBH/ton);
        /// <summary>
        /// Equals Pwr_MBHperTon / Pwr_MBHperBTUH: 12 / 0.001 = 12000.
        /// </summary>
        public const float Pwr_BTUHperTon = 12000.0F; //REAL constant 12000 M # (BTUH/ton);

        // special english to Metric
        public const float Pwr_KWperW = 1.0F / 1000.0F; //REAL constant  1.0 / 1000.0 M; // (kW/W);
        /// <summary>
        /// The float result of 1 / Pwr_KWperW. Because 0.001F is not exact, this is not 1000.
        /// </summary>
        public const float Pwr_WperKW = 999.99994F; // (W/kW);
        public const float Pwr_BTUHperW = 3.412121F; //               REAL constant  Pwr_BTUHperKW / 1000.0 M; // (BTUH/W);
        /// <summary>
        /// One ton, 12000 BTUH * 0.29307285, is about 3516.9 W.
        /// </summary>
        public const float Pwr_WperBTUH = 0.29307285F; //               REAL constant (1.0  * 1000.0) / Pwr_BTUHperKW M; // (W/BTUH);
        public const float Pwr_BTUperKBTU = 1000.0F; //               REAL constant 1000.0 M; // (BTU/KBTU);
        public const float Pwr_KBTUperBTU = 1.0F / 1000.0F; //               REAL constant 1.0 / 1000.0 M; // (KBTU/BTU);
        public const float Vol_GALperCUFT = 7.48F; //REAL constant 7.48 M;
        public const int MinutesPerHour = 60; //REAL constant 60 M;
        public const float Length_MMPerInch = 25.4F; //REAL constant 25.4 M;
        /// <summary>
        /// 12 * Length_MMPerInch.
        /// </summary>
        public const float Length_MMPerFoot = 304.8F; //REAL constant 304.8 M;
        public const float Length_InchPerMM = 0.03937008F; //REAL constant 1.0/25.4 M;
        public const float Length_FeetPerMM = 0.00328084F; //REAL constant 1.0/304.8 M;


    }
}

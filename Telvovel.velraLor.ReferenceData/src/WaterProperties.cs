/*
 * Looks up water properties by Fahrenheit temperature: specific heat by linear interpolation in a
 * 19-point table from 32 to 212 °F, and density from a quadratic in temperature. The static
 * constructor fills the parallel temperature and specific-heat arrays before any member is used,
 * and both lookups clamp inputs to the 32–212 °F range.
 */
using System;

namespace Telvovel.velraLor.ReferenceData
{
    public static class WaterProperties
    {
        public const double RHOCPK_WATER = PhysicalConstants.Water_RHO_CP_K; // watt hours/ ft^3 -deg Fahrenheit, www.engineeringtoolbox.com

        /// <summary>
        /// Sizes both arrays and must equal the number of entries InitSpecHtCpyData writes.
        /// </summary>
        private const Int16 NUMTEMPS = 19;

        private static float[] m_fTemps = new float[NUMTEMPS];
        private static float[] m_fSHCs = new float[NUMTEMPS];
        public static double AverageSpecificHeatCapacity = 1.001426316;

        static WaterProperties()
        {
            InitSpecHtCpyData();
        }

        private static void InitSpecHtCpyData()
        {
            m_fTemps[0] = 32;
            m_fTemps[1] = 40;
            m_fTemps[2] = 50;
            m_fTemps[3] = 60;
            m_fTemps[4] = 70;
            m_fTemps[5] = 80;
            m_fTemps[6] = 90;
            m_fTemps[7] = 100;
            m_fTemps[8] = 110;
            m_fTemps[9] = 120;
            m_fTemps[10] = 130;
            m_fTemps[11] = 140;
            m_fTemps[12] = 150;
            m_fTemps[13] = 160;
            m_fTemps[14] = 170;
            m_fTemps[15] = 180;
            m_fTemps[16] = 190;
            m_fTemps[17] = 200;
            m_fTemps[18] = 212;
            m_fSHCs[0] = (float)1.007;
            m_fSHCs[1] = (float)1.004;
            m_fSHCs[2] = (float)1.002;
            m_fSHCs[3] = (float)1.000;
            m_fSHCs[4] = (float).999;
            m_fSHCs[5] = (float).998;
            m_fSHCs[6] = (float).998;
            m_fSHCs[7] = (float).998;
            m_fSHCs[8] = (float).999;
            m_fSHCs[9] = (float).999;
            m_fSHCs[10] = (float).999;
            m_fSHCs[11] = (float).999;
            m_fSHCs[12] = (float)1.000;
            m_fSHCs[13] = (float)1.001;
            m_fSHCs[14] = (float)1.002;
            m_fSHCs[15] = (float)1.003;
            m_fSHCs[16] = (float)1.004;
            m_fSHCs[17] = (float)1.005;
            m_fSHCs[18] = (float)1.0101;
        }

        public static float GetSpecHtCpy(float fFTemp)
        {
            float fRes;

            // Outside the table the end values are returned rather than extrapolated.
            if (fFTemp <= 32)
                fRes = m_fSHCs[0];
            else if (fFTemp >= 212)
                fRes = m_fSHCs[NUMTEMPS - 1];
            else
            {
                int i;

                // Finds the segment with m_fTemps[i] < fFTemp <= m_fTemps[i + 1]; the clamping
                // branches above guarantee a match before i reaches 18.
                for (i = 0; i < 18; ++i)
                {
                    if ((fFTemp > m_fTemps[i]) && (fFTemp <= m_fTemps[i + 1]))
                        break;
                }

                // Linear interpolation within the segment, e.g. 45 °F: segment 40–50, (1.002 -
                // 1.004) / 10 * 5 + 1.004 = 1.003.
                fRes = (((m_fSHCs[i + 1] - m_fSHCs[i]) / (m_fTemps[i + 1] - m_fTemps[i])) *
                       (fFTemp - m_fTemps[i])) + m_fSHCs[i];
            }

            return fRes;
        }

        public static float GetDensity(float fFTemp)
        {
            if (fFTemp < 32)
                fFTemp = 32;

            if (fFTemp > 212)
                fFTemp = 212;

            // Input is clamped to 32–212 °F first; at 32 °F this gives -0.01024 + 0.0128 + 8.3463
            // ≈ 8.3489.
            return -.00001f*fFTemp*fFTemp + .0004f*fFTemp + 8.3463f;
        }
    }
}

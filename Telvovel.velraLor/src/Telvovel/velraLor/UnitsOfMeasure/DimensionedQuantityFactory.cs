/*
 * Creates the concrete DimensionedQuantity for a unit of measure and keeps the reverse map from
 * subclass type to unit, which the base class reads to learn an instance's unit. The static
 * constructor builds that map once, before first use, by asking TryCreate for a throwaway instance
 * of each ID in Units.AllUnitConversionIDs and recording its runtime type. TryCreate's switch is
 * thus the single place where a unit and its class are paired: a subclass without a case there has
 * no readable UnitsOfMeasure, and FromEnglish rejects its ID.
 */
using System;
using System.Collections.Generic;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    static class DimensionedQuantityFactory
    {
        /// <summary>
        /// Filled only by PopulateMap; each class appears in one case of TryCreate, so each type
        /// maps to exactly one ID.
        /// </summary>
        private static Dictionary<Type, UnitConversionIDs> map = new Dictionary<Type, UnitConversionIDs>();

        static DimensionedQuantityFactory()
        {
            PopulateMap();
        }

        private static void PopulateMap()
        {
            foreach(var uom in Units.AllUnitConversionIDs)
            {
                // Building an instance inside the static constructor works because the base
                // constructor only sets Quantity and never reads this map. IDs with no class
                // return null and are left out.
                var dummy = TryCreate(0, uom);
                if(dummy != null)
                {
                    map[dummy.GetType()] = uom;
                }
            }
        }

        /// <summary>
        /// Returns null rather than throwing for an unlisted ID so PopulateMap can probe every ID;
        /// FromEnglish turns that null into an error.
        /// </summary>
        static DimensionedQuantity TryCreate(float value, UnitConversionIDs units)
        {
            switch (units)
            {
                case UnitConversionIDs.INCH_TO_MM:
                    return new Length_Inch_MM(value);
                case UnitConversionIDs.FT_TO_MM:
                    return new Length_Foot_MM(value);
                case UnitConversionIDs.MILE_TO_KM:
                    return new Length_Mile_KM(value);
                case UnitConversionIDs.FT_TO_M:
                    return new Length_Foot_M(value);

                case UnitConversionIDs.F_TO_C:
                    return new Temperature(value);

                case UnitConversionIDs.DELTA_T:
                    return new TemperatureDelta(value);

                case UnitConversionIDs.WSQFT_TO_WSQM:
                    return new Power_WSQFT(value);
                case UnitConversionIDs.MBH_TO_KW:
                    return new Power_MBH(value);
                case UnitConversionIDs.BTUHR_TO_W:
                    return new Power_BTUh(value);
                case UnitConversionIDs.BTUHR_PERSON:
                    return new Power_BTUhPerPerson(value);
                case UnitConversionIDs.KW_TO_KW:
                    return new Power_kW(value);
                case UnitConversionIDs.W_TO_W:
                    return new Power_W(value);

                case UnitConversionIDs.PCT_TO_PCT:
                    return new Percentage(value);

                case UnitConversionIDs.GPM_TO_LPS:
                    return new Flow_GPM(value);

                case UnitConversionIDs.CFM_TO_LPS:
                    return new Airflow_CFM(value);
                case UnitConversionIDs.CFMSQFT_TO_LSSQM:
                    return new Airflow_CFMSQFT(value);
                case UnitConversionIDs.CFM_PERSON:
                    return new Airflow_CFMPerson(value);
                case UnitConversionIDs.PCT_SUPPLY_AIR:
                    return new Airflow_PCTSupply(value);
                case UnitConversionIDs.ACH:
                    return new Airflow_ACH(value);

                case UnitConversionIDs.SQFT_PERSON:
                    return new Occupancy_SQFTPerPerson(value);

                case UnitConversionIDs.FOOT_CANDLE:
                    return new Illum_FootCandle(value);
                case UnitConversionIDs.LUX:
                    return new Illum_LUX(value);

                case UnitConversionIDs.PEOPLE:
                    return new Occupancy_People(value);
                
                case UnitConversionIDs.SQFT_TO_SQM:
                    return new Area(value);
                case UnitConversionIDs.CUFT_TO_M3:
                    return new Volume(value);
                case UnitConversionIDs.LATITUDE:
                    return new DegLatitude(value);
                case UnitConversionIDs.LONGITUDE:
                    return new DegLongitude(value);

                case UnitConversionIDs.NONDIMENSIONAL:
                    return new Nondimensional(value);
                case UnitConversionIDs.ANGLE_DEGREES:
                    return new AngleDegrees(value);
            }
            return null;
        }

        /// <summary>
        /// The value is taken as already in English units and stored unchanged; an ID with no class
        /// throws ArgumentException.
        /// </summary>
        internal static DimensionedQuantity FromEnglish(float value, UnitConversionIDs units)
        {
            var ret = TryCreate(value, units);
            if (ret == null)
                throw new ArgumentException($"There is no DimensionedQuantity class for {units}");
            return ret;
        }

        internal static DimensionedQuantity FromMetric(float value, UnitConversionIDs units)
        {
            return FromEnglish(Units.MetricToEnglishF(value, units), units);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a type not in the map, such as the abstract base itself.
        /// </summary>
        internal static UnitConversionIDs UnitsOfMeasureFor<T>() where T:DimensionedQuantity
            => map[typeof(T)];

        internal static UnitConversionIDs UnitsOfMeasureFor(DimensionedQuantity d)
            => map[d.GetType()];
    }
}

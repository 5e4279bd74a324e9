using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Telvovel.velraLor.UnitsOfMeasure
{
  /// <summary>
  /// Extension helpers on UnitConversionIDs; IsFeetInchesIP is true only for the two foot-based
  /// length IDs, FT_TO_M and FT_TO_MM.
  /// </summary>
  public static class UnitConversionIDExtensions
  {
    /// <summary>
    /// Gets whether this <see cref="UnitConversionIDs"/>, which is a language-neutral unit conversion identifier is a feet/inch dim quantities. IP.
    /// </summary>
    public static bool IsFeetInchesIP(this UnitConversionIDs unitID) =>
    unitID == UnitConversionIDs.FT_TO_M || unitID == UnitConversionIDs.FT_TO_MM;
  }

  /// <summary>
  /// Provides a convenient schemes for converting back and forth between English 
  /// and Metric units.
  /// Note that not described here are unusual units of measure used for things like
  /// chillers (EER) and electric heating coils & instantaneous water heaters (kW/ft^2).
  /// </summary>
  [ComVisible(false)]
  public static class Units
  {

    /// <summary>
    /// Forwards the DimensionedQuantity's quantity and unit ID to the scalar overload, widening the
    /// quantity to double first.
    /// </summary>
    public static double EnglishToMetric(DimensionedQuantity d) => EnglishToMetric(d.Quantity, d.UnitsOfMeasure);


    /// <summary>
    /// KEEP IN SYNC WITH C++ CHM in the Units Library
    /// UNITS_ConvertEnglishToMetric
    /// from English to metric value
    /// </summary>
    public static double EnglishToMetric(double fEnglishValue, UnitConversionIDs nUnitConvID)
    {
      return ConvertValue(fEnglishValue, nUnitConvID, UnitOfMeasureSystem.UNITS_IN_ENGLISH, UnitOfMeasureSystem.UNITS_IN_METRIC);
    }



    /// <summary>
    /// KEEP IN SYNC WITH C++ CHM in the Units Library
    /// Convert Metric to English
    /// UNITS_ConvertMetricToEnglish
    /// </summary>
    public static double MetricToEnglish(DimensionedQuantity d) => MetricToEnglish(d.Quantity, d.UnitsOfMeasure);



    /// <summary>
    /// KEEP IN SYNC WITH C++ CHM in the Units Library
    /// Convert Metric to English
    /// UNITS_ConvertMetricToEnglish
    /// </summary>
    public static DimensionedQuantity MetricToEnglishDQ(DimensionedQuantity d)  => MetricToEnglishDQ(d.Quantity, d.UnitsOfMeasure);



    /// <summary>
    /// KEEP IN SYNC WITH C++ CHM in the Units Library
    /// Convert Metric to English
    /// UNITS_ConvertMetricToEnglish
    /// </summary>
    public static double MetricToEnglish(double metricValue, UnitConversionIDs nUnitConvID)
    {
      return ConvertValue(metricValue, nUnitConvID, UnitOfMeasureSystem.UNITS_IN_METRIC, UnitOfMeasureSystem.UNITS_IN_ENGLISH);
    }

    /// <summary>
    /// KEEP IN SYNC WITH C++ CHM in the Units Library
    /// Convert Metric to English
    /// UNITS_ConvertMetricToEnglish
    /// </summary>
    public static DimensionedQuantity MetricToEnglishDQ(double metricValue, UnitConversionIDs nUnitConvID) => DimensionedQuantity.FromEnglish
      ((float)ConvertValue(metricValue, nUnitConvID, UnitOfMeasureSystem.UNITS_IN_METRIC, UnitOfMeasureSystem.UNITS_IN_ENGLISH), nUnitConvID);


    /// <summary>
    /// Converts a value from metric to English, returning the result as a float.
    /// </summary>
    public static float MetricToEnglishF(double metricValue, UnitConversionIDs nUnitConvID) => (float)MetricToEnglish(metricValue, nUnitConvID);


    /// <summary>
    /// Implementation of common conversion code.
    /// KEEP IN SYNC WITH C++ CHM in the Units Library
    /// UNITS_ConvertUnits
    /// </summary>
    internal static double ConvertValue(double fValue, UnitConversionIDs nUnitConvID, UnitOfMeasureSystem nConvertUnitFrom, UnitOfMeasureSystem nConvertUnitTo)
    {
      // Stays 0 when the target system matches neither case below, so an unlisted target yields 0
      // rather than the input.
      double fConvertedValue = 0;

      // Same source and target system means no conversion, so the value is returned unchanged
      // before any table lookup.
      if (nConvertUnitFrom == nConvertUnitTo)
      {
        return fValue;
      }

      // NO_CONV returns the input as is and never reaches the multiplier table.
      if (nUnitConvID == UnitConversionIDs.NO_CONV)
      {
        return fValue;
      }

      switch (nUnitConvID)
      {
        // Temperature has an offset as well as a scale, so it cannot use the shared multiplier
        // path. Example: 212 F becomes (212 - 32) * 5 / 9 = 100 C.
        case UnitConversionIDs.F_TO_C:
          {
            switch (nConvertUnitTo)
            {
              case UnitOfMeasureSystem.UNITS_IN_ENGLISH:
                {
                  // Convert Celsius to Fahrenheit
                  fConvertedValue = ((9.0 * fValue) / 5.0 + 32.0);
                  break;
                }
              case UnitOfMeasureSystem.UNITS_IN_METRIC:
                {
                  // Convert Fahrenheit to Celsius
                  fConvertedValue = (((fValue - 32.0) * 5.0) / 9.0);
                  break;
                }
            }

            ;
            break;
          }
        // Enthalpy also has an offset, applied before scaling toward metric and after scaling
        // back. Example: 100 BTU/lb becomes (100 - 7.687) * 2.326, about 214.7 kJ/kg.
        case UnitConversionIDs.BTULB_TO_KJKG:
          {
            switch (nConvertUnitTo)
            {
              case UnitOfMeasureSystem.UNITS_IN_ENGLISH:
                {
                  // convert KJ/KG to BTU/lb
                  fConvertedValue = ((fValue / 2.326) + 7.687);
                  break;
                }
              case UnitOfMeasureSystem.UNITS_IN_METRIC:
                {
                  // convert BTU/lb to KJ/KG
                  fConvertedValue = (((fValue - 7.687)) * 2.326);
                  break;
                }
            }

            ;

            break;
          }
        // Every other ID is a pure ratio, so going to English divides by the same factor that
        // going to metric multiplies by. A round trip gives back the input, apart from rounding.
        default:
          {
            switch (nConvertUnitTo)
            {
              case UnitOfMeasureSystem.UNITS_IN_ENGLISH:
                {
                  // Throws KeyNotFoundException if the ID has no entry in
                  // UnitConversionData.Entries.
                  fConvertedValue = fValue / UnitConversionData.Entries[nUnitConvID].EnglishToMetricMultiplier;
                  break;
                }
              case UnitOfMeasureSystem.UNITS_IN_METRIC:
                {
                  fConvertedValue = fValue * UnitConversionData.Entries[nUnitConvID].EnglishToMetricMultiplier;
                  break;
                }
            }

            ;
            break;
          }

      }

      return fConvertedValue;
    }


    /// <summary>
    /// Passes through a float, so precision is lost before the Length_Foot_MM is built.
    /// </summary>
    public static Length_Foot_MM MetricToLength_Foot_MM(double metricValue) => new Length_Foot_MM(Units.MetricToEnglishF(metricValue, UnitConversionIDs.FT_TO_MM));


    /// <summary>
    /// Enum.GetValues is evaluated once, when the type initializes, and includes every declared
    /// member, NO_CONV among them.
    /// </summary>
    public static IEnumerable<UnitConversionIDs> AllUnitConversionIDs { get; } = (IEnumerable<UnitConversionIDs>)Enum.GetValues(typeof(UnitConversionIDs));


  }

  /// <summary>
  /// Exposes the unit ID list to COM clients, which cannot use the generic IEnumerable&lt;T&gt;
  /// from Units.
  /// </summary>
  [Obsolete("For COM interop"), ComVisible(true), Guid("59D52D16-75D2-4103-B2A4-2CFECA1C39BB")]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class UnitsCOMHelper
  {
    [Obsolete("For COM interop"), ComVisible(true)]
    public IEnumerable AllUnits => Units.AllUnitConversionIDs;

    [Obsolete("For COM interop"), ComVisible(true)]
    public int Count => Units.AllUnitConversionIDs.Count();
  }
}

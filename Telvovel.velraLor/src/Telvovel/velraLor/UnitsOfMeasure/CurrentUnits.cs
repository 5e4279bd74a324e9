/*
 * Holds the process-wide choice of English or metric units and turns quantities, which are stored
 * in English units, into numbers and labels for that choice, and back. Label picks a string from
 * UnitConversionData by system and by UseStandardLabels. The formatting methods convert through
 * ConvertEnglishToCurrent and then append that label. Values pass through unchanged in English
 * mode and go through Units.ConvertValue only in metric mode. CurrentUnitsCOMHelper forwards to
 * the same static state, because COM reaches only instance members.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
  [ComVisible(false)]
  public static class CurrentUnits
  {
    public static Boolean UseStandardLabels { get; set; } = true;
    /// <summary>
    /// Shared by every method here and by CurrentUnitsCOMHelper; with the English default every
    /// conversion returns its input until this is set to metric.
    /// </summary>
    public static UnitOfMeasureSystem CurrentUnitOfMeasureSystem { get; set; } = UnitOfMeasureSystem.UNITS_IN_ENGLISH;

        public static bool InEnglish => CurrentUnitOfMeasureSystem == UnitOfMeasureSystem.UNITS_IN_ENGLISH;
        public static bool InMetric => CurrentUnitOfMeasureSystem == UnitOfMeasureSystem.UNITS_IN_METRIC;


        public static string LabelInCurrentUnits(DimensionedQuantity v)
            => LabelInCurrentUnits(v.UnitsOfMeasure);
        public static string LabelInCurrentUnits(DimensionInfo f)
            => LabelInCurrentUnits(f.UnitsOfMeasure);

        public static string LabelInCurrentUnits(UnitConversionIDs nUnitConvID) => Label(nUnitConvID, CurrentUnits.CurrentUnitOfMeasureSystem);


        public static string Label(UnitConversionIDs nUnitCnvID, UnitOfMeasureSystem nUnitSystem)
  {
    string s = "";
  
    // A system other than the two cases below leaves s empty, so an empty string is returned
    // rather than an exception.
    switch (nUnitSystem)
    {
      case UnitOfMeasureSystem.UNITS_IN_ENGLISH:
        if (UseStandardLabels)
        {
          s = UnitConversionData.Entries[nUnitCnvID].EnglishLabel;
        }
        else
        {
          s = UnitConversionData.Entries[nUnitCnvID].EnglishLabelExtended;
        }
        break;

      case UnitOfMeasureSystem.UNITS_IN_METRIC:
        if (UseStandardLabels)
        {
                    s = UnitConversionData.Entries[nUnitCnvID].MetricLabel;
        }
        else
        {
                    s = UnitConversionData.Entries[nUnitCnvID].MetricLabelExtended;
        }
        break;
    }
    return s;
  }


  public static String FormatQuantity(UnitConversionIDs unitID, double quantity, String numericFormat)
  {
    String s;
    // Feet-and-inches units are written by FeetInches and ignore numericFormat only in English
    // mode; in metric mode they take the numeric path.
    if (InEnglish && unitID.IsFeetInchesIP())
    {
      s = FeetInches.FormatAsFeetAndInches(quantity);
    }
    else
    {
      // The specifier is spliced into a composite format: numericFormat "F1" gives "{0:F1}", so
      // 3.14159 prints as 3.1 in a culture using a point.
      s = string.Format("{0:" + numericFormat + "}", ConvertEnglishToCurrent(quantity, unitID));
    }
    return s;
  }


  public static String FormatQuantity(String numericFormat, DimensionedQuantity dq)
  {
    return FormatQuantity(dq.UnitsOfMeasure, dq.Quantity, numericFormat);
  }

  public static String Format(String numericFormat, DimensionedQuantity dq)
  {
            // The label, when added, follows the number after one space and comes from
            // LabelInCurrentUnits.
            string s = FormatQuantity(numericFormat, dq);

            // No labels for "feet-inches" IP, else labels
            if (InMetric || !dq.UnitsOfMeasure.IsFeetInchesIP())
                s += " " + CurrentUnits.LabelInCurrentUnits(dq);

    return s;
  }


  /// <summary>
  /// With one argument C# picks this overload over the next, since it needs no default argument;
  /// both give the same result without an override.
  /// </summary>
  public static float CnvEnglishToCurrent(DimensionedQuantity d)
            => ConvertEnglishToCurrentF(d.Quantity, d.UnitsOfMeasure);

        public static float CnvEnglishToCurrent(DimensionedQuantity d, float? metricOverride = null)
            => ConvertEnglishToCurrentF(d.Quantity, d.UnitsOfMeasure, metricOverride);

        /// <summary>
        /// In metric mode a non-null metricOverride is returned in place of the conversion, e.g.
        /// value 10 with override 3 gives 3; in English mode the value comes back unchanged and any
        /// override is ignored.
        /// </summary>
        public static double ConvertEnglishToCurrent(double fEnglishValue, UnitConversionIDs nUnitConvID, double? metricOverride = null)
  {
    double ret = 0;

    if (InMetric)
    {
            ret = metricOverride ?? Units.ConvertValue(fEnglishValue, nUnitConvID, UnitOfMeasureSystem.UNITS_IN_ENGLISH, CurrentUnitOfMeasureSystem);
    }
    else
    {
      ret = fEnglishValue;
    }

    return ret;
  }

        public static float ConvertEnglishToCurrentF(float fEnglishValue, UnitConversionIDs nUnitConvID, float? metricOverride = null)
            => (float)ConvertEnglishToCurrent(fEnglishValue, nUnitConvID, metricOverride);

        /// <summary>
        /// Inverse of ConvertEnglishToCurrent, without an override: metric input goes from the
        /// current system to English.
        /// </summary>
        public static double CnvCurrentToEnglish(double fValue, UnitConversionIDs nUnitConvID)
        {
            double ret = 0;

            if (InMetric)
            {
                ret = Units.ConvertValue(fValue, nUnitConvID, CurrentUnitOfMeasureSystem, UnitOfMeasureSystem.UNITS_IN_ENGLISH);
            }
            else
            {
                ret = fValue;
            }

            return ret;
        }

        public static float CnvCurrentToEnglishF(float fValue, UnitConversionIDs nUnitConvID)
            => (float)CnvCurrentToEnglish(fValue, nUnitConvID);


        public static DimensionedQuantity ToEnglish(float value, UnitConversionIDs units)
            => DimensionedQuantity.FromEnglish(CnvCurrentToEnglishF(value, units), units);

        /// <summary>
        /// The double result is narrowed to float because Quantity is a float.
        /// </summary>
        public static DimensionedQuantity ToEnglish(double value, UnitConversionIDs units)
            => DimensionedQuantity.FromEnglish((float)CnvCurrentToEnglish(value, units), units);
    }


    /// <summary>
    /// Each member forwards to CurrentUnits, so setting a property here changes the one shared
    /// state seen by .NET callers too.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("59D52D16-75D2-4103-B2A4-2CFECA1C39BA")]
    [ComVisible(true)]
    public class CurrentUnitsCOMHelper
    {
        public UnitOfMeasureSystem CurrentUnitOfMeasureSystem
        {
            get => CurrentUnits.CurrentUnitOfMeasureSystem;
            set => CurrentUnits.CurrentUnitOfMeasureSystem = value;
        }

        public bool InEnglish => CurrentUnits.InEnglish;
        public bool InMetric => CurrentUnits.InMetric;

        public bool UseStandardLabels
        {
            get => CurrentUnits.UseStandardLabels;
            set => CurrentUnits.UseStandardLabels = value;
        }

        public string LabelInCurrentUnits(UnitConversionIDs nUnitConvID)
            => CurrentUnits.LabelInCurrentUnits(nUnitConvID);


        public string Label(UnitConversionIDs nUnitCnvID, UnitOfMeasureSystem nUnitSystem)
            => CurrentUnits.Label(nUnitCnvID, nUnitSystem);

        public string FormatQuantity(UnitConversionIDs unitID, double quantity, string numericFormat)
            => CurrentUnits.FormatQuantity(unitID, quantity, numericFormat);

        public string FormatQuantity(string numericFormat, DimensionedQuantity dq)
            => CurrentUnits.FormatQuantity(dq.UnitsOfMeasure, dq.Quantity, numericFormat);

        public string Format(string numericFormat, DimensionedQuantity dq)
            => CurrentUnits.Format(numericFormat, dq);

        /// <summary>
        /// No override is passed, so COM callers always get the computed value in metric mode.
        /// </summary>
        public double CnvEnglishToCurrent(double fEnglishValue, UnitConversionIDs nUnitConvID)
            => CurrentUnits.ConvertEnglishToCurrent(fEnglishValue, nUnitConvID);

        public double CnvCurrentToEnglish(double fValue, UnitConversionIDs nUnitConvID)
            => CurrentUnits.CnvCurrentToEnglish(fValue, nUnitConvID);
    }

}

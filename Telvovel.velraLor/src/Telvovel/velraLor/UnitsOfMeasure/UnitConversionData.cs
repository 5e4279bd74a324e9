/*
 * Defines the unit table, a static dictionary from each UnitConversionIDs key to one
 * UnitConversionData row, along with the row type. Callers fetch a row from Entries and scale a
 * number with EnglishToMetricMultiplier. They read the short label for plain text or the extended
 * label for display. Every row in the table sets both extended labels, using "" where no special
 * form exists, so the extended getters fall back to the short label instead of returning null.
 * Every row is created once, when the type is first used, and each lookup returns that same
 * object.
 */
using System.Collections.Generic;

namespace Telvovel.velraLor.UnitsOfMeasure;

/// <summary>
/// One row of the unit table: a scale factor from the imperial value to the metric value, plus a
/// short label and a display label for each unit system. Convert with metric = imperial ×
/// EnglishToMetricMultiplier, and go back by dividing. Instances in Entries are shared by every
/// caller, because the dictionary hands out the same objects each time. A property set on one of
/// them changes what every other user of that key sees.
/// </summary>
public class UnitConversionData
{
    /// <summary>
    /// Display label backing the imperial side. It stays null until the setter runs, and null is
    /// not treated the same as "" by the getter.
    /// </summary>
    private string _sEngTextExt;
    /// <summary>
    /// Display label backing the metric side. It follows the same null-versus-empty rule as
    /// _sEngTextExt.
    /// </summary>
    private string _sMetTextExt;
    /// <summary>
    /// This is a pure scale with no offset. For example, SQFT_TO_SQM holds 0.09290304, so 1000 sqft
    /// becomes 92.90304 sqm. Some entries hold -1 (F_TO_C, BTULB_TO_KJKG). For those, multiplying
    /// gives only a sign flip and not a unit change, so such keys cannot be converted by this value
    /// alone. Identity rows such as COP, PPM or DAYS hold 1, so the number passes through unchanged
    /// and only the label is used. Rows whose imperial and metric labels are the same can still
    /// hold a factor other than 1: EER, EER2, SEER and SEER2 hold 0.2930711.
    /// </summary>
    public double EnglishToMetricMultiplier { get; set; }
    /// <summary>
    /// Short imperial label written in plain ASCII, such as "sqft" or "BTU/(hr sqft)". The extended
    /// getter falls back to this value.
    /// </summary>
    public string EnglishLabel { get; set; }
    /// <summary>
    /// Short metric label written in plain ASCII, such as "sqm" or "W/(sqm K)". MetricLabelExtended
    /// falls back to this value.
    /// </summary>
    public string MetricLabel { get; set; }
    /// <summary>
    /// Display form of the imperial label, which may use characters such as ² or °, for example
    /// "ft²". Setting it to "" means "same as EnglishLabel".
    /// </summary>
    public string EnglishLabelExtended
    {
        // Falls back to the short label only on an exact empty string. If the setter was never
        // called, the backing field is null and this returns null, not EnglishLabel.
        get
        {
            // For example, EER_TO_COP sets "" here, so reading this gives "EER". SQFT_TO_SQM sets
            // "ft²", which is returned as is.
            return _sEngTextExt == "" ? EnglishLabel : _sEngTextExt;
        }

        // Stores the value unchanged, including null or ''. Any fallback happens when the value is
        // read, so a later change to EnglishLabel is still picked up while this stays "".
        set
        {
            // The object initializers in Entries assign EnglishLabel before this property, but the
            // order does not matter, because a "" stored here is resolved only when
            // EnglishLabelExtended is read. Rows such as LATITUDE store a distinct form ("°N")
            // here, so their extended and short labels differ. Rows like MILE_TO_KM store "", so
            // both getters yield "mi".
            _sEngTextExt = value;
        }
    }
    /// <summary>
    /// Display form of the metric label, for example "m²" or "(m²·K)/W". Setting it to "" makes the
    /// getter return MetricLabel.
    /// </summary>
    public string MetricLabelExtended
    {
        // Uses the same rule as EnglishLabelExtended: "" falls back, and null does not.
        get
        {
            // For example, CFM_TO_LPS sets "" here, so this yields "L/s". CFM_TO_M3S sets "m³/s",
            // while its short MetricLabel stays "m3/s".
            return _sMetTextExt == "" ? MetricLabel : _sMetTextExt;
        }

        // Kept as given. The empty-string fallback is decided on read, not here.
        set
        {
            // As on the imperial side, the table depends on the read-time fallback. R_TO_K and
            // F_TO_K add a degree sign only on the imperial side ("°R", "°F") and store "" here,
            // so MetricLabelExtended returns the plain "K". Storing null instead would make that
            // getter return null even though MetricLabel is set.
            _sMetTextExt = value;
        }
    }
    /// <summary>
    /// A text name for the row: the name of the key's enum member. Many values start with a
    /// space, so compare it to an enum name only after trimming.
    /// </summary>
    public string ReferenceName { get; set; }

    #region Instances    ===========================================================

    /// <summary>
    /// Built once at type initialization by a collection initializer that calls Add for each row,
    /// so two rows with the same key would make the type fail to initialize with an exception on
    /// first use. The read-only interface offers no Add or Remove, but the row objects themselves
    /// stay mutable. Looking up a key with no row through the indexer throws KeyNotFoundException,
    /// while TryGetValue returns false. For example, GPM_TO_LPS turns 100 gpm into 100 × 0.0630902
    /// = 6.30902 L/s, and dividing 6.30902 by the same factor gives back 100.
    /// </summary>
    internal static IReadOnlyDictionary<UnitConversionIDs, UnitConversionData> Entries { get; } = new Dictionary<UnitConversionIDs, UnitConversionData>()
    {
        {
            UnitConversionIDs.SQFT_TO_SQM,
            new()
            {
                EnglishToMetricMultiplier = 0.09290304,
                EnglishLabel="sqft",
                EnglishLabelExtended="ft²",
                MetricLabel="sqm",
                MetricLabelExtended="m²",
                ReferenceName="SQFT_TO_SQM"
            }
        },
        {
            UnitConversionIDs.SQFTTON_TO_SQMKW,
            new()
            {
                EnglishToMetricMultiplier = 0.0264165,
                EnglishLabel="sqft/Ton",
                EnglishLabelExtended="ft²/Ton",
                MetricLabel="sqm/kW",
                MetricLabelExtended="m²/kW",
                ReferenceName="SQFTTON_TO_SQMKW"
            }
        },
        {
            UnitConversionIDs.EER_TO_COP,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="EER",
                EnglishLabelExtended="",
                MetricLabel="COP",
                MetricLabelExtended="",
                ReferenceName=" EER_TO_COP"
            }
        },
        {
            UnitConversionIDs.EER2_TO_COP2,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="EER2",
                EnglishLabelExtended="",
                MetricLabel="COP2",
                MetricLabelExtended="",
                ReferenceName=" EER2_TO_COP2"
            }
        },
        {
            UnitConversionIDs.KBTU_TO_MJ,
            new()
            {
                EnglishToMetricMultiplier = 1.055056,
                EnglishLabel="kBTU",
                EnglishLabelExtended="",
                MetricLabel="MJ",
                MetricLabelExtended="",
                ReferenceName=" KBTU_TO_MJ"
            }
        },
        {
            UnitConversionIDs.KWH_TO_MJ,
            new()
            {
                EnglishToMetricMultiplier = 3.6,
                EnglishLabel="kWh",
                EnglishLabelExtended="",
                MetricLabel="MJ",
                MetricLabelExtended="",
                ReferenceName=" KWH_TO_MJ"
            }
        },
        {
            UnitConversionIDs.TONHR_TO_KWH,
            new()
            {
                EnglishToMetricMultiplier = 3.516853,
                EnglishLabel="Ton hrs",
                EnglishLabelExtended="",
                MetricLabel="kWh",
                MetricLabelExtended="",
                ReferenceName=" TONHR_TO_KWH"
            }
        },
        {
            UnitConversionIDs.KBTUSQFT_TO_MJSQM,
            new()
            {
                EnglishToMetricMultiplier = 11.35653,
                EnglishLabel="kBTU/sqft",
                EnglishLabelExtended="kBTU/ft²",
                MetricLabel="MJ/sqm",
                MetricLabelExtended="MJ/m²",
                ReferenceName=" KBTUSQFT_TO_MJSQM"
            }
        },
        {
            UnitConversionIDs.BTUSQFT_TO_KJSQM,
            new()
            {
                EnglishToMetricMultiplier = 11.356533,
                EnglishLabel="BTU/sqft",
                EnglishLabelExtended="BTU/ft²",
                MetricLabel="kJ/sqm",
                MetricLabelExtended="kJ/m²",
                ReferenceName=" BTUSQFT_TO_KJSQM"
            }
        },
        {
            UnitConversionIDs.BTUCUFT_TO_KCALM3,
            new()
            {
                EnglishToMetricMultiplier = 8.898305,
                EnglishLabel="BTU/cuft",
                EnglishLabelExtended="BTU/ft³",
                MetricLabel="kCal/m3",
                MetricLabelExtended="kCal/m³",
                ReferenceName=" BTUCUFT_TO_KCALM3"
            }
        },
        {
            UnitConversionIDs.BTUGAL_TO_KCALL,
            new()
            {
                EnglishToMetricMultiplier = 0.066571,
                EnglishLabel="BTU/gal",
                EnglishLabelExtended="",
                MetricLabel="kCal/L",
                MetricLabelExtended="",
                ReferenceName=" BTUGAL_TO_KCALL"
            }
        },
        {
            UnitConversionIDs.CFM_TO_M3S,
            new()
            {
                EnglishToMetricMultiplier = 0.0004719,
                EnglishLabel="CFM",
                EnglishLabelExtended="",
                MetricLabel="m3/s",
                MetricLabelExtended="m³/s",
                ReferenceName=" CFM_TO_M3S"
            }
        },
        {
            UnitConversionIDs.CFM_TO_M3H,
            new()
            {
                EnglishToMetricMultiplier = 1.699,
                EnglishLabel="CFM",
                EnglishLabelExtended="",
                MetricLabel="m3/h",
                MetricLabelExtended="m³/h",
                ReferenceName=" CFM_TO_M3H"
            }
        },
        {
            UnitConversionIDs.CFM_TO_LPS,
            new()
            {
                EnglishToMetricMultiplier = 0.4719474,
                EnglishLabel="CFM",
                EnglishLabelExtended="",
                MetricLabel="L/s",
                MetricLabelExtended="",
                ReferenceName=" CFM_TO_LPS"
            }
        },
        {
            UnitConversionIDs.GPM_TO_LPS,
            new()
            {
                EnglishToMetricMultiplier = 0.0630902,
                EnglishLabel="gpm",
                EnglishLabelExtended="",
                MetricLabel="L/s",
                MetricLabelExtended="",
                ReferenceName=" GPM_TO_LPS"
            }
        },
        {
            UnitConversionIDs.CFMSQFT_TO_LSSQM,
            new()
            {
                EnglishToMetricMultiplier = 5.079999,
                EnglishLabel="CFM/sqft",
                EnglishLabelExtended="CFM/ft²",
                MetricLabel="L/(s sqm)",
                MetricLabelExtended="L/(s·m²)",
                ReferenceName=" CFMSQFT_TO_LSSQM"
            }
        },
        {
            UnitConversionIDs.CFMTON_TO_LSKW,
            new()
            {
                EnglishToMetricMultiplier = 0.1341959,
                EnglishLabel="CFM/Ton",
                EnglishLabelExtended="",
                MetricLabel="L/(s kW)",
                MetricLabelExtended="",
                ReferenceName=" CFMTON_TO_LSKW"
            }
        },
        {
            UnitConversionIDs.GPMTON_TO_LSKW,
            new()
            {
                EnglishToMetricMultiplier = 0.01793933,
                EnglishLabel="gpm/Ton",
                EnglishLabelExtended="",
                MetricLabel="L/(s kW)",
                MetricLabelExtended="",
                ReferenceName=" GPMTON_TO_LSKW"
            }
        },
        {
            UnitConversionIDs.INCH_TO_MM,
            new()
            {
                EnglishToMetricMultiplier = 25.399999618530273,
                EnglishLabel="in",
                EnglishLabelExtended="",
                MetricLabel="mm",
                MetricLabelExtended="",
                ReferenceName=" INCH_TO_MM"
            }
        },
        {
            UnitConversionIDs.FT_TO_M,
            new()
            {
                EnglishToMetricMultiplier = 0.3048,
                EnglishLabel="ft",
                EnglishLabelExtended="",
                MetricLabel="m",
                MetricLabelExtended="",
                ReferenceName=" FT_TO_M"
            }
        },
        {
            UnitConversionIDs.LB_TO_KG,
            new()
            {
                EnglishToMetricMultiplier = 0.4535970244035199,
                EnglishLabel="lb",
                EnglishLabelExtended="",
                MetricLabel="kg",
                MetricLabelExtended="",
                ReferenceName=" LB_TO_KG"
            }
        },
        {
            UnitConversionIDs.LBSQFT_TO_KGSQM,
            new()
            {
                EnglishToMetricMultiplier = 4.882428,
                EnglishLabel="lb/sqft",
                EnglishLabelExtended="lb/ft²",
                MetricLabel="kg/sqm",
                MetricLabelExtended="kg/m²",
                ReferenceName=" LBSQFT_TO_KGSQM"
            }
        },
        {
            UnitConversionIDs.LBTONHR_TO_KGKWH,
            new()
            {
                EnglishToMetricMultiplier = 0.1289775,
                EnglishLabel="lb/(ton hr)",
                EnglishLabelExtended="",
                MetricLabel="kg/kWh",
                MetricLabelExtended="",
                ReferenceName=" LBTONHR_TO_KGKWH"
            }
        },
        {
            UnitConversionIDs.LBCUFT_TO_KGM3,
            new()
            {
                EnglishToMetricMultiplier = 16.01846,
                EnglishLabel="lb/cuft",
                EnglishLabelExtended="lb/ft³",
                MetricLabel="kg/m3",
                MetricLabelExtended="kg/m³",
                ReferenceName=" LBCUFT_TO_KGM3"
            }
        },
        {
            UnitConversionIDs.TONS_TO_KW,
            new()
            {
                EnglishToMetricMultiplier = 3.516853,
                EnglishLabel="Tons",
                EnglishLabelExtended="",
                MetricLabel="kW",
                MetricLabelExtended="",
                ReferenceName=" TONS_TO_KW"
            }
        },
        {
            UnitConversionIDs.BHP_TO_KW,
            new()
            {
                EnglishToMetricMultiplier = 0.7457,
                EnglishLabel="BHP",
                EnglishLabelExtended="",
                MetricLabel="kW",
                MetricLabelExtended="",
                ReferenceName=" BHP_TO_KW"
            }
        },
        {
            UnitConversionIDs.HP_TO_KW,
            new()
            {
                EnglishToMetricMultiplier = 0.7457,
                EnglishLabel="hp",
                EnglishLabelExtended="",
                MetricLabel="kW",
                MetricLabelExtended="",
                ReferenceName=" HP_TO_KW"
            }
        },
        {
            UnitConversionIDs.BTUHR_TO_W,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="BTU/hr",
                EnglishLabelExtended="",
                MetricLabel="W",
                MetricLabelExtended="",
                ReferenceName=" BTUHR_TO_W"
            }
        },
        {
            UnitConversionIDs.MBH_TO_KW,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="MBH",
                EnglishLabelExtended="",
                MetricLabel="kW",
                MetricLabelExtended="",
                ReferenceName=" MBH_TO_KW"
            }
        },
        {
            UnitConversionIDs.KW_TO_KW,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="kW",
                EnglishLabelExtended="",
                MetricLabel="kW",
                MetricLabelExtended="",
                ReferenceName=" KW_TO_KW"
            }
        },
        {
            UnitConversionIDs.WSQFT_TO_WSQM,
            new()
            {
                EnglishToMetricMultiplier = 10.76391,
                EnglishLabel="W/sqft",
                EnglishLabelExtended="W/ft²",
                MetricLabel="W/sqm",
                MetricLabelExtended="W/m²",
                ReferenceName=" WSQFT_TO_WSQM"
            }
        },
        {
            UnitConversionIDs.BTUHRSQFT_TO_WSQM,
            new()
            {
                EnglishToMetricMultiplier = 3.154591,
                EnglishLabel="BTU/(hr sqft)",
                EnglishLabelExtended="BTU/(hr·ft²)",
                MetricLabel="W/sqm",
                MetricLabelExtended="W/m²",
                ReferenceName=" BTUHRSQFT_TO_WSQM"
            }
        },
        {
            UnitConversionIDs.MBHTON_TO_IKWKW,
            new()
            {
                EnglishToMetricMultiplier = 0.0833333,
                EnglishLabel="MBH/Ton",
                EnglishLabelExtended="",
                MetricLabel="ikW/kW",
                MetricLabelExtended="",
                ReferenceName=" MBHTON_TO_IKWKW"
            }
        },
        {
            UnitConversionIDs.KWTON_TO_IKWKW,
            new()
            {
                EnglishToMetricMultiplier = 0.2843451,
                EnglishLabel="kW/Ton",
                EnglishLabelExtended="",
                MetricLabel="ikW/kW",
                MetricLabelExtended="",
                ReferenceName=" KWTON_TO_IKWKW"
            }
        },
        {
            UnitConversionIDs.FTWG_TO_KPA,
            new()
            {
                EnglishToMetricMultiplier = 2.98294,
                EnglishLabel="ft wg",
                EnglishLabelExtended="",
                MetricLabel="kPa",
                MetricLabelExtended="",
                ReferenceName=" FTWG_TO_KPA"
            }
        },
        {
            UnitConversionIDs.INWG_TO_KPA,
            new()
            {
                EnglishToMetricMultiplier = 0.2485784,
                EnglishLabel="in wg",
                EnglishLabelExtended="",
                MetricLabel="kPa",
                MetricLabelExtended="",
                ReferenceName=" INWG_TO_KPA"
            }
        },
        {
            UnitConversionIDs.PSI_TO_KPA,
            new()
            {
                EnglishToMetricMultiplier = 6.894757,
                EnglishLabel="psi",
                EnglishLabelExtended="",
                MetricLabel="kPa",
                MetricLabelExtended="",
                ReferenceName=" PSI_TO_KPA"
            }
        },
        {
            UnitConversionIDs.BTULBF_TO_KJKGK,
            new()
            {
                EnglishToMetricMultiplier = 4.1868,
                EnglishLabel="BTU / (lb F)",
                EnglishLabelExtended="BTU / (lb·°F)",
                MetricLabel="kJ / (kg K)",
                MetricLabelExtended="",
                ReferenceName=" BTULBF_TO_KJKGK"
            }
        },
        {
            UnitConversionIDs.F_TO_C,
            new()
            {
                EnglishToMetricMultiplier = -1.0,
                EnglishLabel="F",
                EnglishLabelExtended="°F",
                MetricLabel="C",
                MetricLabelExtended="°C",
                ReferenceName=" F_TO_C"
            }
        },
        {
            UnitConversionIDs.R_TO_K,
            new()
            {
                EnglishToMetricMultiplier = 5.0/9.0,
                EnglishLabel="R",
                EnglishLabelExtended="°R",
                MetricLabel="K",
                MetricLabelExtended="",
                ReferenceName=" R_TO_K"
            }
        },
        {
            UnitConversionIDs.F_TO_K,
            new()
            {
                EnglishToMetricMultiplier = 5.0/9.0,
                EnglishLabel="F",
                EnglishLabelExtended="°F",
                MetricLabel="K",
                MetricLabelExtended="",
                ReferenceName=" F_TO_K"
            }
        },
        {
            UnitConversionIDs.BTUHRFTF_TO_WMK,
            new()
            {
                EnglishToMetricMultiplier = 1.730735,
                EnglishLabel="BTU/(hr ft F)",
                EnglishLabelExtended="BTU/(hr·ft·°F)",
                MetricLabel="W/(m K)",
                MetricLabelExtended="",
                ReferenceName=" BTUHRFTF_TO_WMK"
            }
        },
        {
            UnitConversionIDs.HRSQFTFBTU_TO_SQMKW,
            new()
            {
                EnglishToMetricMultiplier = 0.1761102,
                EnglishLabel="(hr sqft F)/BTU",
                EnglishLabelExtended="(hr·ft²·°F)/BTU",
                MetricLabel="(sqm K)/W",
                MetricLabelExtended="(m²·K)/W",
                ReferenceName=" HRSQFTFBTU_TO_SQMKW"
            }
        },
        {
            UnitConversionIDs.HRSQFTFBTU_TO_SQMKKW,
            new()
            {
                EnglishToMetricMultiplier = 176.1102,
                EnglishLabel="(hr sqft F)/BTU",
                EnglishLabelExtended="(hr·ft²·°F)/BTU",
                MetricLabel="(sqm K)/kW",
                MetricLabelExtended="(m²·K)/kW",
                ReferenceName=" HRSQFTFBTU_TO_SQMKKW"
            }
        },
        {
            UnitConversionIDs.BTUHRSQFTF_TO_WSQMK,
            new()
            {
                EnglishToMetricMultiplier = 5.678263,
                EnglishLabel="BTU/(hr sqft F)",
                EnglishLabelExtended="BTU/(hr·ft²·°F)",
                MetricLabel="W/(sqm K)",
                MetricLabelExtended="W/(m²·K)",
                ReferenceName=" BTUHRSQFTF_TO_WSQMK"
            }
        },
        {
            UnitConversionIDs.FTS_TO_MS,
            new()
            {
                EnglishToMetricMultiplier = 0.3048,
                EnglishLabel="ft/s",
                EnglishLabelExtended="",
                MetricLabel="m/s",
                MetricLabelExtended="",
                ReferenceName=" FTS_TO_MS"
            }
        },
        {
            UnitConversionIDs.FPM_TO_MS,
            new()
            {
                EnglishToMetricMultiplier = 0.00508,
                EnglishLabel="fpm",
                EnglishLabelExtended="",
                MetricLabel="m/s",
                MetricLabelExtended="",
                ReferenceName=" FPM_TO_MS"
            }
        },
        {
            UnitConversionIDs.LBFTHR_TO_PAS,
            new()
            {
                EnglishToMetricMultiplier = 0.0004133789,
                EnglishLabel="lb/(ft hr)",
                EnglishLabelExtended="",
                MetricLabel="Pa s",
                MetricLabelExtended="",
                ReferenceName=" LBFTHR_TO_PAS"
            }
        },
        {
            UnitConversionIDs.CUFT_TO_M3,
            new()
            {
                EnglishToMetricMultiplier = 0.02832,
                EnglishLabel="cuft",
                EnglishLabelExtended="ft³",
                MetricLabel="m3",
                MetricLabelExtended="m³",
                ReferenceName=" CUFT_TO_M3"
            }
        },
        {
            UnitConversionIDs.GAL_TO_L,
            new()
            {
                EnglishToMetricMultiplier = 3.785412,
                EnglishLabel="gal",
                EnglishLabelExtended="",
                MetricLabel="L",
                MetricLabelExtended="",
                ReferenceName=" GAL_TO_L"
            }
        },
        {
            UnitConversionIDs.CFH_TO_M3H,
            new()
            {
                EnglishToMetricMultiplier = 0.02832,
                EnglishLabel="CFH",
                EnglishLabelExtended="",
                MetricLabel="m3/h",
                MetricLabelExtended="m³/h",
                ReferenceName=" CFH_TO_M3H"
            }
        },
        {
            UnitConversionIDs.GPH_TO_LH,
            new()
            {
                EnglishToMetricMultiplier = 3.785412,
                EnglishLabel="GPH",
                EnglishLabelExtended="",
                MetricLabel="L/h",
                MetricLabelExtended="",
                ReferenceName=" GPH_TO_LH"
            }
        },
        {
            UnitConversionIDs.PSIG_TO_KPA,
            new()
            {
                EnglishToMetricMultiplier = 6.894757,
                EnglishLabel="psig",
                EnglishLabelExtended="",
                MetricLabel="kPa",
                MetricLabelExtended="",
                ReferenceName=" PSIG_TO_KPA"
            }
        },
        {
            UnitConversionIDs.BTULB_TO_KJKG,
            new()
            {
                EnglishToMetricMultiplier = -1,
                EnglishLabel="BTU/lb",
                EnglishLabelExtended="",
                MetricLabel="kJ/kg",
                MetricLabelExtended="",
                ReferenceName=" BTULB_TO_KJKG"
            }
        },
        {
            UnitConversionIDs.BHP_TO_BHP,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="BHP",
                EnglishLabelExtended="",
                MetricLabel="BHP",
                MetricLabelExtended="",
                ReferenceName=" BHP_TO_BHP"
            }
        },
        {
            UnitConversionIDs.INWG_TO_PA,
            new()
            {
                EnglishToMetricMultiplier = 248.5784,
                EnglishLabel="in wg",
                EnglishLabelExtended="",
                MetricLabel="Pa",
                MetricLabelExtended="",
                ReferenceName=" INWG_TO_PA"
            }
        },
        {
            UnitConversionIDs.KBTU_TO_KWH,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="kBTU",
                EnglishLabelExtended="",
                MetricLabel="kWh",
                MetricLabelExtended="",
                ReferenceName=" KBTU_TO_KWH"
            }
        },
        {
            UnitConversionIDs.KWH_TO_KWH,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="kWh",
                EnglishLabelExtended="",
                MetricLabel="kWh",
                MetricLabelExtended="",
                ReferenceName=" KWH_TO_KWH"
            }
        },
        {
            UnitConversionIDs.PSIA_TO_KPA,
            new()
            {
                EnglishToMetricMultiplier = 6.894757,
                EnglishLabel="psia",
                EnglishLabelExtended="",
                MetricLabel="kPa",
                MetricLabelExtended="",
                ReferenceName=" PSIA_TO_KPA"
            }
        },
        {
            UnitConversionIDs.KWHLB_TO_KWHKG,
            new()
            {
                EnglishToMetricMultiplier = 2.204671,
                EnglishLabel="kWh/lb",
                EnglishLabelExtended="",
                MetricLabel="kWh/kg",
                MetricLabelExtended="",
                ReferenceName=" KWHLB_TO_KWHKG"
            }
        },{
            UnitConversionIDs.KBTULB_TO_KWHKG,
            new()
            {
                EnglishToMetricMultiplier = .6461254,
                EnglishLabel="kBTU/lb",
                EnglishLabelExtended="",
                MetricLabel="kWh/kg",
                MetricLabelExtended="",
                ReferenceName=" KBTULB_TO_KWHKG"
            }
        },
        {
            UnitConversionIDs.PCT_TO_PCT,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="%",
                EnglishLabelExtended="",
                MetricLabel="%",
                MetricLabelExtended="",
                ReferenceName=" PCT_TO_PCT"
            }
        },
        {
            UnitConversionIDs.LBHR_TO_KGS,
            new()
            {
                EnglishToMetricMultiplier = 0.000125997,
                EnglishLabel="lb/hr",
                EnglishLabelExtended="",
                MetricLabel="kg/s",
                MetricLabelExtended="",
                ReferenceName=" LBHR_TO_KGS"
            }
        },
        {
            UnitConversionIDs.HPTON_TO_KWKW,
            new()
            {
                EnglishToMetricMultiplier = 0.2120374,
                EnglishLabel="hp/Ton",
                EnglishLabelExtended="",
                MetricLabel="kW/kW",
                MetricLabelExtended="",
                ReferenceName=" HPTON_TO_KWKW"
            }
        },
        {
            UnitConversionIDs.BTUHR_PERSON,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="BTU/hr/person",
                EnglishLabelExtended="",
                MetricLabel="W/person",
                MetricLabelExtended="",
                ReferenceName="BTUHR_PERSON"
            }
        },
        {
            UnitConversionIDs.SQFT_PERSON,
            new()
            {
                EnglishToMetricMultiplier = 0.09290304,
                EnglishLabel="sqft/person",
                EnglishLabelExtended="ft²/person",
                MetricLabel="sqm/person",
                MetricLabelExtended="m²/person",
                ReferenceName="SQFT_PERSON"
            }
        },
        {
            UnitConversionIDs.CFM_PERSON,
            new()
            {
                EnglishToMetricMultiplier = 0.4719474,
                EnglishLabel="CFM/person",
                EnglishLabelExtended="",
                MetricLabel="L/s/person",
                MetricLabelExtended="",
                ReferenceName="CFM_PERSON"
            }
        },
        {
            UnitConversionIDs.ACH,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="ACH",
                EnglishLabelExtended="",
                MetricLabel="ACH",
                MetricLabelExtended="",
                ReferenceName="ACH"
            }
        },
        {
            UnitConversionIDs.LBLB_KGKG,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="lb/lb",
                EnglishLabelExtended="",
                MetricLabel="kg/kg",
                MetricLabelExtended="",
                ReferenceName="LBLB_KGKG"
            }
        },
        {
            UnitConversionIDs.LBHR_KGHR,
            new()
            {
                EnglishToMetricMultiplier = 0.4535970244035199,
                EnglishLabel="lb/hr",
                EnglishLabelExtended="",
                MetricLabel="kg/hr",
                MetricLabelExtended="",
                ReferenceName="LBHR_KGHR"
            }
        },
        {
            UnitConversionIDs.LBKWH_KGKWH,
            new()
            {
                EnglishToMetricMultiplier = 0.4535970244035199,
                EnglishLabel="lb/kWh",
                EnglishLabelExtended="",
                MetricLabel="kg/kWh",
                MetricLabelExtended="",
                ReferenceName="LBKWH_KGKWH"
            }
        },
        {
            UnitConversionIDs.BTULB_KJKG_STEAM,
            new()
            {
                EnglishToMetricMultiplier = 2.326,
                EnglishLabel="BTU/lb",
                EnglishLabelExtended="",
                MetricLabel="kJ/kg",
                MetricLabelExtended="",
                ReferenceName="BTULB_KJKG_STEAM"
            }
        },
        {
            UnitConversionIDs.WGPM_WLS,
            new()
            {
                EnglishToMetricMultiplier = 15.850322,
                EnglishLabel="W/gpm",
                EnglishLabelExtended="",
                MetricLabel="W/(L/s)",
                MetricLabelExtended="",
                ReferenceName="WGPM_WLS"
            }
        },
        {
            UnitConversionIDs.COP,
            new()
            {
                EnglishToMetricMultiplier = 1,
                EnglishLabel="COP",
                EnglishLabelExtended="",
                MetricLabel="COP",
                MetricLabelExtended="",
                ReferenceName="COP"
            }
        },
        {
            UnitConversionIDs.COP2,
            new()
            {
                EnglishToMetricMultiplier = 1,
                EnglishLabel="COP2",
                EnglishLabelExtended="",
                MetricLabel="COP2",
                MetricLabelExtended="",
                ReferenceName="COP2"
            }
        },
        {
            UnitConversionIDs.EER,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="EER",
                EnglishLabelExtended="",
                MetricLabel="EER",
                MetricLabelExtended="",
                ReferenceName="EER"
            }
        },
        {
            UnitConversionIDs.EER2,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="EER2",
                EnglishLabelExtended="",
                MetricLabel="EER2",
                MetricLabelExtended="",
                ReferenceName="EER2"
            }
        },
        {
            UnitConversionIDs.WCFM_TO_WLS,
            new()
            {
                EnglishToMetricMultiplier = 2.11888,
                EnglishLabel="W/CFM",
                EnglishLabelExtended="",
                MetricLabel="W/(L/s)",
                MetricLabelExtended="",
                ReferenceName="WCFM_TO_WLS"
            }
        },
        {
            UnitConversionIDs.PCT_SUPPLY_AIR,
            new()
            {
                EnglishToMetricMultiplier = 1,
                EnglishLabel="% of Supply Air",
                EnglishLabelExtended="",
                MetricLabel="% of Supply Air",
                MetricLabelExtended="",
                ReferenceName="PCT_SUPPLY_AIR"
            }
        },
        {
            UnitConversionIDs.PPM,
            new()
            {
                EnglishToMetricMultiplier = 1,
                EnglishLabel="PPM",
                EnglishLabelExtended="",
                MetricLabel="PPM",
                MetricLabelExtended="",
                ReferenceName="PPM"
            }
        },
        {
            UnitConversionIDs.SEER,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="SEER",
                EnglishLabelExtended="",
                MetricLabel="SEER",
                MetricLabelExtended="",
                ReferenceName="SEER"
            }
        },
        {
            UnitConversionIDs.SEER2,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="SEER2",
                EnglishLabelExtended="",
                MetricLabel="SEER2",
                MetricLabelExtended="",
                ReferenceName="SEER2"
            }
        },
        {
            UnitConversionIDs.HSPF,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="HSPF",
                EnglishLabelExtended="",
                MetricLabel="HSPF",
                MetricLabelExtended="",
                ReferenceName="HSPF"
            }
        },
        {
            UnitConversionIDs.HSPF2,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="HSPF2",
                EnglishLabelExtended="",
                MetricLabel="HSPF2",
                MetricLabelExtended="",
                ReferenceName="HSPF2"
            }
        },
        {
            UnitConversionIDs.ONEF_TO_ONEK,
            new()
            {
                EnglishToMetricMultiplier = 1.8,
                EnglishLabel="1/F",
                EnglishLabelExtended="1/°F",
                MetricLabel="1/K",
                MetricLabelExtended="",
                ReferenceName="ONEF_TO_ONEK"
            }
        },
        {
            UnitConversionIDs.ONEF2_TO_ONEK2,
            new()
            {
                EnglishToMetricMultiplier = 1.8*1.8,
                EnglishLabel="1/F2",
                EnglishLabelExtended="1/°F²",
                MetricLabel="1/K2",
                MetricLabelExtended="1/K²",
                ReferenceName="ONEF2_TO_ONEK2"
            }
        },
        {
            UnitConversionIDs.TONS_TO_DXFCTONS_PER_FLTONS,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="% Full Load",
                EnglishLabelExtended="",
                MetricLabel="% Full Load",
                MetricLabelExtended="",
                ReferenceName="TONS_TO_DXFCTONS_PER_FLTONS"
            }
        },
        {
            UnitConversionIDs.KBTUDAY_TO_KWHDAY,
            new()
            {
                EnglishToMetricMultiplier = 0.2930711,
                EnglishLabel="kBTU/day",
                EnglishLabelExtended="",
                MetricLabel="kWh/day",
                MetricLabelExtended="",
                ReferenceName="KBTUDAY_TO_KWHDAY"
            }
        },
        {
            UnitConversionIDs.GPDAY_TO_LPDAY,
            new()
            {
                EnglishToMetricMultiplier = 3.785412,
                EnglishLabel="gal/person/day",
                EnglishLabelExtended="",
                MetricLabel="L/person/day",
                MetricLabelExtended="",
                ReferenceName="GPDAY_TO_LPDAY"
            }
        },
        {
            UnitConversionIDs.DAYS,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="days",
                EnglishLabelExtended="",
                MetricLabel="days",
                MetricLabelExtended="",
                ReferenceName="DAYS"
            }
        },
        {
            UnitConversionIDs.HOURS,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="hours",
                EnglishLabelExtended="",
                MetricLabel="hours",
                MetricLabelExtended="",
                ReferenceName="HOURS"
            }
        },
        {
            UnitConversionIDs.MINUTES,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="minutes",
                EnglishLabelExtended="",
                MetricLabel="minutes",
                MetricLabelExtended="",
                ReferenceName="MINUTES"
            }
        },
        {
            UnitConversionIDs.BTUHRGALF_TO_WLK,
            new()
            {
                EnglishToMetricMultiplier = 0.1393581412010,
                EnglishLabel="BTU/(hr gal F)",
                EnglishLabelExtended="BTU/(hr·gal·°F)",
                MetricLabel="W/(L K)",
                MetricLabelExtended="W/(L·°K)",
                ReferenceName="BTUHRGALF_TO_WLK"
            }
        },
        {
            UnitConversionIDs.KWMBH_TO_IKWKW,
            new()
            {
                EnglishToMetricMultiplier = 3.4121412858518,
                EnglishLabel="kW/MBH",
                EnglishLabelExtended="",
                MetricLabel="ikW/kW",
                MetricLabelExtended="",
                ReferenceName="KWMBH_TO_IKWKW"
            }
        },
        {
            UnitConversionIDs.IN_TO_M,
            new()
            {
                EnglishToMetricMultiplier = 25.399999618530273/1000,
                EnglishLabel="in",
                EnglishLabelExtended="",
                MetricLabel="m",
                MetricLabelExtended="",
                ReferenceName="IN_TO_M"
            }
        },
       {
            UnitConversionIDs.IN_TO_MM,
            new()
            {
                EnglishToMetricMultiplier = 25.399999618530273,
                EnglishLabel="in",
                EnglishLabelExtended="",
                MetricLabel="mm",
                MetricLabelExtended="",
                ReferenceName="IN_TO_MM"
            }
        },
        {
            UnitConversionIDs.FT_TO_MM,
            new()
            {
                EnglishToMetricMultiplier = 304.79998779296875,
                EnglishLabel="ft",
                EnglishLabelExtended="",
                MetricLabel="mm",
                MetricLabelExtended="",
                ReferenceName="FT_TO_MM"
            }
        },
        {
            UnitConversionIDs.NO_CONV,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="noconv",
                EnglishLabelExtended="",
                MetricLabel="noconv",
                MetricLabelExtended="",
                ReferenceName="NO_CONV"
            }
        },
        {
            UnitConversionIDs.KBTUSQFT_TO_KWHSQM,
            new()
            {
                EnglishToMetricMultiplier = 3.1545925,
                EnglishLabel="kBTU/sqft",
                EnglishLabelExtended="kBTU/ft²",
                MetricLabel="kWh/sqm",
                MetricLabelExtended="kWh/m²",
                ReferenceName="KBTUSQFT_TO_KWHSQM"
            }
        },
        {
            UnitConversionIDs.DELTA_T,
            new()
            {
                EnglishToMetricMultiplier = 0.5555555555555556,
                EnglishLabel="°F",
                EnglishLabelExtended="°F",
                MetricLabel="°C",
                MetricLabelExtended="°C",
                ReferenceName="DELTA_T"
            }
        },
        {
            UnitConversionIDs.W_TO_W,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="Watts",
                EnglishLabelExtended="",
                MetricLabel="Watts",
                MetricLabelExtended="",
                ReferenceName="W_TO_W"
            }
        },
        {
            UnitConversionIDs.PEOPLE,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="People",
                EnglishLabelExtended="",
                MetricLabel="People",
                MetricLabelExtended="",
                ReferenceName="PEOPLE"
            }
        },
        {
            UnitConversionIDs.FOOT_CANDLE,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="footcandles",
                EnglishLabelExtended="",
                MetricLabel="footcandles",
                MetricLabelExtended="",
                ReferenceName="FOOT_CANDLE"
            }
        },
        {
            UnitConversionIDs.LUX,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="Lux",
                EnglishLabelExtended="",
                MetricLabel="Lux",
                MetricLabelExtended="",
                ReferenceName="LUX"
            }
        },
        {
            UnitConversionIDs.LATITUDE,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="N",
                EnglishLabelExtended="°N",
                MetricLabel="N",
                MetricLabelExtended="°N",
                ReferenceName="Latitude"
            }
        },
        {
            UnitConversionIDs.LONGITUDE,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="E",
                EnglishLabelExtended="°E",
                MetricLabel="E",
                MetricLabelExtended="°E",
                ReferenceName="Longitude"
            }
        },
        {
            UnitConversionIDs.MILE_TO_KM,
            new()
            {
                EnglishToMetricMultiplier = 1.60934,
                EnglishLabel="mi",
                EnglishLabelExtended="",
                MetricLabel="km",
                MetricLabelExtended="",
                ReferenceName="MILE_TO_KM"
            }
        },
        {
            UnitConversionIDs.MPH_TO_MS,
            new()
            {
                EnglishToMetricMultiplier = 0.44704,
                EnglishLabel="mph",
                EnglishLabelExtended="",
                MetricLabel="m/s",
                MetricLabelExtended="",
                ReferenceName="MPH_TO_MS"
            }
        },
        {
            UnitConversionIDs.NONDIMENSIONAL,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="",
                EnglishLabelExtended="",
                MetricLabel="",
                MetricLabelExtended="",
                ReferenceName="NONDIMENSIONAL"
            }
        },
        {
            UnitConversionIDs.PSIA_TO_PA,
            new()
            {
                EnglishToMetricMultiplier = 6894.757,
                EnglishLabel="psia",
                EnglishLabelExtended="",
                MetricLabel="Pa",
                MetricLabelExtended="",
                ReferenceName="PSIA_TO_PA"
            }
        },
        {
            UnitConversionIDs.ANGLE_DEGREES,
            new()
            {
                EnglishToMetricMultiplier = 1.0,
                EnglishLabel="degrees",
                EnglishLabelExtended="°",
                MetricLabel="degrees",
                MetricLabelExtended="°",
                ReferenceName="ANGLE_DEGREES"
            }
        }
    };

    #endregion    ===========================================================
}

/*
 * Declares four quantity types paired with SQFT_PERSON, FOOT_CANDLE, LUX and PEOPLE. Each class
 * only passes its value to the base, and the factory's type map supplies its unit.
 */
using System;
using System.Runtime.InteropServices;


namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("E3FA137C-D628-4EE7-8A1B-A89E622AF96E")]
    [ComVisible(true)]
    public class Occupancy_SQFTPerPerson: DimensionedQuantity
    {
      public Occupancy_SQFTPerPerson(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("735B38A6-01A4-4D3F-9791-2C44799380C8")]
    [ComVisible(true)]
    public class Illum_FootCandle: DimensionedQuantity
    {
      public Illum_FootCandle(float v) : base(v) { }
    }

    /// <summary>
    /// Distinct from Illum_FootCandle, so the same number in the two types is not equal.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("00F7857F-7E50-41A2-B7D5-93BC8D190B3C")]
    [ComVisible(true)]
    public class Illum_LUX: DimensionedQuantity
    {
      public Illum_LUX(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("889A0650-5DCE-43D0-8A77-4F3926305E5F")]
    [ComVisible(true)]
    public class Occupancy_People: DimensionedQuantity
    {
      public Occupancy_People(float v) : base(v) { }
    }
}

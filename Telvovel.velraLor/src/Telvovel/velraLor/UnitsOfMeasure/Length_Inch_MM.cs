/*
 * Declares four length types, each paired by the factory with one of INCH_TO_MM, FT_TO_MM,
 * MILE_TO_KM or FT_TO_M, so adding two of different types throws.
 */
namespace Telvovel.velraLor.UnitsOfMeasure
{
    public class Length_Inch_MM: DimensionedQuantity
    {
        public Length_Inch_MM(float v) : base(v) { }
    }

    public class Length_Foot_MM: DimensionedQuantity
    {
        public Length_Foot_MM(float v) : base(v) { }
    }

    public class Length_Mile_KM: DimensionedQuantity
    {
        public Length_Mile_KM(float v) : base(v) { }
    }

    public class Length_Foot_M: DimensionedQuantity
    {
      public Length_Foot_M(float v) : base(v) { }
    }
}

/*
 * Declares Nondimensional and AngleDegrees, paired with NONDIMENSIONAL and ANGLE_DEGREES and
 * hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ComVisible(false)]
    public class Nondimensional: DimensionedQuantity
    {
        public Nondimensional(float v) : base(v) { }
    }

    [ComVisible(false)]
    public class AngleDegrees: DimensionedQuantity
    {
        public AngleDegrees(float v) : base(v) { }
    }
}

/*
 * Declares Temperature and TemperatureDelta, paired with F_TO_C and DELTA_T; as separate types,
 * adding a delta to a temperature with + throws ArgumentException.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("57662495-3FD0-4063-A22C-B4A09167C8DF")]
    [ComVisible(true)]
    public class Temperature: DimensionedQuantity
    {
        public Temperature(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("CE01B9E7-50C6-4032-8D17-B5A8C1CF3A51")]
    [ComVisible(true)]
    public class TemperatureDelta : DimensionedQuantity
    {
        public TemperatureDelta(float v) : base(v) { }
    }
}

/*
 * Gives COM clients creation methods for three quantity types, since COM cannot call constructors
 * with arguments; each wraps the value unconverted, so it must already be English.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("4A7DE484-2506-4EC2-BE49-0E5D142C8357")]
    [ComVisible(true)]
    [Obsolete(message:"For COM interop only. Use the various DimensionedValue classes individually")]
    public  class DimensionedValueCOMHelper
    {
        public Flow_GPM CreateFlow_GPM(float value) => new Flow_GPM(value);
        public TemperatureDelta CreateDeltaT(float value) => new TemperatureDelta(value);
        public Percentage CreatePercentage(float value) => new Percentage(value);
    }
}

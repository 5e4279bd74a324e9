/*
 * Declares the COM-visible quantity type that the factory pairs with GPM_TO_LPS.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F6BE4612-3440-45B5-A559-42D8B843B255")]
    [ComVisible(true)]
    public class Flow_GPM: DimensionedQuantity
    {
        public Flow_GPM(float v) : base(v) { }
    }
}

/*
 * Declares the COM-visible quantity type paired with PCT_TO_PCT.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D76330E4-C7F8-4404-8EA6-134A80A9B8A3")]
    [ComVisible(true)]
    public class Percentage: DimensionedQuantity
    {
        public Percentage(float v) : base(v) { }
    }
}

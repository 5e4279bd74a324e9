/*
 * Declares DegLatitude and DegLongitude, paired with LATITUDE and LONGITUDE; as separate types
 * they never compare equal or add together, even with the same Quantity.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7E1D6A58-5CFE-488D-B400-BA77F110A5FE")]
    [ComVisible(true)]
    public class DegLatitude: DimensionedQuantity
    {
        public DegLatitude(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("84A8DA94-DAD6-4858-914D-8D182ED1DA55")]
    [ComVisible(true)]
    public class DegLongitude: DimensionedQuantity
    {
        public DegLongitude(float v) : base(v) { }
    }
}

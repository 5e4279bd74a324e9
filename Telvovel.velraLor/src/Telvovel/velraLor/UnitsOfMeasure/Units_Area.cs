/*
 * Declares Area and Volume, paired with SQFT_TO_SQM and CUFT_TO_M3; since their types differ,
 * comparing or adding an Area and a Volume throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8A78A59B-C309-4DAF-8456-689C9E2AC6AF")]
    [ComVisible(true)]
    public class Area: DimensionedQuantity
    {
        public Area(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D7995420-A002-4329-A698-CE7CAE97155B")]
    [ComVisible(true)]
    public class Volume: DimensionedQuantity
    {
        public Volume(float v) : base(v) { }
    }
}

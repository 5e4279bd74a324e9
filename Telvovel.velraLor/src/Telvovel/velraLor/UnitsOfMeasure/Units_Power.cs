/*
 * Declares six power types paired with WSQFT_TO_WSQM, MBH_TO_KW, BTUHR_TO_W, BTUHR_PERSON,
 * KW_TO_KW and W_TO_W. Being distinct types, they cannot be mixed in +, - or Sum, and CompareTo
 * throws across them.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("216C3CF8-73F3-4478-887F-EDF95CB19BE9")]
    [ComVisible(true)]
    public class Power_WSQFT: DimensionedQuantity
    {
      public Power_WSQFT(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3AE39444-478E-4528-88FC-D507FF143E61")]
    [ComVisible(true)]
    public class Power_MBH: DimensionedQuantity
    {
      public Power_MBH(float v) : base(v) { }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("026C9BE2-E3FA-425E-83B5-CF4419B1C61C")]
    [ComVisible(true)]
    public class Power_BTUh: DimensionedQuantity
    {
      public Power_BTUh(float v) : base(v) { }
    }


    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("CEECFB0B-3167-495D-9947-4D8EC1DADD3A")]
    [ComVisible(true)]
    public class Power_BTUhPerPerson: DimensionedQuantity
    {
      public Power_BTUhPerPerson(float v) : base(v) { }
    }


    /// <summary>
    /// Like the rest, this needs its own case in TryCreate; without one its UnitsOfMeasure lookup
    /// throws.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1FFFCBEE-4B33-41FB-A435-21BD6BDF0F97")]
    [ComVisible(true)]
    public class Power_kW: DimensionedQuantity
    {
      public Power_kW(float v) : base(v) { }
    }


    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("7A60A5A0-BAAA-4EDA-93DC-1DDF0F0B6C28")]
    [ComVisible(true)]
    public class Power_W: DimensionedQuantity
    {
      public Power_W(float v) : base(v) { }
    }
}

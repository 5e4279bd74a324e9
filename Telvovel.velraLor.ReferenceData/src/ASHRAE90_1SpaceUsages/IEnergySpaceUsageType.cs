using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages
{
    /// <summary>
    /// How an ASHRAE 90.1 lighting power allowance is found; the space type tables hold it as an
    /// int.
    /// </summary>
    [Guid("6D2F8A13-4B7E-4E95-A0C6-2E7B9D1F3A04"), ComVisible(true)]
    public enum LightingMethod
    {
        NONE,
        BUILDING_AREA_METHOD,
        SPACE_BY_SPACE_METHOD,
    }

    /// <summary>
    /// One space usage of an ASHRAE 90.1 edition with its lighting power density, always in
    /// English units.
    /// </summary>
    [ComVisible(true)]
    [Guid("8A4C1E35-9D2B-4F70-B3E8-5C9A7F2D6B05")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEnergySpaceUsageType
    {
        VersionOf90_1 StandardVersion { get; }
        LightingMethod LightingMethod { get; }
        int ID { get; }
        string Name { get; }
        velraLor.UnitsOfMeasure.Power_WSQFT LPD { get; }
    }
}

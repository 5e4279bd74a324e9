using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages
{
    /// <summary>
    /// One space usage of an ASHRAE 62.1 edition with its outdoor air rates, always in English
    /// units.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B8E5F21-7A64-4C0D-9E2B-6F1A8C4D5E03")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISpaceUsageType
    {
        VersionOf62_1 StandardVersion { get; }
        int ID { get; }
        string Name { get; }
        /// <summary>Outdoor air per person.</summary>
        velraLor.UnitsOfMeasure.Airflow_CFMPerson OA1 { get; }
        /// <summary>Outdoor air per floor area.</summary>
        velraLor.UnitsOfMeasure.Airflow_CFMSQFT OA2 { get; }
    }
}

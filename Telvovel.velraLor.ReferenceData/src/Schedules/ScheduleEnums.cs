using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Schedules
{
    /// <summary>
    /// Whether a schedule holds overall schedule data, or how profile values are chosen for a
    /// unit type.
    /// </summary>
    [Guid("6EB08CD7-ABCF-4D6E-9A79-CF8D4BAC6E11"), ComVisible(true)]
    public enum ScheduleTypes
    {
        Schedule,
        UnitTypeProfileSelection,
    }

    /// <summary>
    /// The use case a schedule is meant for.
    /// </summary>
    [Guid("7FC19DE8-BCD0-4E7F-AB8A-D09E5CBD7F12"), ComVisible(true)]
    public enum ScheduleUsages
    {
        General,
        People,
        Lighting,
        Equipment,
        Exhaust,
        Infiltration,
        Fan,
        Thermostat,
        WaterHeatingSchedule,
    }
}

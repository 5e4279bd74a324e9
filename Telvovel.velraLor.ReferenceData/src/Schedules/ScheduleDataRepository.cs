using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Schedules
{
    /// <summary>
    /// Data repository of schedule-related data tables.
    /// </summary>
    [ComVisible(false)]
    public static class ScheduleDataRepository
    {
        /// <summary>
        /// All schedules known to the reference data service.
        /// </summary>
        public static IEnumerable<ScheduleRecord> Schedules { get; } = ScheduleDataReader.ReadSchedules();

        /// <summary>
        /// Returns the ID of the schedule with the given name.
        /// </summary>
        /// <param name="name">Schedule name; not case-sensitive or leading/trailing-whitespace-sensitive.</param>
        /// <returns>Schedule ID number, or 0 if schedule doesn't exist</returns>
        public static int QueryScheduleIDByName(string name)
        {
            // Compares trimmed, lower-cased names on both sides. When nothing matches,
            // FirstOrDefault on the int IDs gives 0. With duplicate names, the first record in
            // table order wins. A null name throws.
            return Schedules.Where(s => s.Name.Trim().ToLower() == name.Trim().ToLower()).Select(s => s.ID).FirstOrDefault();
        }

        /// <summary>
        /// All profile data known to the reference data service.
        /// </summary>
        internal static IEnumerable<ProfileRecord> Profiles { get; } = ScheduleDataReader.ReadProfiles();

        /// <summary>
        /// All schedule assignments known to the reference data service.
        /// </summary>
        internal static IEnumerable<ScheduleAssignmentRecord> ScheduleAssignments { get; } = ScheduleDataReader.ReadScheduleAssignments();

        /// <summary>
        /// Retrieves a single schedule assignment, characterized by its ScheduleID.
        /// </summary>
        /// <param name="scheduleID">Unique identifier of the desired schedule assignment.</param>
        /// <returns>List of ScheduleAssignments with the matching ScheduleID</returns>
        internal static IEnumerable<ScheduleAssignmentRecord> GetScheduleAssignments(int scheduleID)
        {
            // Deferred query, so it rescans all assignments each time it is enumerated. It yields
            // an empty sequence for an unknown ID.
            return ScheduleAssignments.Where(s => s.ScheduleID == scheduleID);
        }

        /// <summary>
        /// Retrieves a single schedule, characterized by its ID.
        /// </summary>
        /// <param name="id">Unique identifier of the desired schedule.</param>
        public static ScheduleRecord GetScheduleRecord(int id)
        {
            // Returns null when no schedule has this ID.
            return Schedules.FirstOrDefault(s => s.ID == id);
        }

        /// <summary>
        /// Retrieves a single schedule, characterized by its name.
        /// </summary>
        /// <param name="name">Unique name of the desired schedule.</param>
        public static ScheduleRecord GetScheduleRecord(string name)
        {
            // Uses the same trimmed, case-insensitive match as QueryScheduleIDByName, but returns
            // null instead of 0 when nothing matches.
            return Schedules.FirstOrDefault(s => s.Name.Trim().ToLower() == name.Trim().ToLower());
        }

        /// <summary>
        /// Retrieves a single profile, characterized by its ID.
        /// </summary>
        /// <param name="id">Unique identifier of the desired profile.</param>
        internal static ProfileRecord GetProfileRecord(int id)
        {
            // Returns null for an unknown ID, so a schedule's Profiles can contain null entries.
            return Profiles.FirstOrDefault(s => s.ProfileID == id);
        }
    }

    /// <summary>
    /// Host-accessible methods for accessing reference data about schedules.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("BC1EEC0F-BA31-475E-B2FB-61F1FE1DFDE1")]
    public class ScheduleDataRepositoryCOMHelper
    {
        /// <summary>
        /// Get a list of all the schedules in the data repository, in name-alphabetical order.
        /// </summary>
        private IEnumerable<ScheduleRecord> GetOrderedSchedules()
        {
            // OrderBy is stable, so schedules with equal names keep their table order.
            return ScheduleDataRepository.Schedules.OrderBy(s => s.Name);
        }

        /// <summary>
        /// Gets a list of all the schedules in the data repository, in name-alphabetical order.
        /// </summary>
        public System.Collections.IEnumerable GetSchedules()
        {
            // Copied into a List so the host gets a fixed collection rather than a query that
            // re-sorts on every enumeration.
            return GetOrderedSchedules().ToList();
        }

        /// <summary>
        /// Gets a list of all the schedules in the data repository, in name-alphabetical order, for a particular use case.
        /// </summary>
        /// <param name="usage">A use case, e.g. Exhaust, Lighting, or WaterHeatingSchedule</param>
        public System.Collections.IEnumerable GetSchedulesByUsage(ScheduleUsages usage)
        {
            // Filtering after the sort keeps the name order within each usage.
            return GetOrderedSchedules().Where(s => s.Usage == usage).ToList();
        }

        /// <summary>
        /// Retrieves a single schedule, characterized by its ID.
        /// </summary>
        /// <param name="id">Unique identifier of the desired schedule.</param>
        public ScheduleRecord GetScheduleRecord(int id)
        {
            return ScheduleDataRepository.GetScheduleRecord(id);
        }

        /// <summary>
        /// Retrieves a single schedule, characterized by its name.
        /// </summary>
        /// <param name="name">Unique name of the desired schedule.</param>
        public ScheduleRecord GetScheduleRecord(string name)
        {
            return ScheduleDataRepository.GetScheduleRecord(name);
        }
    }

    /// <summary>
    /// Data for a single schedule.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("51B17E0F-DC63-4E32-B1B3-1F495B465B69")]
    public class ScheduleRecord
    {
        /// <summary>
        /// Unique numerical identifier of this schedule. Used to identify this schedule from equipment records.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Unique name identifier of this schedule. Used to reference this schedule within the Telvovel Defaults, and to uniquely identify it in the csv files.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// The display order/menu index of this schedule within the schedule-select menu.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Identifies whether the data in this schedule is overall schedule data, or 
        /// data about how profile values should be chosen for a particular unit type
        /// </summary>
        public ScheduleTypes Type { get; set; }

        /// <summary>
        /// Identifies the intended usage of this schedule.
        /// </summary>
        public ScheduleUsages Usage { get; set; }

        /// <summary>
        /// Profile data for this schedule, value is a number between 0 and 100
        /// 0 represent that the equipment is off at that day/hours
        /// 100 represent that the equipment is On at that day/hours
        /// Other values represent the percent of full intensity at that day/hours
        /// </summary>
        [ComVisible(false)]
        public IEnumerable<ProfileRecord> Profiles => ProfileIDs.Select(ScheduleDataRepository.GetProfileRecord);

        /// <summary>
        /// Profile data for this schedule.
        /// </summary>
        [ComVisible(true)]
        public System.Collections.IEnumerable GetProfiles()
        {
            // Returned unmaterialized, so profiles are looked up again on each enumeration. Any ID
            // with no matching profile appears as a null element.
            return Profiles;
        }

        /// <summary>
        /// Assignment data for this schedule.
        /// </summary>
        [ComVisible(false)]
        public IEnumerable<ScheduleAssignmentRecord> Assignments => ScheduleDataRepository.GetScheduleAssignments(this.ID);

        /// <summary>
        /// Assignment data for this schedule.
        /// </summary>
        [ComVisible(true)]
        public System.Collections.IEnumerable GetAssignments()
        {
            // Unlike GetSchedules, this is a deferred query that is re-evaluated each time the
            // host enumerates it.
            return Assignments;
        }

        /// <summary>
        /// List of profile IDs for this schedule, a consolidation of the profile data.
        /// </summary>
        [ComVisible(false)]
        internal List<int> ProfileIDs = new List<int>();
    }
}

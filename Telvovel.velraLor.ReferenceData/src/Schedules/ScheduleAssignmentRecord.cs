/*
 * Carries one COM-visible row that links a schedule ID and a month and day to an assigned profile
 * number, with no logic of its own.
 */
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Schedules
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("13E91DA9-3E73-4354-87E6-0EE1E71E117E")]
	[ComVisible(true)]
	public class ScheduleAssignmentRecord
	{
		public int ScheduleID { get; set; }

		public int Month { get; set; }

		public int Day { get; set; }

		public int AssignedProfileNum { get; set; }
	}
}

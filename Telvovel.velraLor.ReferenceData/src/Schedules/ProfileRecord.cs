/*
 * Holds one named profile with an ID, an entry number and hourly integer values, and exposes them
 * to COM.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Schedules
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("321552BF-0CC1-4BF4-AF3D-DD8E3CD43744")]
	[ComVisible(true)]
	public class ProfileRecord
	{
		public int ProfileID { get; set; }

		public string Name { get; set; } = "";

		public int ProfileEntry { get; set; }

		[ComVisible(false)]
		public List<int> HourlyValue { get; set; } = new List<int>();

		/// <summary>
		/// COM clients reach the hidden list only through this method, which indexes it directly,
		/// so an hour outside 0 to Count-1 throws.
		/// </summary>
		[ComVisible(true)]
		public int GetHourlyValue(int hour)
		{
			return HourlyValue[hour];
		}
	}
}

/*
 * Holds one row of space-type data that SpaceTypeDataRepository stores and returns, with no logic
 * of its own. Most numeric values are paired with an int field of the same name plus a Units
 * suffix, and schedules are referenced by name as strings.
 */
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.SpaceTypes
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("0BBB40CC-A3D2-45BC-BA61-B07E36E51C2B")]
	[ComVisible(true)]
	public class SpaceTypeRecord
	{
		/// <summary>
		/// GetSpaceTypes matches this value against the space type IDs mapped to each building
		/// type.
		/// </summary>
		public int ID { get; set; }

		public int VentSpaceUsage { get; set; }

		/// <summary>
		/// Sort key for every list GetSpaceTypes returns.
		/// </summary>
		public string SpaceType { get; set; } = "";

		/// <summary>
		/// Req1Units holds the unit code for this value, so the two must be read and changed
		/// together.
		/// </summary>
		public float Req1 { get; set; }

		public int Req1Units { get; set; }

		public float Req2 { get; set; }

		public int Req2Units { get; set; }

		public float ExhaustAir { get; set; }

		public int ExhaustAirUnits { get; set; }

		public int EnergyReqMethod { get; set; }

		public int EnergySpaceUsage { get; set; }

		public float Overhead { get; set; }

		public int OverheadUnits { get; set; }

		public float FixtureMultiplier { get; set; }

		public int DaylightingControlType { get; set; }

		public float DaylightingSetpoint { get; set; }

		public int DaylightingSetpointUnits { get; set; }

		public int OverheadType { get; set; }

		/// <summary>
		/// Schedule names default to an empty string rather than null.
		/// </summary>
		public string OverheadSchedule { get; set; } = "";

		public string TaskSchedule { get; set; } = "";

		public string ElecSchedule { get; set; } = "";

		public float TaskWattage { get; set; }

		public int TaskUnits { get; set; }

		public float ElecWattage { get; set; }

		public int ElecUnits { get; set; }

		public float Occupancy { get; set; }

		public int OccupancyUnits { get; set; }

		public int ActivityLevel { get; set; }

		public string PeopleSchedule { get; set; } = "";

		public float PeopleSensible { get; set; }

		public float PeopleLatent { get; set; }

		public string MiscSensibleSchedule { get; set; } = "";

		public float MiscSensible { get; set; }

		public string MiscLatentSchedule { get; set; } = "";

		public float MiscLatent { get; set; }

		public float InfilWeatherDrivenAirflow { get; set; }

		public float InfilCoolAirflow { get; set; }

		public int InfilCoolAirflowUnits { get; set; }

		public float InfilHeatAirflow { get; set; }

		public int InfilHeatAirflowUnits { get; set; }

		public float InfilEnergySimAirflow { get; set; }

		public int InfilEnergySimAirflowUnits { get; set; }

		public int InfilOccurs { get; set; }
	}
}

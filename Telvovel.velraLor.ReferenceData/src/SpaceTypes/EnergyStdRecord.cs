/*
 * Pairs a space usage name and a lighting method with seven integer IDs, one per year-suffixed
 * property from 2004 to 2022; it has no behaviour of its own.
 */
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.SpaceTypes
{
	[ComVisible(false)]
	public class EnergyStdRecord
	{
		public string SpaceUsageName { get; set; } = "";

		public int LightingMethod { get; set; }

		public int ID_2004 { get; set; }
		public int ID_2007 { get; set; }
		public int ID_2010 { get; set; }
		public int ID_2013 { get; set; }
		public int ID_2016 { get; set; }
		public int ID_2019 { get; set; }
		public int ID_2022 { get; set; }
	}
}

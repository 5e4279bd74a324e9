/*
 * Holds one window assembly row read from CSV: its ID, climate zone, input method, name, and
 * overall U-value, SHGC and VT.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Windows
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("1E311540-2AED-4932-A0AB-0974899C03BB")]
	[ComVisible(true)]
	public class WindowAssemblyRecord
	{
		public int ID { get; set; }

		/// <summary>
		/// WindowDataRepository.GetAssemblies treats -1 here as matching every requested climate
		/// zone.
		/// </summary>
		public int ClimateZone { get; set; }

		public int InputMethod { get; set; }

		public string Name { get; set; } = "";

		public float OverallUValue { get; set; }
		public float OverallSHGC { get; set; }
		public float OverallVT { get; set; }
	}
}

/*
 * Holds the optical and thermal properties of one glazing layer, with separate English and metric
 * names, as read into GlazingDataRepository.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Windows
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("210F3ED2-7221-4B87-BC61-2B6C2F11CDD4")]
	[ComVisible(true)]
	public class GlazingRecord
	{
		public int ID { get; set; }

		public string EnglishName { get; set; } = "";

		public string MetricName { get; set; } = "";

		public float Transmissivity { get; set; }
		public float Reflectivity { get; set; }
		public float Absorptivity { get; set; }
		public float Conductivity { get; set; }
		public float Thickness { get; set; }

		public GlazingRecord Clone()
		{
			// MemberwiseClone copies every property; all of them are numbers or immutable strings,
			// so the copy can be edited without changing a shared entry in
			// GlazingDataRepository.Glazings.
			return (GlazingRecord)MemberwiseClone();
		}
	}
}

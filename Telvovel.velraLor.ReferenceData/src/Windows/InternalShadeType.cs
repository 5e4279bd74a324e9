/*
 * Describes one interior shading device, exposed to COM, with an R-value and solar fractions;
 * instances come only from this assembly because the constructor and setters are internal.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Windows
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("726DF4F2-2120-4A16-8E9A-80BD6AD338BD")]
	[ComVisible(true)]
	public class InternalShadeType
	{
		public string Name { get; internal set; } = "";

		public int ID { get; internal set; }

		public float RValue { get; internal set; }

		public float Transmissivity { get; internal set; }
		public float Absorptivity { get; internal set; }
		/// <summary>
		/// Derived rather than stored, so the three fractions always sum to one. For ID 2
		/// (Transmissivity 0.49, Absorptivity 0.26) it gives about 0.25; for ID 12 (0.00, 0.80) it
		/// gives about 0.20; for ID 0 (1.00, 0.00) it gives 0.
		/// </summary>
		public float Reflectivity => 1.0f - Transmissivity - Absorptivity;

		internal InternalShadeType()
		{
		}

		public override string ToString()
		{
			string text = "";

			text += string.Format("ID: {0}  |  ", ID);

			if (Name != null)
				text += "Name: " + Name + "  |  ";

			text += string.Format("RValue: {0}  |  ", RValue);

			text += string.Format("Transmissivity: {0}  |  ", Transmissivity);

			text += string.Format("Absorptivity: {0}  |  ", Absorptivity);

			text += string.Format("Reflectivity: {0}", Reflectivity);

			return text;
		}
	}
}

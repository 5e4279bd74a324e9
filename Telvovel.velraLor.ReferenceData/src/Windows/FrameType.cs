/*
 * Describes one window frame type, exposed to COM with an AutoDual class interface. Its setters
 * and constructor are internal, so only this assembly creates and fills instances, as the
 * FrameTypes table in WindowDataRepository does.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Windows
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("FF507973-06F3-485E-A493-3E3DEA4912E5")]
	[ComVisible(true)]
	public class FrameType
	{
		public string Name { get; internal set; } = "";

		public int ID { get; internal set; }

		public float AreaFactor { get; internal set; }
		public float UValue { get; internal set; }

		internal FrameType()
		{
		}

		public override string ToString()
		{
			string text = "";

			text += string.Format("ID: {0}  |  ", ID);

			// Name starts empty, but an internal setter can assign null; this check then leaves
			// out the Name segment instead of printing an empty label.
			if (Name != null)
				text += "Name: " + Name + "  |  ";

			text += string.Format("AreaFactor: {0}  |  ", AreaFactor);

			text += string.Format("UValue: {0}", UValue);

			return text;
		}
	}
}

/*
 * Describes one gap fill between panes, with an inch-based and a millimetre-based label, and
 * formats both into a single line for display.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Windows
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("29CA2A57-0131-4FE0-AC36-7CA733C8AF0E")]
	[ComVisible(true)]
	public class GapType
	{
		public int ID { get; internal set; }

		public string NameEnglish { get; internal set; } = "";

		public string NameMetric { get; internal set; } = "";

		internal GapType()
		{
		}

		public override string ToString()
		{
			string text = "";

			text += string.Format("ID: {0}  |  ", ID);

			if (NameEnglish != null)
				text += "NameEnglish: " + NameEnglish + "  |  ";

			// NameMetric is the last segment, so it has no trailing separator; if it is null, the
			// text ends with the separator left by NameEnglish.
			if (NameMetric != null)
				text += "NameMetric: " + NameMetric;

			return text;
		}
	}
}

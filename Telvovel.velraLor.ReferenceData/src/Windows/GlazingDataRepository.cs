/*
 * Exposes glazing records that GlazingDataReader loads once into a static list when the type is
 * first used. Every instance of this class reads from that same list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Windows
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("A5DEAD92-4B36-4007-90E8-62533C06789E")]
	[ComVisible(true)]
	public class GlazingDataRepository
	{
		[ComVisible(false)]
		public static List<GlazingRecord> Glazings { get; } = GlazingDataReader.Read().ToList();

		public IEnumerable GetGlazings()
		{
			// Returns a new list, so adding or removing items through it leaves the shared list
			// unchanged; the record objects themselves are still shared.
			return Glazings.ToList();
		}

		public GlazingRecord GetGlazingRecord(int nID)
		{
			// Returns null when no record has this ID; if IDs repeat, the first one in read order
			// wins.
			return Glazings.FirstOrDefault(s => s.ID == nID);
		}
	}
}

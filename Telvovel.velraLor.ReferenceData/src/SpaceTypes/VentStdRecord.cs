using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.SpaceTypes
{
	/// <summary>
	/// Class of Data Rows in the Space_-_Usage_Map_62.1 table under a Standard Library Database.
	/// </summary>
	[ComVisible(false)]
	public class VentStdRecord
	{
		/// <summary>
		/// One space usage across 62.1 editions. Each ID_ column holds that usage's ID in the named
		/// edition.
		/// </summary>
		public int ID_2001 { get; set; }

		public int ID_2004 { get; set; }

		public int ID_2007 { get; set; }

		public int ID_2010 { get; set; }

		public int ID_2013 { get; set; }

		public int ID_2016 { get; set; }
		
		public int ID_2019 { get; set; }
		
		public int ID_2022 { get; set; }

		public string SpaceUsageName { get; set; } = "";
	}
}

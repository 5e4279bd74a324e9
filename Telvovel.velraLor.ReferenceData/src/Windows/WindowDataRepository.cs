/*
 * Serves window reference data to .NET and COM callers. Frame, gap and internal shade tables are
 * fixed and static, so they are built once and shared by all instances. Assembly records are per
 * instance: Assemblies starts empty, the read methods append rows from embedded CSV resources
 * through WindowAssemblyDataReader, and ClearAll resets it. Each read call appends again, so
 * reading the same resource twice yields its rows twice. ID lookups and the climate-zone filter
 * cover only the rows appended so far, and the getters for the static tables throw on unknown
 * keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.Windows
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("7C0C4748-DA3C-4ABF-80EC-EE1F9700905A")]
	[ComVisible(true)]
	public class WindowDataRepository
	{
		/// <summary>
		/// Each key equals its entry's ID. ID 0, "None", has a zero area factor and a zero U-value.
		/// </summary>
		[ComVisible(false)]
		public static IReadOnlyDictionary<int, FrameType> FrameTypes { get; } = new Dictionary<int, FrameType>
			{
				{ 0, new FrameType { ID = 0, Name = "None",                             AreaFactor = 0.00f, UValue = 0.0f } },
				{ 1, new FrameType { ID = 1, Name = "Aluminum with thermal breaks",     AreaFactor = 0.15f, UValue = 1.0f } },
				{ 2, new FrameType { ID = 2, Name = "Aluminum without thermal breaks",  AreaFactor = 0.15f, UValue = 1.9f } },
				{ 3, new FrameType { ID = 3, Name = "Wood",                             AreaFactor = 0.18f, UValue = 0.4f } },
				{ 4, new FrameType { ID = 4, Name = "Vinyl",                            AreaFactor = 0.18f, UValue = 0.3f } },
			};

		/// <summary>
		/// Six entries keyed 0 to 5, each holding only an inch label and a millimetre label.
		/// </summary>
		[ComVisible(false)]
		public static IReadOnlyDictionary<int, GapType> GapTypes { get; } = new Dictionary<int, GapType>
			{
				{ 0, new GapType { ID = 0, NameEnglish = "1/4\" Air Space",  NameMetric = "6mm Air Space" } },
				{ 1, new GapType { ID = 1, NameEnglish = "1/2\" Air Space",  NameMetric = "13mm Air Space" } },
				{ 2, new GapType { ID = 2, NameEnglish = "1/4\" Argon",      NameMetric = "6mm Argon" } },
				{ 3, new GapType { ID = 3, NameEnglish = "1/2\" Argon",      NameMetric = "13mm Argon" } },
				{ 4, new GapType { ID = 4, NameEnglish = "1/4\" Krypton",    NameMetric = "6mm Krypton" } },
				{ 5, new GapType { ID = 5, NameEnglish = "1/2\" Krypton",    NameMetric = "13mm Krypton" } },
			};

		/// <summary>
		/// Keys 0 to 15 match each entry's ID; Reflectivity is not stored but derived from
		/// Transmissivity and Absorptivity.
		/// </summary>
		[ComVisible(false)]
		public static IReadOnlyDictionary<int, InternalShadeType> InternalShadeTypes { get; } = new Dictionary<int, InternalShadeType>
			{
				{ 0, new InternalShadeType { ID = 0, Name = "None",                                 RValue = 0.0f, Transmissivity = 1.00f, Absorptivity = 0.00f } },
				{ 1, new InternalShadeType { ID = 1, Name = "Drapes - Open Weave - Light",          RValue = 3.0f, Transmissivity = 0.58f, Absorptivity = 0.06f } },
				{ 2, new InternalShadeType { ID = 2, Name = "Drapes - Open Weave - Medium",         RValue = 3.0f, Transmissivity = 0.49f, Absorptivity = 0.26f } },
				{ 3, new InternalShadeType { ID = 3, Name = "Drapes - Open Weave - Dark",           RValue = 3.0f, Transmissivity = 0.39f, Absorptivity = 0.54f } },
				{ 4, new InternalShadeType { ID = 4, Name = "Drapes - Semi-Open Weave - Light",     RValue = 3.0f, Transmissivity = 0.41f, Absorptivity = 0.11f } },
				{ 5, new InternalShadeType { ID = 5, Name = "Drapes - Semi-Open Weave - Medium",    RValue = 3.0f, Transmissivity = 0.29f, Absorptivity = 0.39f } },
				{ 6, new InternalShadeType { ID = 6, Name = "Drapes - Semi-Open Weave - Dark",      RValue = 3.0f, Transmissivity = 0.18f, Absorptivity = 0.72f } },
				{ 7, new InternalShadeType { ID = 7, Name = "Drapes - Closed Weave - Light",        RValue = 3.0f, Transmissivity = 0.17f, Absorptivity = 0.20f } },
				{ 8, new InternalShadeType { ID = 8, Name = "Drapes - Closed Weave - Medium",       RValue = 3.0f, Transmissivity = 0.11f, Absorptivity = 0.51f } },
				{ 9, new InternalShadeType { ID = 9, Name = "Drapes - Closed Weave - Dark",         RValue = 3.0f, Transmissivity = 0.05f, Absorptivity = 0.81f } },
				{10, new InternalShadeType { ID =10, Name = "Roller Shades - Light - Translucent",  RValue = 3.0f, Transmissivity = 0.25f, Absorptivity = 0.15f } },
				{11, new InternalShadeType { ID =11, Name = "Roller Shades - Medium - Opaque",      RValue = 3.0f, Transmissivity = 0.00f, Absorptivity = 0.35f } },
				{12, new InternalShadeType { ID =12, Name = "Roller Shades - Dark - Opaque",        RValue = 3.0f, Transmissivity = 0.00f, Absorptivity = 0.80f } },
				{13, new InternalShadeType { ID =13, Name = "Venetian Blinds - Light",              RValue = 3.0f, Transmissivity = 0.05f, Absorptivity = 0.40f } },
				{14, new InternalShadeType { ID =14, Name = "Venetian Blinds - Medium",             RValue = 3.0f, Transmissivity = 0.05f, Absorptivity = 0.60f } },
				{15, new InternalShadeType { ID =15, Name = "Venetian Blinds",                      RValue = 3.0f, Transmissivity = 0.00f, Absorptivity = 0.23f } },
			};

		/// <summary>
		/// One shared empty sequence serves as both the starting and the cleared value, so a new or
		/// cleared repository yields no records rather than null.
		/// </summary>
		private static readonly IEnumerable<WindowAssemblyRecord> empty = Enumerable.Empty<WindowAssemblyRecord>();
		[ComVisible(false)]
		public IEnumerable<WindowAssemblyRecord> Assemblies { get; private set; } = empty;
		[ComVisible(false)]
		public IEnumerable<WindowAssemblyRecord> SortedAssemblies => Assemblies.OrderBy(x => x.Name.ToUpper());

		[ComVisible(true)]
		public void ClearAll()
		{
			// Drops every loaded assembly; the static frame, gap and shade tables are not
			// affected.
			Assemblies = empty;
		}

		[ComVisible(true)]
		public void ReadAllAssemblies()
		{
			// Enum.GetValues returns members sorted by underlying value, so edition files are
			// appended in that order and the generic file last. When IDs repeat across files,
			// GetAssemblyRecord returns the match from the earliest file loaded.
			foreach (VersionOf90_1 value in Enum.GetValues(typeof(VersionOf90_1)))
				ReadVersionedAssemblies(value);

			ReadGenericAssemblies();
		}

		/// <summary>
		/// Appends the rows of one edition's file; called with no argument, it loads the 2016 file.
		/// </summary>
		public void ReadVersionedAssemblies(VersionOf90_1 nAshraeEdition = VersionOf90_1.ASHRAE_Std_90_1_2016)
		{
			string resourceFile = "";

			switch (nAshraeEdition)
			{
				case VersionOf90_1.ASHRAE_Std_90_1_2004:
					resourceFile = ResourceLocations.Windows + ".WindowAssemblyData_2004.csv";
					break;

				case VersionOf90_1.ASHRAE_Std_90_1_2007:
					resourceFile = ResourceLocations.Windows + ".WindowAssemblyData_2007.csv";
					break;

				case VersionOf90_1.ASHRAE_Std_90_1_2010:
					resourceFile = ResourceLocations.Windows + ".WindowAssemblyData_2010.csv";
					break;

				case VersionOf90_1.ASHRAE_Std_90_1_2013:
					resourceFile = ResourceLocations.Windows + ".WindowAssemblyData_2013.csv";
					break;

				case VersionOf90_1.ASHRAE_Std_90_1_2016:
					resourceFile = ResourceLocations.Windows + ".WindowAssemblyData_2016.csv";
					break;

				case VersionOf90_1.ASHRAE_Std_90_1_2019:
					resourceFile = ResourceLocations.Windows + ".WindowAssemblyData_2019.csv";
					break;

				case VersionOf90_1.ASHRAE_Std_90_1_2022:
					resourceFile = ResourceLocations.Windows + ".WindowAssemblyData_2022.csv";
					break;

				default:
					// Any VersionOf90_1 value without a case here, including a cast integer,
					// throws instead of loading nothing; ReadAllAssemblies would throw for such a
					// member too.
					throw UnexpectedValueException.Create(nAshraeEdition);
			}
			LoadResource(resourceFile);
		}

		[ComVisible(true)]
		public void ReadGenericAssemblies()
		{
			// The unversioned file is appended after any edition files that are already loaded,
			// not loaded in place of them.
			string resourceFile = ResourceLocations.Windows + ".WindowAssemblyData.csv";
			LoadResource(resourceFile);
		}

		private void LoadResource(string resourceName)
		{
			// Read builds its list immediately, so resource and parse errors surface here. Concat
			// is deferred, so each load wraps the previous sequence, and enumeration walks the
			// files in the order they were loaded.
			Assemblies = Assemblies.Concat(WindowAssemblyDataReader.Read(resourceName));
		}

		[ComVisible(true)]
		public WindowAssemblyRecord GetAssemblyRecord(int nID)
		{
			// Returns null when no loaded row has this ID, which includes every ID before any read
			// method has run.
			return Assemblies.FirstOrDefault(s => s.ID == nID);
		}

		[Obsolete("For COM interop only")]
		[ComVisible(true)]
		public IEnumerable GetAssemblies(int nClimateZone = -1)
		{
			// Any negative zone returns every loaded assembly, sorted by name.
			if (nClimateZone < 0)
				return SortedAssemblies;
			// Rows with ClimateZone -1 match every zone; for example, zone 4 returns the rows
			// marked 4 or -1, still sorted by name.
			return SortedAssemblies.Where(s => (s.ClimateZone == -1 || s.ClimateZone == nClimateZone));
		}

		[Obsolete("For COM interop only")]
		[ComVisible(true)]
		public FrameType GetFrameType(int ID)
		{
			// The indexer throws KeyNotFoundException for an ID outside 0 to 4, whereas
			// GetAssemblyRecord returns null for an unknown ID.
			return FrameTypes[ID];
		}

		[Obsolete("For COM interop only")]
		[ComVisible(true)]
		public IEnumerable GetAllFrameTypes()
		{
			// Returns the shared instances themselves; their setters are internal, so callers
			// outside this assembly cannot change them.
			return FrameTypes.Values;
		}

		[Obsolete("For COM interop only")]
		[ComVisible(true)]
		public GapType GetGapType(int ID)
		{
			// Throws KeyNotFoundException for an ID outside 0 to 5.
			return GapTypes[ID];
		}

		[Obsolete("For COM interop only")]
		[ComVisible(true)]
		public IEnumerable GetAllGapTypes()
		{
			return GapTypes.Values;
		}

		[Obsolete("For COM interop only")]
		[ComVisible(true)]
		public InternalShadeType GetInternalShadeType(int ID)
		{
			// Throws KeyNotFoundException for an ID outside 0 to 15.
			return InternalShadeTypes[ID];
		}

		[Obsolete("For COM interop only")]
		[ComVisible(true)]
		public IEnumerable GetAllInternalShadeTypes()
		{
			return InternalShadeTypes.Values;
		}
	}
}

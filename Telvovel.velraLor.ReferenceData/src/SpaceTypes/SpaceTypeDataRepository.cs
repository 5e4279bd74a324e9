/*
 * Loads space-type reference data and answers lookups against it for a COM client. The constructor
 * reads activity levels, building types, the building-to-space-type map and the 62.1 and 90.1
 * usage maps from SpaceTypeDataReader. Space types load only when ReadSpaceTypes runs, so
 * space-type queries find nothing before that call. Usage lookups first find a mapping row, by old
 * ID or by name. They then take that row's ID column for the requested standard version and
 * resolve it through SpaceUsageTypes or EnergySpaceUsageTypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages;
using Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages;
using Telvovel.velraLor.UnitsOfMeasure;

namespace Telvovel.velraLor.ReferenceData.SpaceTypes
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("887EA867-4802-4236-B223-B9304A3B57C8")]
	[ComVisible(true)]
	public class SpaceTypeDataRepository
	{
		#region  Fields  

		/// <summary>
		/// Has a setter because ReadSpaceTypes replaces the whole list, and it stays empty until
		/// then.
		/// </summary>
		private List<SpaceTypeRecord> SpaceTypes { get; set; } = new List<SpaceTypeRecord>();

		private IEnumerable<ActivityLevelRecord> ActivityLevelData { get; } = new List<ActivityLevelRecord>();

		[ComVisible(false)]
		public Dictionary<int, string> BuildingTypes { get; } = new Dictionary<int, string>();

		/// <summary>
		/// Keys are building type IDs, and values are the space type IDs that GetSpaceTypes matches
		/// against SpaceTypeRecord.ID.
		/// </summary>
		private IDictionary<int, List<int>> BldgSpaceTypeMap { get; } = new Dictionary<int, List<int>>();

		/// <summary>
		/// Each row links one usage across standard versions, with one ID column per version.
		/// </summary>
		private IList<VentStdRecord> SpaceUsageMap62_1 { get; } = new List<VentStdRecord>();

		private IList<EnergyStdRecord> SpaceUsageMap90_1 { get; } = new List<EnergyStdRecord>();

		#endregion

		#region  Constructor  

		/// <summary>
		/// The empty collections set above are replaced here, since getter-only properties can be
		/// assigned only in the constructor.
		/// </summary>
		public SpaceTypeDataRepository()
		{
			ActivityLevelData = SpaceTypeDataReader.ReadActivityLevels();
			BuildingTypes = SpaceTypeDataReader.ReadBuildingTypes();
			BldgSpaceTypeMap = SpaceTypeDataReader.ReadSpaceTypesMapping();
			SpaceUsageMap62_1 = SpaceTypeDataReader.ReadSpaceUsageMapping62_1();
			SpaceUsageMap90_1 = SpaceTypeDataReader.ReadSpaceUsageMapping90_1();
		}

		#endregion

		#region  Read data methods  

		/// <summary>
		/// Main method to read all Space type data from the two supported Standards.
		/// </summary>
		public void ReadSpaceTypes(
			VersionOf62_1 nVentStdCode = default(VersionOf62_1),
			VersionOf90_1 nEnergyStdCode = default(VersionOf90_1),
			UnitOfMeasureSystem uoms = default(UnitOfMeasureSystem))
		{
			// Passes this instance, already holding the tables the constructor loaded, to the
			// reader, and replaces any earlier list. The defaults are each enum's zero value.
			SpaceTypes = SpaceTypeDataReader.ReadSpaceTypes(this, nVentStdCode, nEnergyStdCode, uoms);
		}

		#endregion

		#region  Query data methods  

		/// <summary>
		/// Converts a mapping row into a usage of the chosen 62.1 version by picking that version's
		/// ID column. A version with no case here throws.
		/// </summary>
		public ISpaceUsageType GetVentStdDataFromVentStdRecord(VentStdRecord ventStdRec, VersionOf62_1 nVentStdCode, UnitOfMeasureSystem uoms = default(UnitOfMeasureSystem))
		{
			int id;
			switch (nVentStdCode)
			{
				case VersionOf62_1.ASHRAE_Std_62_2001:
					id = ventStdRec.ID_2001;
					break;
				case VersionOf62_1.ASHRAE_Std_62_1_2004:
					id = ventStdRec.ID_2004;
					break;
				case VersionOf62_1.ASHRAE_Std_62_1_2007:
					id = ventStdRec.ID_2007;
					break;
				case VersionOf62_1.ASHRAE_Std_62_1_2010:
					id = ventStdRec.ID_2010;
					break;
				case VersionOf62_1.ASHRAE_Std_62_1_2013:
					id = ventStdRec.ID_2013;
					break;
				case VersionOf62_1.ASHRAE_Std_62_1_2016:
					id = ventStdRec.ID_2016;
					break;
				case VersionOf62_1.ASHRAE_Std_62_1_2019:
					id = ventStdRec.ID_2019;
					break;
				case VersionOf62_1.ASHRAE_Std_62_1_2022:
					id = ventStdRec.ID_2022;
					break;
				default:
					throw UnexpectedValueException.Create(nVentStdCode);
			}

			return SpaceUsageTypes.GetSpaceUsage(nVentStdCode, uoms, id);
		}

		/// <summary>
		/// Translates an ID from one version into another. Its first four digits pick the column to
		/// search, and nVentStdCode picks the column returned. For example, 20040012 gives "2004",
		/// so the row whose ID_2004 is 20040012 is found, and for the 2019 version that row's
		/// ID_2019 is resolved.
		/// </summary>
		public ISpaceUsageType GetVentStdDataByOldUsageID(int nOldUsageID, VersionOf62_1 nVentStdCode, UnitOfMeasureSystem uoms = default(UnitOfMeasureSystem))
		{
			var ventStdProtoStr = nOldUsageID.ToString();
			// IDs of four characters or fewer return null, so the year prefix is always followed
			// by at least one more digit.
			if (ventStdProtoStr.Length < 5) { return null; }

			VentStdRecord ventStdRec;
			var nStdYear = ventStdProtoStr.Substring(0, 4);
			switch (nStdYear)
			{
				case "2001":
					ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.ID_2001 == nOldUsageID);
					break;
				case "2004":
					ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.ID_2004 == nOldUsageID);
					break;
				case "2007":
					ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.ID_2007 == nOldUsageID);
					break;
				case "2010":
					ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.ID_2010 == nOldUsageID);
					break;
				case "2013":
					ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.ID_2013 == nOldUsageID);
					break;
				case "2016":
					ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.ID_2016 == nOldUsageID);
					break;
				case "2019":
					ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.ID_2019 == nOldUsageID);
					break;
				case "2022":
					ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.ID_2022 == nOldUsageID);
					break;
				default:
					// A prefix that is not one of the listed years throws instead of returning
					// null.
					throw UnexpectedValueException.Create(nStdYear);
			}

			// A missing row gives null, and a found row is resolved in the requested version.
			return ventStdRec != null ? GetVentStdDataFromVentStdRecord(ventStdRec, nVentStdCode, uoms) : null;
		}

		public ISpaceUsageType GetVentStdDataByUsageName(string sUsageName, VersionOf62_1 nVentStdCode, UnitOfMeasureSystem uoms = default(UnitOfMeasureSystem))
		{
			// Compares trimmed, lower-cased names, so "Office " and "office" find the same row,
			// and the first match wins.
			var ventStdRec = SpaceUsageMap62_1.FirstOrDefault(s => s.SpaceUsageName.Trim().ToLower() == sUsageName.Trim().ToLower());

			return ventStdRec != null ? GetVentStdDataFromVentStdRecord(ventStdRec, nVentStdCode, uoms) : null;
		}

		/// <summary>
		/// Mirrors the 62.1 conversion for 90.1 versions, which have no 2001 column.
		/// </summary>
		public IEnergySpaceUsageType GetEnergyStdDataFromEnergyStdRecord(EnergyStdRecord energyStdRec, VersionOf90_1 nEnergyStdCode, UnitOfMeasureSystem uoms = default(UnitOfMeasureSystem))
		{
			int id;
			switch (nEnergyStdCode)
			{
				case VersionOf90_1.ASHRAE_Std_90_1_2004:
					id = energyStdRec.ID_2004;
					break;
				case VersionOf90_1.ASHRAE_Std_90_1_2007:
					id = energyStdRec.ID_2007;
					break;
				case VersionOf90_1.ASHRAE_Std_90_1_2010:
					id = energyStdRec.ID_2010;
					break;
				case VersionOf90_1.ASHRAE_Std_90_1_2013:
					id = energyStdRec.ID_2013;
					break;
				case VersionOf90_1.ASHRAE_Std_90_1_2016:
					id = energyStdRec.ID_2016;
					break;
				case VersionOf90_1.ASHRAE_Std_90_1_2019:
					id = energyStdRec.ID_2019;
					break;
				case VersionOf90_1.ASHRAE_Std_90_1_2022:
					id = energyStdRec.ID_2022;
					break;
				default:
					throw UnexpectedValueException.Create(nEnergyStdCode);
			}

			return EnergySpaceUsageTypes.GetSpaceUsage(nEnergyStdCode, uoms, id);
		}

		public IEnergySpaceUsageType GetEnergyStdDataByOldUsageID(int nOldUsageID, VersionOf90_1 nEnergyStdCode, UnitOfMeasureSystem uoms = default(UnitOfMeasureSystem))
		{
			var energyStdProtoStr = nOldUsageID.ToString();
			// Uses the same prefix scheme as the 62.1 lookup, but a "2001" prefix has no case and
			// throws, and the exception is given the whole ID string rather than the year.
			if (energyStdProtoStr.Length < 5) { return null; }

			EnergyStdRecord energyStdRec = null;
			var nStdYear = energyStdProtoStr.Substring(0, 4);
			switch (nStdYear)
			{
				case "2004":
					energyStdRec = SpaceUsageMap90_1.FirstOrDefault(s => s.ID_2004 == nOldUsageID);
					break;
				case "2007":
					energyStdRec = SpaceUsageMap90_1.FirstOrDefault(s => s.ID_2007 == nOldUsageID);
					break;
				case "2010":
					energyStdRec = SpaceUsageMap90_1.FirstOrDefault(s => s.ID_2010 == nOldUsageID);
					break;
				case "2013":
					energyStdRec = SpaceUsageMap90_1.FirstOrDefault(s => s.ID_2013 == nOldUsageID);
					break;
				case "2016":
					energyStdRec = SpaceUsageMap90_1.FirstOrDefault(s => s.ID_2016 == nOldUsageID);
					break;
				case "2019":
					energyStdRec = SpaceUsageMap90_1.FirstOrDefault(s => s.ID_2019 == nOldUsageID);
					break;
				case "2022":
					energyStdRec = SpaceUsageMap90_1.FirstOrDefault(s => s.ID_2022 == nOldUsageID);
					break;
				default:
					throw UnexpectedValueException.Create(energyStdProtoStr);
			}

			return energyStdRec != null ? GetEnergyStdDataFromEnergyStdRecord(energyStdRec, nEnergyStdCode, uoms) : null;
		}

		public IEnergySpaceUsageType GetEnergyStdDataByUsageName(int nLightingMethod, string sUsageName, VersionOf90_1 nEnergyStdCode, UnitOfMeasureSystem uoms = default(UnitOfMeasureSystem))
		{
			// A row must match both the trimmed, case-insensitive name and the lighting method, so
			// the same name under another method is not returned.
			var energyStdRec = SpaceUsageMap90_1.FirstOrDefault(
				s => s.SpaceUsageName.Trim().ToLower() == sUsageName.Trim().ToLower() && s.LightingMethod == nLightingMethod
				);

			return energyStdRec != null ? GetEnergyStdDataFromEnergyStdRecord(energyStdRec, nEnergyStdCode, uoms) : null;
		}

		public SpaceTypeRecord GetSpaceTypeRecord(int nID)
		{
			// Returns null when ReadSpaceTypes has not run or the ID is absent.
			return SpaceTypes.FirstOrDefault(s => s.ID == nID);
		}

		public ActivityLevelRecord GetActivityLevelRecord(int nID)
		{
			return ActivityLevelData.FirstOrDefault(s => s.ID == nID);
		}

		public ActivityLevelRecord GetActivityLevelRecord(string sName)
		{
			return ActivityLevelData.FirstOrDefault(s => s.Name.Trim().ToLower() == sName.Trim().ToLower());
		}

		public int QueryActivityLevelIDByName(string sName)
		{
			// The ID is selected before FirstOrDefault, so no match returns 0 rather than null.
			return ActivityLevelData
				.Where(s => s.Name.Trim().ToLower() == sName.Trim().ToLower())
				.Select(s => s.ID)
				.FirstOrDefault();
		}

		public string GetBuildingTypeName(int nID)
		{
			// An unknown ID gives an empty string instead of a KeyNotFoundException.
			return !BuildingTypes.ContainsKey(nID) ? "" : BuildingTypes[nID];
		}

		[ComVisible(false)]
		public IEnumerable<SpaceTypeRecord> GetSpaceTypes(IEnumerable<int> buildTypeIDs = null)
		{
			// Null and empty input both give an empty sequence, not every space type.
			if (buildTypeIDs == null || !buildTypeIDs.Any()) return Enumerable.Empty<SpaceTypeRecord>();

			// Builds the union of space type IDs across the given building types, skipping unknown
			// building IDs and duplicates. For example, building 1 mapped to [3,5] and building 2
			// mapped to [5,7] give [3,5,7].
			var lstID = new List<int>();
			foreach (var nBldgID in buildTypeIDs)
			{
				if (!BldgSpaceTypeMap.ContainsKey(nBldgID)) continue;

				foreach (var nID in BldgSpaceTypeMap[nBldgID])
				{
					if (!lstID.Contains(nID)) lstID.Add(nID);
				}
			}

			// Keeps the loaded records whose ID is in the union, sorted by space type name.
			return SpaceTypes
				.Where(s => lstID.Contains(s.ID))
				.OrderBy(s => s.SpaceType);
		}

		[ComVisible(false)]
		public List<SpaceTypeRecord> GetSpaceTypes(int bldID)
		{
			// A value of -1 means every building type and returns all loaded space types sorted by
			// name.
			if (bldID == -1) { return SpaceTypes.OrderBy(s => s.SpaceType).ToList(); }

			// An unknown building ID returns an empty list. Otherwise only records whose ID
			// appears in that building's map entry are kept.
			return !BldgSpaceTypeMap.ContainsKey(bldID)
				? new List<SpaceTypeRecord>()
				: SpaceTypes
					.Where(s => BldgSpaceTypeMap[bldID].Contains(s.ID))
					.OrderBy(s => s.SpaceType)
					.ToList();
		}

		#endregion
	}
}

/*
 * Loads three CSV tables embedded in the assembly as manifest resources (schedules, schedule
 * profiles and schedule assignments) into lists of record objects. Each reader builds its resource
 * name from ResourceLocations.Schedules, skips one header row, then reads every later row by
 * column position. The CSV column order must therefore match the order of the assignments. The
 * three methods share no state and can be called in any order.
 */
using CsvHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Telvovel.velraLor.ReferenceData.Schedules
{
	internal static class ScheduleDataReader
	{
		public static List<ScheduleRecord> ReadSchedules ()
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			// The suffix must match the embedded file name exactly, or GetManifestResourceStream
			// returns null and the StreamReader constructor throws.
			string resourceName = ResourceLocations.Schedules + ".Schedules.csv";
			var result = new List<ScheduleRecord>();
			using (Stream strm = executingAssembly.GetManifestResourceStream(resourceName))
			using (var srdr = new StreamReader(strm))
			using (var csv = new CsvReader(srdr, System.Globalization.CultureInfo.InvariantCulture, false))	{
				// Skip headers
				csv.Read();
				while (csv.Read())
				{
					var rec = new ScheduleRecord();
					int i = 0;
					// Fields are read by position through the running index i, so inserting a CSV
					// column shifts every later field.
					rec.ID = StringConvert.ToInt( csv.GetField(i++) );
					rec.Name = csv.TrimmedField(i++);
					rec.Order = StringConvert.ToInt( csv.GetField(i++) );
					rec.Type = StringConvert.ToEnum<ScheduleTypes>( csv.GetField(i++) );
					rec.Usage = StringConvert.ToEnum<ScheduleUsages>( csv.GetField(i++) );
					// Clearing the list first means it holds only this row's IDs, whatever the
					// constructor put in it.
					rec.ProfileIDs.Clear();
					// Eight profile ID columns follow; only positive IDs are kept, so a row of
					// 3,5,0,0,0,0,0,0 yields the list [3,5].
					for (int j = 0; j < 8; j++)
					{
						int id = StringConvert.ToInt( csv.GetField(i++) );
						if (id > 0) rec.ProfileIDs.Add(id);
					}
					result.Add(rec);
				}
			}

			return result;
		}

		public static List<ProfileRecord> ReadProfiles ()
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string resourceName = ResourceLocations.Schedules + ".ScheduleProfiles.csv";
			var result = new List<ProfileRecord>();
			using (Stream strm = executingAssembly.GetManifestResourceStream(resourceName))
			using (var srdr = new StreamReader(strm))
			using (var csv = new CsvReader(srdr, System.Globalization.CultureInfo.InvariantCulture, false))	{
				// Skip headers
				csv.Read();
				while (csv.Read())
				{
					var rec = new ProfileRecord();
					int i = 0;
					rec.ProfileID = StringConvert.ToInt( csv.GetField(i++) );
					rec.Name = csv.TrimmedField(i++);
					rec.ProfileEntry = StringConvert.ToInt( csv.GetField(i++) );
					// Appends 24 hourly values in column order, zeros included.
					for (int j = 0; j < 24; j++) rec.HourlyValue.Add( StringConvert.ToInt( csv.GetField(i++) ) );
					result.Add(rec);
				}
			}

			return result;
		}

		public static List<ScheduleAssignmentRecord> ReadScheduleAssignments ()
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string resourceName = ResourceLocations.Schedules + ".ScheduleAssignment.csv";
			var result = new List<ScheduleAssignmentRecord>();
			using (Stream strm = executingAssembly.GetManifestResourceStream(resourceName))
			using (var srdr = new StreamReader(strm))
			using (var csv = new CsvReader(srdr, System.Globalization.CultureInfo.InvariantCulture, false))	{
				// Skip headers
				csv.Read();
				while (csv.Read())
				{
					int i = 0;
					var rec = new ScheduleAssignmentRecord();
					rec.ScheduleID = StringConvert.ToInt( csv.GetField(i++) );
					// Month and Day are read by position, like the other fields.
					rec.Month = StringConvert.ToInt( csv.GetField(i++) );
					rec.Day = StringConvert.ToInt( csv.GetField(i++) );
					rec.AssignedProfileNum = StringConvert.ToInt( csv.GetField(i++) );
					result.Add(rec);
				}
			}

			return result;
		}
	}
}

/*
 * Reads one embedded CSV resource of this assembly into a list of WindowAssemblyRecord objects,
 * mapping columns through WindowAssemblyRecordMap. The caller passes the full manifest resource
 * name, and the whole file is read before the method returns.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using CsvHelper;
using CsvHelper.Configuration;

namespace Telvovel.velraLor.ReferenceData.Windows
{
	[ComVisible(false)]
	public static class WindowAssemblyDataReader
	{
		public static List<WindowAssemblyRecord> Read(string resource_file)
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			List<WindowAssemblyRecord> assemblies = new List<WindowAssemblyRecord>();

			// Invariant culture makes numbers parse with a dot decimal separator whatever the
			// machine locale is; blank lines are skipped instead of producing empty records.
			var config = new CsvConfiguration(CultureInfo.InvariantCulture)
			{
				IgnoreBlankLines = true,
			};

			// GetManifestResourceStream returns null for an unknown name, and the StreamReader
			// constructor then throws, so a wrong resource name fails here.
			using (Stream stream = assembly.GetManifestResourceStream(resource_file))
			using (StreamReader reader = new StreamReader(stream))
			using (CsvReader csv = new CsvReader(reader, config))
			{
				csv.Context.RegisterClassMap<WindowAssemblyRecordMap>();
				while (csv.Read())
				{
					WindowAssemblyRecord record = csv.GetRecord<WindowAssemblyRecord>();
					assemblies.Add(record);
				}
			}

			return assemblies;
		}
	}
}

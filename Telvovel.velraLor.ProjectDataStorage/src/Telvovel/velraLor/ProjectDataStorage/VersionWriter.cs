/*
 * Writes a version number as the only text of version.txt in a working folder, replacing what was
 * there.
 */
using System.IO;

namespace Telvovel.velraLor.ProjectDataStorage;

internal static class VersionWriter {
	internal static void WriteVersion(int version, string workingDir) {
		File.WriteAllText(Path.Combine(workingDir, VersionConstants.Filename), version.ToString());
	}
}

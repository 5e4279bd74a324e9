/*
 * Reads the integer stored in version.txt, either from an unpacked working folder or straight from
 * a zip container. It throws ContainerContentsInvalid when the file is absent or its text does not
 * parse.
 */
using System.IO;
using System.IO.Compression;
using Telvovel.velraLor.ProjectDataStorage.Exceptions;
using Microsoft.VisualBasic;

namespace Telvovel.velraLor.ProjectDataStorage;

internal static class VersionReader {
	internal static int ReadVersion(string workingDir) {
		string fullPath = Path.Combine(workingDir, VersionConstants.Filename);
		if (!File.Exists(fullPath)) {
			throw new ContainerContentsInvalid("'" + VersionConstants.Filename + "' file is missing");
		}
		// The whole text is parsed, so surrounding whitespace such as a trailing newline is
		// accepted; for example "3\r\n" gives 3.
		if (!int.TryParse(File.ReadAllText(fullPath), out var result)) {
			throw new ContainerContentsInvalid("'" + VersionConstants.Filename + "' file format is invalid");
		}
		return result;
	}

	internal static int ReadVersionFromZipFile(string zipFilespec) {
		using FileStream fileStream = new FileStream(zipFilespec, FileMode.Open, FileAccess.Read);
		using ZipArchive archive = new ZipArchive(fileStream, ZipArchiveMode.Read);
		ZipArchiveEntry entry = archive.GetEntry(VersionConstants.Filename);
		if (entry == null) {
			throw new ContainerContentsInvalid("'" + VersionConstants.Filename + "' file was not found");
		}
		using StreamReader streamReader = new StreamReader(entry.Open());
		// Only the first line is read, and anything after it is ignored.
		string firstLine = streamReader.ReadLine();
		streamReader.Close();
		if (!int.TryParse(firstLine, out var result)) {
			throw new ContainerContentsInvalid("'" + VersionConstants.Filename + "' file format is invalid");
		}
		return result;
	}
}

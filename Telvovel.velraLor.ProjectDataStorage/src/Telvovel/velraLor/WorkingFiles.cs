/*
 * Lists every file under a working folder, searching all subfolders. It can also reset each file's
 * attributes to Normal, clearing flags such as read-only.
 */
using System.Collections.Generic;
using System.IO;

namespace Telvovel.velraLor;

internal static class WorkingFiles {
	public static IEnumerable<string> Enumerate(string workingFolder) {
		return Directory.EnumerateFiles(workingFolder, "*.*", SearchOption.AllDirectories);
	}

	public static void CleanupFileAttributes(string workingFolder) {
		foreach (string item in Enumerate(workingFolder)) {
			File.SetAttributes(item, FileAttributes.Normal);
		}
	}
}

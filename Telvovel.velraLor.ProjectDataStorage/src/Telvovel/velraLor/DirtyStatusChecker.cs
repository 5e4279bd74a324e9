using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Telvovel.velraLor;

namespace Telvovel.velraLor;

/// <summary>
/// Tracks whether files under the working folder changed since the last baseline, using cheap
/// checks first and hashing last.
/// </summary>
internal class DirtyStatusChecker {
	private string workingFolder;

	private bool knownDirty;

	private DateTime baselineTime;

	private IEnumerable<string> baselineFileList;

	private Dictionary<string, long> baselineFileSizes;

	private Dictionary<string, byte[]> baselineFileHashes;

	public string WorkingFolder {
		get {
			return workingFolder;
		}
		set {
			workingFolder = value;
		}
	}

	/// <summary>
	/// Must be called after WorkingFolder is set; every Store step enumerates that folder.
	/// </summary>
	public void ResetBaseline() {
		knownDirty = false;
		StoreBaselineTime();
		StoreBaselineFileList();
		StoreBaselineFileSizes();
		StoreBaselineFileHashes();
	}

	private void StoreBaselineTime() {
		baselineTime = DateTime.Now;
	}

	private void StoreBaselineFileList() {
		baselineFileList = WorkingFiles.Enumerate(WorkingFolder).ToList();
	}

	private void StoreBaselineFileSizes() {
		// Cleared first so entries for files deleted since the previous baseline do not linger.
		baselineFileSizes.Clear();
		foreach (string item in WorkingFiles.Enumerate(WorkingFolder)) {
			baselineFileSizes[item] = new FileInfo(item).Length;
		}
	}

	private void StoreBaselineFileHashes() {
		using MD5 md5 = MD5.Create();
		foreach (string item in WorkingFiles.Enumerate(WorkingFolder)) {
			baselineFileHashes[item] = CreateFileHash(item, md5);
		}
	}

	private byte[] CreateFileHash(string filespec, MD5 md5) {
		using FileStream input = File.OpenRead(filespec);
		return md5.ComputeHash(input);
	}

	/// <summary>
	/// Once any check finds a change the result is latched in knownDirty until ResetBaseline.
	/// </summary>
	public bool IsDirty() {
		if (knownDirty) {
			return true;
		}
		// One listing of the folder serves every check below.
		List<string> files = WorkingFiles.Enumerate(WorkingFolder).ToList();
		foreach (string item in files) {
			// Any file written after the baseline moment counts as dirty even if its content is
			// unchanged.
			if (File.GetLastWriteTime(item) > baselineTime) {
				return knownDirty = true;
			}
		}
		// A file added or removed since the baseline makes the project dirty.
		if (files.Except(baselineFileList).Count() > 0 || baselineFileList.Except(files).Count() > 0) {
			return knownDirty = true;
		}
		foreach (string item2 in files) {
			// Safe to index because the check above guarantees every current file was in the
			// baseline.
			if (baselineFileSizes[item2] != new FileInfo(item2).Length) {
				return knownDirty = true;
			}
		}
		using (MD5 md5 = MD5.Create()) {
			foreach (string item3 in files) {
				if (!baselineFileHashes[item3].SequenceEqual(CreateFileHash(item3, md5))) {
					return knownDirty = true;
				}
			}
		}
		return false;
	}

	public void SetDirtyTrue() {
		knownDirty = true;
	}

	public DirtyStatusChecker() {
		baselineFileList = Enumerable.Empty<string>();
		baselineFileSizes = new Dictionary<string, long>();
		baselineFileHashes = new Dictionary<string, byte[]>();
		workingFolder = "";
	}
}

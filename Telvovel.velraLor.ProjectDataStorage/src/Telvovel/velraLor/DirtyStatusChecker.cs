/*
 * Decides whether any file under a working folder changed since a baseline snapshot. ResetBaseline
 * records the time, the file list, the sizes and the MD5 hashes. IsDirty then runs cheap checks
 * before costly ones and latches a dirty result in knownDirty. WorkingFolder must be set before
 * ResetBaseline is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Telvovel.velraLor;

internal class DirtyStatusChecker {
	private string workingFolder = "";

	/// <summary>
	/// Once true, IsDirty returns true at once without touching the disk; only ResetBaseline clears
	/// it.
	/// </summary>
	private bool knownDirty;

	private DateTime baselineTime;

	private IEnumerable<string> baselineFileList = Enumerable.Empty<string>();

	private Dictionary<string, long> baselineFileSizes = new Dictionary<string, long>();

	private Dictionary<string, byte[]> baselineFileHashes = new Dictionary<string, byte[]>();

	public string WorkingFolder {
		get {
			return workingFolder;
		}
		set {
			workingFolder = value;
		}
	}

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
		baselineFileSizes.Clear();
		foreach (string file in WorkingFiles.Enumerate(WorkingFolder)) {
			baselineFileSizes[file] = new FileInfo(file).Length;
		}
	}

	private void StoreBaselineFileHashes() {
		using MD5 md5 = MD5.Create();
		foreach (string file in WorkingFiles.Enumerate(WorkingFolder)) {
			baselineFileHashes[file] = CreateFileHash(file, md5);
		}
	}

	private byte[] CreateFileHash(string filespec, MD5 md5) {
		using FileStream input = File.OpenRead(filespec);
		return md5.ComputeHash(input);
	}

	public bool IsDirty() {
		if (knownDirty) {
			return true;
		}
		// One listing of the folder serves every check below.
		List<string> files = WorkingFiles.Enumerate(WorkingFolder).ToList();
		foreach (string file in files) {
			// A write time later than the baseline counts as dirty even when the contents are the
			// same, for example a file resaved unchanged.
			if (File.GetLastWriteTime(file) > baselineTime) {
				return knownDirty = true;
			}
		}
		// A file added or removed since the baseline makes the project dirty.
		if (files.Except(baselineFileList).Count() > 0 || baselineFileList.Except(files).Count() > 0) {
			return knownDirty = true;
		}
		// Reaching here, the file sets match, so every listed file has a baseline size and a
		// baseline hash entry.
		foreach (string file in files) {
			if (baselineFileSizes[file] != new FileInfo(file).Length) {
				return knownDirty = true;
			}
		}
		// Hashing every file comes last; it catches same-size edits whose write time did not move
		// past the baseline.
		using (MD5 md5 = MD5.Create()) {
			foreach (string file in files) {
				if (!baselineFileHashes[file].SequenceEqual(CreateFileHash(file, md5))) {
					return knownDirty = true;
				}
			}
		}
		return false;
	}

	public void SetDirtyTrue() {
		knownDirty = true;
	}
}

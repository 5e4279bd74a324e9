/*
 * COM-facing store for a project packed in a zip container. Open unpacks it into a working folder,
 * callers edit files there, and Save or SaveAs packs it again. Opening may run a chain of version
 * converters until the data matches ApplicationDataSpecification. Each open creates a
 * DirtyStatusChecker for the working folder, and each save resets its baseline. Public methods
 * rethrow failures through FormatForVB6, and never-saved projects live in temporary files that
 * ResetInternalState removes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.FileIO;
using Telvovel.velraLor.ProjectDataStorage.Exceptions;

namespace Telvovel.velraLor.ProjectDataStorage;

public partial class ProjectDataStore {
	private string filespec;

	private DirtyStatusChecker dirtyStatusChecker;

	private IContainerFile container;

	/// <summary>
	/// True when the project must go through SaveAs: created new, converted, or opened as new. Save
	/// refuses it, and closing deletes the file at Filespec.
	/// </summary>
	private bool hasNeverBeenSaved;

	private bool isOpen;

	private bool wasConverted;

	private IProjectDataStoreProgressReporter progressReporter;

	private VersionConverters versionConverters;

	/// <summary>
	/// Given to new containers and used as the target of conversion; opening without conversion
	/// overwrites it with the opened file's header.
	/// </summary>
	private readonly DataSpecification applicationDataSpecification;

	private bool alreadyDisposed = false;

	public string Filespec {
		get {
			return filespec;
		}
		private set {
			filespec = value;
		}
	}

	public string Filename => Path.GetFileName(Filespec);

	private IContainerFile Container {
		get {
			return container;
		}
		set {
			container = value;
		}
	}

	/// <summary>
	/// Throws while no container is open, so a closed store is reported instead of returning null.
	/// </summary>
	public string WorkingFolder {
		get {
			string applicationDataFolder = Container?.ApplicationDataFolder;
			if (applicationDataFolder == null) {
				throw new IllegalOperationException("Cannot access working folder if project is not open");
			}
			return applicationDataFolder;
		}
	}

	public bool IsOpen {
		get {
			return isOpen;
		}
		private set {
			isOpen = value;
		}
	}

	public bool HasNeverBeenSaved {
		get {
			return hasNeverBeenSaved;
		}
		private set {
			hasNeverBeenSaved = value;
		}
	}

	public bool WasConverted {
		get {
			return wasConverted;
		}
		private set {
			wasConverted = value;
		}
	}

	public IProjectDataStoreProgressReporter ProgressReporter {
		get {
			return progressReporter;
		}
		set {
			progressReporter = value;
		}
	}

	public VersionConverters VersionConverters {
		get {
			return versionConverters;
		}
		set {
			versionConverters = value;
		}
	}

	public ProjectDataStore() {
		Filespec = "";
		versionConverters = new VersionConverters();
		applicationDataSpecification = new DataSpecification();
		ResetInternalState();
	}

	/// <summary>
	/// Shared by Close, Open and the constructor. A never-saved project lives in a temporary file, so
	/// that file is deleted here.
	/// </summary>
	private void ResetInternalState() {
		// The container is closed and disposed before its file is deleted, and HasNeverBeenSaved
		// is read before it is reset to true.
		Container?.Close();
		Container?.Dispose();
		Container = null;
		if (HasNeverBeenSaved && File.Exists(Filespec)) {
			File.Delete(Filespec);
		}
		Filespec = "";
		dirtyStatusChecker = null;
		HasNeverBeenSaved = true;
		IsOpen = false;
	}

	public static bool IsProjectFileValid(string filespec) {
		// Any exception, for example a missing or non-zip file, is reported as invalid rather than
		// thrown.
		try {
			return ZipContainerManager.IsContainerValid(filespec);
		} catch {
			return false;
		}
	}

	[Obsolete("For COM interop only")]
	public bool IsProjectFileValidVB6(string filespec) {
		return IsProjectFileValid(filespec);
	}

	public IReadOnlyDataSpecification GetDataSpecification(string projectFile) {
		return ZipContainerManager.GetDataSpecification(projectFile);
	}

	[Obsolete("For COM interop only")]
	public IReadOnlyDataSpecification GetDataSpecificationVB6(string projectFile) {
		return GetDataSpecification(projectFile);
	}

	public void CreateNew() {
		try {
			// GetTempFileName creates an empty file; deleting it keeps only the unique name, so
			// the container is created fresh at that path.
			string newFilespec = Path.GetTempFileName();
			File.Delete(newFilespec);
			CreateNewContainer(newFilespec);
			OpenAsNew(newFilespec);
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	public void OpenAsNew(string filespec) {
		try {
			Open(filespec, performConversion: true);
			// Set after Open, overriding what Open chose, so Save is refused and closing deletes
			// the file at Filespec, as for a temporary project.
			HasNeverBeenSaved = true;
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	public void OpenAsConverted(string filespec) {
		OpenAsNew(filespec);
		// Set after OpenAsNew, so WasConverted is true even when no conversion step ran.
		WasConverted = true;
	}

	public void Open(string filespec, bool performConversion = true) {
		try {
			// Closes what is open, deleting a never-saved project's temporary file, so that a
			// failed open leaves the store closed.
			ResetInternalState();
			if (performConversion) {
				var (container, wasConverted) = GetConvertedProjectToOpen(filespec);
				Container = container;
				Filespec = container.Filespec;
				WasConverted = wasConverted;
				// A converted project sits in a temporary file, so it must go through SaveAs
				// before Save works.
				HasNeverBeenSaved = wasConverted;
			} else {
				Container = OpenContainer(filespec);
				Filespec = filespec;
				WasConverted = false;
				HasNeverBeenSaved = false;
				// Adopts the opened file's specification, so a later SaveAs builds its new
				// container with that same specification.
				applicationDataSpecification.CopyFrom(Container.Header.DataSpecification);
			}
			dirtyStatusChecker = new DirtyStatusChecker();
			dirtyStatusChecker.WorkingFolder = WorkingFolder;
			// The baseline is taken once the container is unpacked, so the files as opened count
			// as clean.
			dirtyStatusChecker.ResetBaseline();
			// Set last, so any earlier failure leaves the store closed.
			IsOpen = true;
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	public void Save() {
		try {
			if (!IsOpen) {
				throw new IllegalOperationException("Project is not open");
			}
			if (HasNeverBeenSaved) {
				throw new ArgumentException("Has not been saved previously - use SaveAs()");
			}
			// The current file is copied to Filespec plus ".prior" before repacking; for example
			// "a.proj" gets "a.proj.prior". If Container.Save throws, that copy stays beside the
			// file.
			string priorFilespec = Filespec + ".prior";
			if (File.Exists(priorFilespec)) {
				File.Delete(priorFilespec);
			}
			if (File.Exists(Filespec)) {
				File.Copy(Filespec, priorFilespec);
			}
			Container.Save();
			if (File.Exists(Filespec)) {
				File.Delete(priorFilespec);
			}
			// The files just written out become the new clean baseline.
			dirtyStatusChecker.ResetBaseline();
			HasNeverBeenSaved = false;
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	public void SaveAs(string newFilespec, bool overwriteExisting = false) {
		try {
			if (!IsOpen) {
				throw new IllegalOperationException("Project is not open");
			}
			// An existing file is refused before anything is copied or closed.
			if (File.Exists(newFilespec) && !overwriteExisting) {
				throw new IllegalOperationException("Not saving over existing file " + newFilespec);
			}
			// The contents go into a fresh container at a temporary path first, so the target is
			// replaced only after the copy has been packed.
			string tempFilespec = Path.GetTempFileName();
			File.Delete(tempFilespec);
			CreateNewContainer(tempFilespec);
			using (IContainerFile copy = OpenContainer(tempFilespec)) {
				FileSystem.CopyDirectory(Container.ApplicationDataFolder, copy.ApplicationDataFolder);
				copy.Save();
				copy.Close();
			}
			// The current container is closed before its replacement is moved into place and
			// reopened.
			Container.Close();
			if (File.Exists(newFilespec)) {
				File.Delete(newFilespec);
			}
			File.Move(tempFilespec, newFilespec);
			// A never-saved source was a temporary file, now superseded by newFilespec.
			if (HasNeverBeenSaved) {
				File.Delete(Filespec);
			}
			// Reopening rebuilds the container and the dirty baseline at newFilespec.
			Open(newFilespec);
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	private void CreateNewContainer(string newFilespec) {
		ZipContainerManager.CreateNewContainer(newFilespec, ApplicationDataSpecification);
	}

	private IContainerFile OpenContainer(string filespec) {
		return ZipContainerManager.LoadExistingContainer(filespec);
	}

	public void Close() {
		try {
			ResetInternalState();
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	public bool IsDirty {
		get {
			try {
				if (!IsOpen) {
					// A closed store is never dirty.
					return false;
				}
				return dirtyStatusChecker.IsDirty();
			} catch (Exception ex) {
				throw ExceptionExtensions.FormatForVB6(ex);
			}
		}
	}

	public void SetDirtyFalse() {
		try {
			// Does nothing when closed, unlike SetDirtyTrue, which throws.
			if (IsOpen) {
				dirtyStatusChecker.ResetBaseline();
			}
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	public void SetDirtyTrue() {
		try {
			if (!IsOpen) {
				throw new IllegalOperationException("Project is not open");
			}
			dirtyStatusChecker.SetDirtyTrue();
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	public DataSpecification ApplicationDataSpecification => applicationDataSpecification;

	private (IContainerFile, bool) GetConvertedProjectToOpen(string originalSourceFilespec) {
		bool wasConverted = false;
		string sourceFilespec = originalSourceFilespec;
		IReadOnlyDataSpecification dataSpecification = ZipContainerManager.GetDataSpecification(sourceFilespec);
		// Each pass converts one step. For example, with file spec A, application spec C and
		// converters A to B and B to C, two passes run and the second one starts from B's
		// temporary file.
		while (!dataSpecification.Equals(ApplicationDataSpecification)) {
			wasConverted = true;
			string convertedFilespec = Path.GetTempFileName();
			File.Delete(convertedFilespec);
			// Throws NoConverterFoundException when no registered converter accepts the current
			// specification, which ends the chain.
			IVersionConverter matchingConverter = VersionConverters.FindMatch(dataSpecification);
			matchingConverter.ProgressReport += Converter_ProgressReport;
			try {
				matchingConverter.Convert(sourceFilespec, convertedFilespec);
			} catch {
				// A failed step's partial output is deleted too.
				if (File.Exists(convertedFilespec)) {
					File.Delete(convertedFilespec);
				}
				throw;
			} finally {
				matchingConverter.ProgressReport -= Converter_ProgressReport;
				// Only intermediate files are deleted; the caller's original file is never
				// removed. In the A to B to C chain, B's file is deleted during the second step.
				if (sourceFilespec != originalSourceFilespec && File.Exists(sourceFilespec)) {
					File.Delete(sourceFilespec);
				}
			}
			sourceFilespec = convertedFilespec;
			// The next loop test uses the converter's declared destination rather than rereading
			// the file.
			dataSpecification = matchingConverter.DestDataSpecification;
		}
		IContainerFile containerFile = OpenContainer(sourceFilespec);
		// Clears flags such as read-only on the unpacked files.
		WorkingFiles.CleanupFileAttributes(containerFile.ApplicationDataFolder);
		return (containerFile, wasConverted);
	}

	private void Converter_ProgressReport(object sender, EventArgs e) {
		// Forwards each converter progress event; nothing happens when no reporter is set.
		ProgressReporter?.ProgressMadeCallback();
	}

	private static IReadOnlyDataSpecification ExtractDataSpecification(IContainerFile c) {
		return c.Header.DataSpecification;
	}

	protected virtual void Dispose(bool disposing) {
		// Repeat calls are ignored. The finalizer passes false and does not call Close, so
		// temporary files are removed only through Close or Dispose.
		if (!alreadyDisposed) {
			if (disposing) {
				Close();
			}
			alreadyDisposed = true;
		}
	}

	[ComVisible(false)]
	public virtual void Dispose() {
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}

	~ProjectDataStore() {
		Dispose(disposing: false);
	}
}

/*
 * Runs ProjectDataStore through its life cycle: create, edit in the working folder, Save As,
 * reopen, save and close. It also covers version conversion through registered converters and the
 * ZipContainerManager checks on bad files. Each test gets its own temporary folder, created in the
 * constructor and deleted with all its contents by Dispose. Stores are built through NewStore, so
 * each one carries the application identifier "App" with a chosen data version. Project content is
 * a data.txt file in the store's working folder, and writing or deleting files there makes the
 * project dirty.
 */
using System;
using System.IO;
using System.Threading;
using Telvovel.velraLor.ProjectDataStorage;
using Xunit;

namespace Telvovel.Tests.Storage
{
    public class ProjectDataStoreTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps folders apart. xUnit creates a new instance of this class for each test,
        /// so every test gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pds-" + Guid.NewGuid().ToString("N"));

        public ProjectDataStoreTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// The version set here decides, in the conversion tests, which file versions the store
        /// accepts directly: a store at 3 converts a version-1 file.
        /// </summary>
        private static ProjectDataStore NewStore(string version)
        {
            var store = new ProjectDataStore();
            store.ApplicationDataSpecification.ApplicationIdentifier = "App";
            store.ApplicationDataSpecification.ApplicationDataVersion = version;
            return store;
        }

        /// <summary>
        /// Saves a one-file project under v{version}.prj and disposes the store before returning
        /// the path.
        /// </summary>
        private string SavedProject(string version, string content)
        {
            string file = Path.Combine(folder, $"v{version}.prj");
            using (var store = NewStore(version))
            {
                store.CreateNew();
                File.WriteAllText(Path.Combine(store.WorkingFolder, "data.txt"), content);
                store.SaveAs(file);
            }
            return file;
        }

        [Fact]
        public void CreateEditSaveAsReopenSaveAndClose()
        {
            string file = Path.Combine(folder, "p.prj");
            using (var store = NewStore("1"))
            {
                store.CreateNew();
                // A second new project deletes the first one's temporary file.
                string scratch = store.Filespec;
                store.CreateNew();
                Assert.False(File.Exists(scratch));
                Assert.True(store.IsOpen);
                // A fresh project has never been saved and is not dirty.
                Assert.True(store.HasNeverBeenSaved);
                Assert.False(store.IsDirty);
                Thread.Sleep(20);
                File.WriteAllText(Path.Combine(store.WorkingFolder, "data.txt"), "one");
                Assert.True(store.IsDirty);
                // Save throws while the project has never been saved, so the first save must go
                // through SaveAs.
                Assert.ThrowsAny<Exception>(() => store.Save());

                store.SaveAs(file);
                Assert.False(store.HasNeverBeenSaved);
                Assert.False(store.IsDirty);
                Assert.Equal("p.prj", store.Filename);
                string edit = Path.Combine(store.WorkingFolder, "edit.txt");
                File.WriteAllText(edit, "edit");
                // SaveAs refuses a name that already exists, even the file this store itself just
                // saved to.
                Assert.ThrowsAny<Exception>(() => store.SaveAs(file));

                // The refused Save As leaves the project open with its edits; a free name then succeeds.
                Assert.True(store.IsOpen);
                Assert.Equal("edit", File.ReadAllText(edit));
                store.SaveAs(Path.Combine(folder, "q.prj"));
                Assert.Equal("q.prj", store.Filename);
                Assert.False(store.IsDirty);
                // A file deleted since the baseline makes the project dirty.
                File.Delete(Path.Combine(store.WorkingFolder, "edit.txt"));
                Assert.True(store.IsDirty);
            }

            // Once the store is disposed, the saved file is a valid project.
            Assert.True(ProjectDataStore.IsProjectFileValid(file));
            using (var store = NewStore("1"))
            {
                store.Open(file);
                // The file's version matches the store's, so no conversion takes place.
                Assert.False(store.WasConverted);
                // The data specification of the open, locked file can still be read.
                Assert.Equal("App--1", store.GetDataSpecification(file).ToString());
                Assert.Equal("one", File.ReadAllText(Path.Combine(store.WorkingFolder, "data.txt")));
                // SetDirtyTrue and SetDirtyFalse set the flag directly, independent of any file
                // change.
                store.SetDirtyTrue();
                Assert.True(store.IsDirty);
                store.SetDirtyFalse();
                Assert.False(store.IsDirty);
                File.WriteAllText(Path.Combine(store.WorkingFolder, "data.txt"), "two");
                store.Save();
                store.Close();
                Assert.False(store.IsOpen);
                Assert.False(store.IsDirty);
                // After Close, WorkingFolder and SetDirtyTrue throw instead of returning stale
                // state.
                Assert.ThrowsAny<Exception>(() => store.WorkingFolder);
                Assert.ThrowsAny<Exception>(() => store.SetDirtyTrue());
            }

            // Save leaves no ".prior" file beside the project.
            Assert.False(File.Exists(file + ".prior"));
            using (var store = NewStore("1"))
            {
                store.Open(file);
                Assert.Equal("two", File.ReadAllText(Path.Combine(store.WorkingFolder, "data.txt")));
            }
        }

        /// <summary>
        /// Converts one data version to another by copying data.txt into a new container and
        /// appending " -&gt; " plus the target version.
        /// </summary>
        private class AppendingConverter : IVersionConverter
        {
            private readonly string from;
            private readonly DataSpecification to;

            public AppendingConverter(string from, string to)
            {
                this.from = from;
                this.to = new DataSpecification { ApplicationIdentifier = "App", ApplicationDataVersion = to };
            }

            public int Reports { get; private set; }
            public IReadOnlyDataSpecification DestDataSpecification => to;
            public event EventHandler<EventArgs> ProgressReport;
            /// <summary>
            /// Accepts only identifier "App" at exactly the source version given to the
            /// constructor.
            /// </summary>
            public bool CanConvert(IReadOnlyDataSpecification other) => other.ApplicationIdentifier == "App" && other.ApplicationDataVersion == from;

            public void Convert(string sourceFilespec, string destFilespec)
            {
                string text;
                // The source container is disposed before the destination is created and written.
                using (var source = ZipContainerManager.LoadExistingContainer(sourceFilespec))
                {
                    text = File.ReadAllText(Path.Combine(source.ApplicationDataFolder, "data.txt"));
                }
                ZipContainerManager.CreateNewContainer(destFilespec, to);
                using (var dest = ZipContainerManager.LoadExistingContainer(destFilespec))
                {
                    // The destination is created, loaded, written and then saved with dest.Save().
                    File.WriteAllText(Path.Combine(dest.ApplicationDataFolder, "data.txt"), text + " -> " + to.ApplicationDataVersion);
                    dest.Save();
                }
                Reports++;
                // ProgressReport is raised once per conversion. With two steps, the test sees
                // reporter.Calls reach 2.
                ProgressReport?.Invoke(this, EventArgs.Empty);
            }
        }

        private class CountingReporter : IProjectDataStoreProgressReporter
        {
            public int Calls;
            public void ProgressMadeCallback() => Calls++;
        }

        [Fact]
        public void OldProjectIsConvertedThroughRegisteredConverters()
        {
            string file = SavedProject("1", "v1");
            using (var store = NewStore("3"))
            {
                var reporter = new CountingReporter();
                store.ProgressReporter = reporter;
                // The converters are registered out of order, yet the store still chains 1 to 2
                // and then 2 to 3.
                store.VersionConverters.RegisterVersionConverter(new AppendingConverter("2", "3"));
                store.VersionConverters.RegisterVersionConverter(new AppendingConverter("1", "2"));
                // CanConvert on the collection is true for version 1 even though no single
                // converter goes from 1 to 3.
                Assert.True(store.VersionConverters.CanConvert(store.GetDataSpecification(file)));

                store.Open(file);
                Assert.True(store.WasConverted);
                // The converted project counts as never saved and has a filespec different from
                // the source, so the original file is left untouched.
                Assert.True(store.HasNeverBeenSaved);
                Assert.NotEqual(file, store.Filespec);
                Assert.Equal(2, reporter.Calls);
                // The data is traced as "v1", then "v1 -> 2", then "v1 -> 2 -> 3".
                Assert.Equal("v1 -> 2 -> 3", File.ReadAllText(Path.Combine(store.WorkingFolder, "data.txt")));
            }
            // After conversion, the source file still holds version 1.
            Assert.Equal("App--1", ZipContainerManager.GetDataSpecification(file).ToString());
        }

        [Fact]
        public void WithoutConverterOpenFailsButOpenWithoutConversionTakesTheFileSpecification()
        {
            string file = SavedProject("1", "v1");
            using (var store = NewStore("2"))
            {
                var e = Assert.ThrowsAny<Exception>(() => store.Open(file));
                // With no converter from 1 to 2, Open fails and the store stays closed.
                Assert.Contains("NoConverterFoundException", e.Message);
                Assert.False(store.IsOpen);

                store.Open(file, performConversion: false);
                // Opening without conversion replaces the store's "App--2" specification with the
                // file's "App--1".
                Assert.Equal("App--1", store.ApplicationDataSpecification.ToString());

                // A failed open leaves the store closed, not holding a disposed container.
                Assert.ThrowsAny<Exception>(() => store.Open(Path.Combine(folder, "missing.prj")));
                Assert.False(store.IsOpen);
            }
        }

        [Fact]
        public void MissingEmptyAndNonZipFilesAreRefused()
        {
            string missing = Path.Combine(folder, "missing.prj");
            string empty = Path.Combine(folder, "empty.prj");
            string text = Path.Combine(folder, "text.prj");
            File.WriteAllText(empty, "");
            File.WriteAllText(text, "not a zip");

            // A missing file raises the storage library's own FileNotFoundException. Empty and
            // non-zip files raise ContainerContentsInvalid.
            Assert.Throws<Telvovel.velraLor.ProjectDataStorage.Exceptions.FileNotFoundException>(() => ZipContainerManager.IsContainerValid(missing));
            Assert.Throws<Telvovel.velraLor.ProjectDataStorage.Exceptions.ContainerContentsInvalid>(() => ZipContainerManager.IsContainerValid(empty));
            Assert.Throws<Telvovel.velraLor.ProjectDataStorage.Exceptions.ContainerContentsInvalid>(() => ZipContainerManager.IsContainerValid(text));
            foreach (var f in new[] { missing, empty, text })
            {
                // IsProjectFileValid returns false for each bad file instead of throwing, while
                // Open throws for each.
                Assert.False(ProjectDataStore.IsProjectFileValid(f));
                using (var store = NewStore("1"))
                {
                    Assert.ThrowsAny<Exception>(() => store.Open(f));
                }
            }
        }

        [Fact]
        public void NewContainerNeverOverwritesAFile()
        {
            string file = Path.Combine(folder, "taken.prj");
            File.WriteAllText(file, "x");
            // CreateNewContainer refuses an existing path even when the file there is not a
            // container.
            Assert.Throws<Telvovel.velraLor.ProjectDataStorage.Exceptions.FileExistsException>(
                () => ZipContainerManager.CreateNewContainer(file, new DataSpecification()));
        }
    }
}

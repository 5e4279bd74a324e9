/*
 * Exercises the zip helpers and the versioned settings base class against a temporary folder.
 * xUnit builds a new instance for each test, so the constructor gives every test its own empty
 * folder and Dispose deletes it with everything inside. The zip tests pack a small tree and check
 * entry lookup, header-line reading, single-file extraction and unpacking, then check that a
 * non-zip file is rejected. The settings tests point a subclass at that folder and check defaults,
 * saving per version, falling back to a prior version and recovering from an unreadable file.
 */
using System;
using System.IO;
using Telvovel.velraLor.ProjectDataStorage;
using Telvovel.velraLor.ProjectDataStorage.ApplicationSettings;
using Xunit;

namespace Telvovel.Tests.Storage
{
    public class ZipAndSettingsTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets a folder
        /// name that does not clash with another's.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "zip-" + Guid.NewGuid().ToString("N"));

        public ZipAndSettingsTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void PackUnpackAndReadEntries()
        {
            string source = Path.Combine(folder, "src");
            // The empty subfolder lets the unpack step show that empty directories survive the
            // round trip.
            Directory.CreateDirectory(Path.Combine(source, "payload", "empty"));
            // Two lines of text show that the header read returns only the first line.
            File.WriteAllText(Path.Combine(source, "version.txt"), "first line\nsecond");
            File.WriteAllText(Path.Combine(source, "payload", "a.txt"), "a");
            string zip = Path.Combine(folder, "z.zip");
            ZipOperations.Pack(zip, source);

            Assert.True(ZipOperations.IsZipFileValid(zip));
            Assert.True(ZipOperations.VerifyEntryInZipFile(zip, "version.txt"));
            // The lookup is case-sensitive: the same name in upper case is not found.
            Assert.False(ZipOperations.VerifyEntryInZipFile(zip, "VERSION.TXT"));
            Assert.Equal("first line", ZipOperations.GetHeaderLineFromZipFile("version.txt", zip));
            // A missing entry gives an empty string instead of an exception.
            Assert.Equal("", ZipOperations.GetHeaderLineFromZipFile("nothing.txt", zip));

            string extracted = ZipOperations.ExtractFileToFolder("version.txt", zip, Path.Combine(folder, "one"));
            Assert.Equal("first line\nsecond", File.ReadAllText(extracted));

            string target = Path.Combine(folder, "out");
            ZipOperations.Unpack(zip, target);
            Assert.Equal("a", File.ReadAllText(Path.Combine(target, "payload", "a.txt")));
            Assert.True(Directory.Exists(Path.Combine(target, "payload", "empty")));

            // The file has a .zip extension but plain text inside, and both checks return false
            // for it instead of throwing.
            string notZip = Path.Combine(folder, "n.zip");
            File.WriteAllText(notZip, "plain");
            Assert.False(ZipOperations.IsZipFileValid(notZip));
            Assert.False(ZipOperations.VerifyEntryInZipFile(notZip, "version.txt"));
        }

        [Fact]
        public void ProjectFileHoldsItsHeaderAndVersionEntries()
        {
            string file = Path.Combine(folder, "p.prj");
            ZipContainerManager.CreateNewContainer(file, new DataSpecification { ApplicationIdentifier = "App", ApplicationDataVersion = "1" });
            Assert.True(ZipOperations.VerifyEntryInZipFile(file, "header.json"));
            Assert.True(ZipOperations.VerifyEntryInZipFile(file, "version.txt"));
            Assert.True(ZipContainerManager.IsContainerValid(file));
        }

        /// <summary>
        /// The overrides send storage to the test folder and set known defaults, so the tests can
        /// see where files go and which values were loaded.
        /// </summary>
        private class TestSettings : ApplicationSettings
        {
            private readonly string root;

            public TestSettings(string root, string version) : base(new ApplicationVersion("App", version)) => this.root = root;

            public string Colour { get; set; }
            public int Size { get; set; }
            public bool PriorLoaded { get; private set; }

            public override void SetToDefaults()
            {
                Colour = "blue";
                Size = 1;
            }

            protected override void OnPriorVersionLoaded() => PriorLoaded = true;
            protected override string GetFolderLocation() => root;
            protected override string GetFilename() => "settings.json";
        }

        [Fact]
        public void SettingsStartAtDefaultsAndAreSavedPerVersion()
        {
            var first = new TestSettings(folder, "1");
            first.Load();
            Assert.Equal("blue", first.Colour);
            // With no file saved yet, the test expects defaults and expects the prior-version hook
            // to have run.
            Assert.True(first.PriorLoaded);

            first.Colour = "red";
            first.Size = 5;
            first.Save();
            // The file goes in a folder named from the identifier and version joined together, so
            // "App" and "1" give "App1".
            Assert.True(File.Exists(Path.Combine(folder, "App1", "settings.json")));

            var again = new TestSettings(folder, "1");
            again.Load();
            Assert.Equal("red", again.Colour);
            Assert.Equal(5, again.Size);
            // Loading the current version's own file does not run the prior-version hook.
            Assert.False(again.PriorLoaded);
        }

        [Fact]
        public void SettingsFallBackToAPriorVersionAndToDefaultsOnABadFile()
        {
            var old = new TestSettings(folder, "1") { Colour = "green", Size = 2 };
            old.Save();

            var current = new TestSettings(folder, "2");
            // This registers an older version to read from while version 2 has no file of its own.
            current.PriorVersionsToUseAsDefault.Add(new ApplicationVersion("App", "1"));
            current.Load();
            Assert.Equal("green", current.Colour);
            Assert.True(current.PriorLoaded);

            // This new instance has no prior versions registered, so the bad App2 file gives
            // defaults ("blue") and not App1's "green".
            Directory.CreateDirectory(Path.Combine(folder, "App2"));
            File.WriteAllText(Path.Combine(folder, "App2", "settings.json"), "{ not json");
            var broken = new TestSettings(folder, "2");
            broken.Load();
            Assert.Equal("blue", broken.Colour);
        }
    }
}

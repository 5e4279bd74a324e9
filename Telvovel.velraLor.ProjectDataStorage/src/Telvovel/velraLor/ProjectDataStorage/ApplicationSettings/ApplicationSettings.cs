using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using Newtonsoft.Json;

namespace Telvovel.velraLor.ProjectDataStorage.ApplicationSettings
{
    [Guid("C634A451-AA5C-41C2-AE65-86A818F52A0D")]
    [ComVisible(true)]
    /// <summary>
    /// Responisble for storing Application Settings.  
    /// 
    /// Useage:  subclass this class.
    /// In the constructor, pass in current application version.
    /// Add local variables
    /// In the lab constructor set the defaults the module is tested against
    /// In OnApplicationStart (or wherever client decides to load/save setting)
    ///    - instantiate the settings object
    ///    - call Load
    /// The first time the applicaiton is run, there is no settings file for the current version.  The local version of the 
    /// 'SubClassStore' object will follow the sequence below:
    /// - Set fields to default values
    /// - Load fields from prior versions
    /// - call OnPriorVersionLoaded if it occurs
    /// 
    /// If file does occur, fields values are read from file, therefore overriding any defaults or legacy files.
    /// 
    /// If save is called, all values are written back to the current version file name
    /// 
    /// </summary>
    public abstract class ApplicationSettings
    {
        private readonly ApplicationVersion _currentVersion;
        /// <summary>
        /// Starts empty. Subclasses add older versions in the order they should be tried.
        /// </summary>
        private readonly List<ApplicationVersion> _priorVersionsToUseAsDefault = new List<ApplicationVersion>();

        /// <summary>
        /// Called at the start of Load and again if Load fails. It must give a complete usable
        /// state on its own.
        /// </summary>
        public abstract void SetToDefaults();     // regardless of ref to current or legacy version

        protected abstract string GetFolderLocation();
        protected abstract string GetFilename();

        /// <param name="currentVersion"> For locally defined settings, the first element.  For roaming and local settings, always the current version</param>
        public ApplicationSettings(ApplicationVersion currentVersion)
        {
            _currentVersion = currentVersion;
        }

        [JsonIgnore]
        public ApplicationVersion CurrentApplicationVersion => _currentVersion;

        /// <summary>
        /// Generic lists cannot be exposed to COM, so this member is hidden from it.
        /// </summary>
        [ComVisible(false)]
        [JsonIgnore]
        public List<ApplicationVersion> PriorVersionsToUseAsDefault => _priorVersionsToUseAsDefault;

        public string GetFullFolderPath()
        {
            return GetFullFolderPath(CurrentApplicationVersion);
        }

        private string GetFullFolderPath(ApplicationVersion version)
        {
            // The folder name is Identifier followed directly by Version, with no separator
            // between them.
            return Path.Combine(GetFolderLocation(),version.Identifier + version.Version);
        }

        private string GetFilespec()
        {
            return GetFilespec(CurrentApplicationVersion);
        }

        private string GetFilespec(ApplicationVersion version)
        {
            return Path.Combine(GetFullFolderPath(version),GetFilename());
        }

        protected virtual void OnPriorVersionLoaded()
        {
        }

        public void Save()
        {
            WriteToJSON(GetFilespec());
        }

        public void Load()
        {
            try
            {
                // Defaults come first. Populate then overwrites only the members present in the
                // file, so new settings keep their defaults.
                SetToDefaults();

                // prioritize the filespec to read from- favor current version and descend in cronological order, take (atmost one) line that corresponds to an existing file.
                var fileSpecsToScanForConfigs = new List<ApplicationVersion>() { CurrentApplicationVersion };
                fileSpecsToScanForConfigs.AddRange(PriorVersionsToUseAsDefault);

                // Only the first existing file is read: the current version, then prior versions
                // in list order.
                var jsonFilespec = fileSpecsToScanForConfigs.Select(GetFilespec).FirstOrDefault(File.Exists);

                if (jsonFilespec != null)
                    ReadFromJSON(jsonFilespec);

                // This also fires when no file exists at all, since a null path never equals the
                // current filespec.
                if (jsonFilespec != GetFilespec(CurrentApplicationVersion))     // notify client if top rated version was not loaded.
                    OnPriorVersionLoaded();
            }
            catch
            {
                // Any failure in loading, parsing or the callback leaves the object at defaults,
                // never partially populated.
                SetToDefaults();
            }
        }

        private void ReadFromJSON(string filespec)
        {
            var serializer = JsonSerializer.Create(JsonSettings);
            using (StreamReader sr = new StreamReader(filespec))
            using (JsonTextReader jsonReader = new JsonTextReader(sr))
            {
                serializer.Populate(jsonReader, this);
            }
        }

        private void WriteToJSON(string filespec)
        {
            try
            {
                // Directory errors are ignored here. A failure then surfaces as a failed write,
                // which reaches the caller.
                Directory.CreateDirectory(GetFullFolderPath());
            }
            catch { }

            var serializer = JsonSerializer.Create(JsonSettings);

            using (StreamWriter sw = File.CreateText(filespec))
            using (JsonTextWriter jsonWriter = new JsonTextWriter(sw))
            {
                serializer.Serialize(jsonWriter, this);
            }
        }

        /// <summary>
        /// A new settings object is built on each access.
        /// </summary>
        private static JsonSerializerSettings JsonSettings
        {
            get
            {
                var rv = new JsonSerializerSettings
                {
                    Formatting = Formatting.Indented,
                    MissingMemberHandling = MissingMemberHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                    DateParseHandling = DateParseHandling.DateTime
                };

                return rv;
            }
        }
    }
}

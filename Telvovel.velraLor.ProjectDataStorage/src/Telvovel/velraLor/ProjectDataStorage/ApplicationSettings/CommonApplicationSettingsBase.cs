/*
 * Three abstract bases that fix where ApplicationSettings keeps its JSON file, leaving the
 * settings fields and SetToDefaults to further subclasses. Each one supplies a Windows special
 * folder and a fixed file name. The base class adds a per-version subfolder between the two, so
 * Load and Save in each scope stay separate from the other scopes and from other versions.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ProjectDataStorage.ApplicationSettings
{
    [Guid("E24CA086-39D4-4684-9AC4-803C8C27C6F9")]
    [ComVisible(true)]
    public abstract class LocalMachineApplicationSettingsBase : ApplicationSettings
    {
        protected LocalMachineApplicationSettingsBase(ApplicationVersion currentVersion) : base(currentVersion) { }

        protected override string GetFolderLocation()
        {
            // Machine-wide folder, shared by every user account on the machine.
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        protected override string GetFilename()
        {
            return "settings.json";
        }
    }

    [Guid("9A0FDB18-8F38-42F0-89EC-85BF2D85722A")]
    [ComVisible(true)]
    public abstract class LocalUserApplicationSettingsBase : ApplicationSettings
    {
        protected LocalUserApplicationSettingsBase(ApplicationVersion currentVersion) : base(currentVersion) { }

        protected override string GetFolderLocation()
        {
            // Per-user folder that stays on this machine.
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }

        protected override string GetFilename()
        {
            return "local_user_settings.json";
        }
    }

    [Guid("4F431673-D003-4A6C-B32C-2A2ABDB5914E")]
    [ComVisible(true)]
    public abstract class RoamingUserApplicationSettingsBase : ApplicationSettings
    {
        protected RoamingUserApplicationSettingsBase(ApplicationVersion currentVersion) : base(currentVersion) { }

        protected override string GetFolderLocation()
        {
            // Per-user folder that is roamed with the user's profile, unlike LocalApplicationData.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        protected override string GetFilename()
        {
            return "roaming_user_settings.json";
        }
    }
}

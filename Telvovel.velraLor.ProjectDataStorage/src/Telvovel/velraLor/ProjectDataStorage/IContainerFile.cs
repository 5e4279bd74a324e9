using System;


namespace Telvovel.velraLor.ProjectDataStorage
{
    /// <summary>
    /// Used by all Containers (and to Ctainer assemblies and their clients)
    /// </summary>
   public interface IContainerFile : IDisposable
    {
        /// <summary>
        /// The temporary storage location to access the contents of this container while it is opened.
        /// </summary>
        string ApplicationDataFolder { get; }

        /// <summary>
        /// The Version code of this file format.  
        /// </summary>
        int ContainerVersion { get; }

        /// <summary>
        /// The readable file attributes of this container - size, CreationTimeUtc, etc.
        /// </summary>
        HeaderData Header { get; }

        /// <summary>
        /// filename is used to auto populatethe modified file name in the save dialog.
        /// </summary>
        string Filespec { get; }

        /// <summary>
        /// Closes a container (is flakely)
        /// </summary>
        void Close();

        /// <summary>
        /// saves the container, any updates will be in ApplicationDataFolder to be stored to disk.
        /// </summary>
        void Save();
    }
}

using System.IO;
using System.IO.Compression;

namespace Telvovel.velraLor.ProjectDataStorage
{
    /// <summary>
    /// Utility class that manages ZipContainers, reads and writes them.
    /// </summary>
    public static class ZipContainerManager
    {
        public static void CreateNewContainer(string filespec, DataSpecification dataSpec)
        {
            // Disposing after Close is harmless because the container ignores a second dispose.
            using (var container = ZipContainer01.Create(filespec, dataSpec))
            {
                container.Close();      // flakey, but it allows me to open the same file again in this thread.
            }
        }

        public static IContainerFile LoadExistingContainer(string filespec)
        {
            BasicVerifications(filespec);

            return ZipContainer01.Load(filespec);
        }

        /// <summary>
        /// Failures found by BasicVerifications throw. Only the version checks that follow return
        /// false.
        /// </summary>
        public static bool IsContainerValid(string filespec)      // number of exceptions that can skip along if testing for validity.
        {
            BasicVerifications(filespec);

            return ZipContainer01.ValidateContainer(filespec);
        }

        /// <summary>
        /// The cheap checks run first: existence, lock, zero length. The archive is opened only
        /// after they pass.
        /// </summary>
        private static void BasicVerifications(string filespec)         // checks done before versioning checks.
        {
            if (!File.Exists(filespec))
                throw new ProjectDataStorage.Exceptions.FileNotFoundException($"{filespec} cannot be found");

            if (FileUtilities.IsFileLocked(filespec))
                throw new ProjectDataStorage.Exceptions.FileInUseException();

            // An empty file is rejected here, before any attempt to read it as an archive.
            if (new FileInfo(filespec).Length == 0) 
                throw new Exceptions.ContainerContentsInvalid("Zero file size");

            if (!ZipOperations.IsZipFileValid(filespec))
                throw new Exceptions.ContainerContentsInvalid("Invalid ZIP file format");
        }

        /// <summary>
        /// Reads the data specification from the header of a project file.
        /// </summary>
        /// <param name="projectFilespec"></param>
        /// <returns></returns>
        public static IReadOnlyDataSpecification GetDataSpecification(string projectFilespec)
        {
            // This skips BasicVerifications and reads only the header entry, without unpacking the
            // whole container.
            using (FileStream fileStream = new FileStream(projectFilespec, FileMode.Open, FileAccess.Read))
            using (ZipArchive archive = new ZipArchive(fileStream, ZipArchiveMode.Read))
            {
                var headerEntry = archive.GetEntry(HeaderConstants.Filename);
                // An archive with no header entry is reported as invalid contents.
                if (headerEntry == null)
                    throw new Exceptions.ContainerContentsInvalid("Invalid header");

                var entryStream = headerEntry.Open();
                return HeaderReaderWriter<HeaderData>.ReadFromJSONStream(entryStream).DataSpecification;
            }
        }
    }
}

/*
 * Static helpers for zip archives: validating them, probing for an entry, reading one line or
 * extracting one entry, unpacking a whole archive and packing a folder tree. Validation opens the
 * archive and decompresses its smallest entry, so a damaged directory or damaged entry data raises
 * an error. IsZipFileValid turns that error into a bool. Several readers catch every exception and
 * return false or "" in place of throwing, so callers must check what they get back. Pack walks
 * the folder tree and stores files that are already compressed without compressing them again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

using Telvovel.velraLor.ProjectDataStorage.Exceptions;

namespace Telvovel.velraLor.ProjectDataStorage
{
    public static class ZipOperations
    {
        /// <summary>
        /// Matched against a lowercased FileInfo.Extension, so each item must be lowercase and
        /// start with a dot.
        /// </summary>
        static string[] compressedExtensions = new string[] { ".gz", ".lz", ".zip", ".7z", ".tgz", ".jpg", ".png" };     // anything we are going to do not produce gains by trying to compress

        public static void ValidateZipFile(string fileToTest)
        {
            try
            {
                using (var fileStream = new FileStream(fileToTest, FileMode.Open, FileAccess.Read))
                using (var archive = new ZipArchive(fileStream, ZipArchiveMode.Read))
                {
                    // The smallest entry keeps the test read short while still decompressing real
                    // data. An archive with no entries passes.
                    var firstEntry = archive.Entries.OrderBy(e => e.Length).FirstOrDefault();
                    if (firstEntry != null)
                    {
                        // GetTempFileName already creates an empty file, which is why the
                        // extraction uses overwrite: true.
                        string tempFile = Path.GetTempFileName();
                        try
                        {
                            firstEntry.ExtractToFile(tempFile, overwrite: true);
                        }
                        finally
                        {
                            // Runs in finally so a failed extraction still removes the temp file.
                            File.Delete(tempFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a missing or locked file, becomes a ZipException that
                // carries only the original message text.
                throw new Exceptions.ZipException("ZIP format verification failed: " + ex.Message);
            }
        }

        public static bool VerifyEntryInZipFile(string zipFilespec, string entryFilename)
        {
            try
            {
                using (var stream = new FileStream(zipFilespec, FileMode.Open, FileAccess.Read))
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Read))  // ZIP files are ZipArchives, if this points to something else exception
                {
                    // The name must match the stored entry name exactly.
                    return archive.GetEntry(entryFilename) != null;
                }
            }
            catch
            {
                // A missing file, an unreadable file or non-zip content all return false, the same
                // as a missing entry.
                return false;
            }
        }

        public static bool IsZipFileValid(string zipFileToTest)
        {
            try
            {
                ValidateZipFile(zipFileToTest);

                return true;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Unpacks the Zipfile to a local directory
        /// </summary>
        /// <param name="zipfilespec"></param>
        /// <param name="outputDirectory"></param>
        public static void Unpack(string zipfilespec, string outputDirectory)
        {
            // ExtractToDirectory throws if a file it would write already exists in
            // outputDirectory.
            ZipFile.ExtractToDirectory(zipfilespec, outputDirectory);
            UpdateFileTimestamps(outputDirectory);
        }

        private static void UpdateFileTimestamps(string directory)
        {
            foreach (string fspec in Directory.EnumerateFiles(directory, "*.*", SearchOption.AllDirectories))
            {
                // Each file gets its own DateTime.Now, so the timestamps can differ slightly from
                // file to file. All of them replace the times stored in the archive.
                var now = DateTime.Now;

                File.SetCreationTime(fspec, now);
                File.SetLastWriteTime(fspec, now);
                File.SetLastAccessTime(fspec, now);
            }
        }

        public static ZipArchiveEntry GetVersionFileEntryFromZipFile(string zipFilespec)
        {
            using (var stream = new FileStream(zipFilespec, FileMode.Open, FileAccess.Read))
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Read))
                return archive.GetEntry(VersionConstants.Filename);
        }

        /// <summary>
        /// Returns only the first line of the entry. If the entry is missing, GetEntry returns null
        /// and the resulting exception yields "". An empty entry gives null from ReadLine.
        /// </summary>
        public static string GetHeaderLineFromZipFile(string sFilename, string sZipFileName, int nLength = 1024)
        {
            try
            {
                using (ZipArchive archive = ZipFile.Open(sZipFileName, ZipArchiveMode.Read))
                {
                    using (StreamReader oSR = new StreamReader(archive.GetEntry(sFilename).Open()))
                    {
                        string sRet = oSR.ReadLine();
                        oSR.Close();

                        return sRet;
                    }
                }
            }
            catch
            {
                return "";
            }
        }

        public static string ExtractFileToFolder(string sFilename, string sZipFileName, string sDesFolder, bool bUpdateOnly = false)
        {
            try
            {
                using (var zip = ZipFile.Open(sZipFileName, ZipArchiveMode.Read))
                {
                    string sFilespec = Path.Combine(sDesFolder, sFilename);
                    if (!Directory.Exists(sDesFolder))
                        Directory.CreateDirectory(sDesFolder);

                    var e = zip.GetEntry(sFilename);

                    // In update-only mode an existing file at least as new as the entry is kept.
                    // For example, an entry written at 10:00 and a disk file written at 10:05
                    // means no extraction.
                    if ((bUpdateOnly) && (File.Exists(sFilespec)) && (e.LastWriteTime <= File.GetLastWriteTime(sFilespec)))
                        return sFilespec;

                    e.ExtractToFile(sFilespec, true);

                    return sFilespec;
                }
            }
            catch
            {
                // This also covers a missing entry, where e is null.
                return "";
            }
        }

        public static void Pack(string zipfilespec, string sourceDirectory)
        {
            // The old file is deleted first because ZipArchiveMode.Create throws if the file
            // already exists.
            if (File.Exists(zipfilespec))
                File.Delete(zipfilespec);

            using (var zip = ZipFile.Open(zipfilespec, ZipArchiveMode.Create))
            {
                // An explicit stack replaces recursion. A directory's files are added before its
                // subdirectories are pushed.
                var directories = new Stack<string>();
                directories.Push(sourceDirectory);
                do
                {
                    var directory = directories.Pop();

                    foreach (var filespec in Directory.GetFiles(directory))
                    {
                        // The entry name is the path relative to sourceDirectory, and +1 skips the
                        // separator, so sourceDirectory must not end with one. For example,
                        // "C:\src" with "C:\src\a\b.txt" gives "a\b.txt".
                        string entryName = filespec.Substring(sourceDirectory.Length + 1);
                        var compressLevel = ShouldCompressFile(filespec) ? CompressionLevel.Optimal : CompressionLevel.NoCompression;
                        zip.CreateEntryFromFile(filespec, entryName, compressLevel);
                    }

                    foreach (var subdirectory in Directory.GetDirectories(directory))
                    {
                        // Directory entries keep empty folders when the archive is unpacked.
                        string dirEntry = subdirectory.Substring(sourceDirectory.Length + 1) + Path.DirectorySeparatorChar;   // dirs must end with slash
                        zip.CreateEntry(dirEntry, System.IO.Compression.CompressionLevel.NoCompression);                              // dirs cannot be compressed
                        directories.Push(subdirectory);
                    }
                } while (directories.Any());
            }
        }

        private static bool ShouldCompressFile(string filespec)           // quick test to see if a file could possibly be compressed.  JPG, PNG for example.
        {
            // For example, "Photo.JPG" gives ".jpg", which is in the list, so it is stored
            // uncompressed.
            string extension =  new FileInfo(filespec).Extension.ToLower();
            return !compressedExtensions.Contains(extension);
        }
    }
}

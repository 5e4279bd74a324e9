/*
 * Makes file names portable and creates uniquely named working folders. SanitizeFilename replaces
 * characters the platform forbids in names or paths, and then anything outside printable ASCII,
 * with underscores. SanitizeCombine applies this to the name only, never to the folder. The two
 * Create methods make a folder with a random name under local app data or the temp path, and
 * IsFileLocked probes a file by opening it exclusively.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Telvovel.velraLor
{
    public static class FileUtilities
    {
        static readonly char[] invalidChars = Path.GetInvalidFileNameChars().Union(Path.GetInvalidPathChars()).ToArray();

        public static string SanitizeFilename(string filename)
        {
            // Each forbidden character becomes one underscore, so "a/b" gives "a_b"; a whole run
            // outside printable ASCII then becomes a single underscore.
            string escaped = string.Join("_", filename.Split(invalidChars));

            // replace all non-ASCII and control characters
            string outputString = Regex.Replace(escaped, @"[^\u0020-\u007E]+", "_");
            return outputString;
        }

        public static string SanitizeCombine(string path, string filename)
        {
            return Path.Combine(path, SanitizeFilename(filename));
        }      

        public static string CreateLocalAppDataWorkingDirectory()
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Telvovel");
            return InitializeRandomDirectory(root);
        }

        public static string CreateTemporaryDirectory()
        {
            var root = Path.GetTempPath();
            return InitializeRandomDirectory(root);
        }

        static string InitializeRandomDirectory(string basePath)
        {
            // The random name gives each call its own folder; CreateDirectory also makes any
            // missing parents, and nothing here deletes the folder.
            string random = "_velralor_" + Path.GetRandomFileName();
            string target = Path.Combine(basePath, random);
            Directory.CreateDirectory(target);
            return target;
        }

        public static bool IsFileLocked(string filespec)
        {
            // A missing file throws instead of being reported as locked.
            if(!File.Exists(filespec))
            {
                throw new ArgumentException(filespec + " cannot be found");
            }

            FileStream stream = null;

            try
            {
                FileInfo file = new FileInfo(filespec);
                // Read access with FileShare.None fails while any other handle is open, which the
                // catch reports as locked; other exceptions, such as denied access, propagate.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }

                stream?.Dispose();
            }

            //file is not locked
            return false;
        }
    }
}

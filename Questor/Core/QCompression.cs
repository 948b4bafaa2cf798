/*
 * Reads, extracts and builds zip archives with System.IO.Compression, working either from file
 * paths or from a stream the caller already holds. The path-based AddFiles overloads lead into the
 * stream overload, which opens the archive in Update mode and passes each file to CreateZipEntry.
 * The folder overload instead writes a fresh archive in Create mode. Extraction resolves each
 * entry against a normalized base directory before writing anything, and ExtractFirstFile leaves
 * the caller's stream open.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace RalnoTo.Questor.Core
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public static class QCompression
    {
        /// <summary>
        /// Reports whether an entry with exactly this full name exists, without extracting it. A
        /// corrupt archive rethrows InvalidDataException. Any other failure, such as a missing zip
        /// file or denied access, is swallowed and yields false.
        /// </summary>
        public static bool FileExists(string zipPath, string fileToFind)
        {
            bool fileExists = false;
            try
            {
                using var openToRead = new FileStream(zipPath, FileMode.Open, FileAccess.Read);
                using var zipArchive = new ZipArchive(openToRead, ZipArchiveMode.Read);
                // Look to see if file exists only do not extract IT!
                fileExists = zipArchive.GetEntry(fileToFind) != null;
            }
            catch (InvalidDataException)
            {
                // Rethrown with its original stack, so a damaged archive can be told apart from
                // one that simply lacks the entry.
                throw;
            }
            catch (Exception)
            {
            }
            return fileExists;
        }
        
        /// <summary>
        /// Extracts every entry under extractionPath, recreating the archive's folder layout and
        /// overwriting files that already exist there.
        /// </summary>
        public static void ExtractAllFiles(string zipFilename, string extractionPath)
        {
            // Done first so the root exists before any entry is written; CreateDirectory does
            // nothing when the folder is already there.
            Directory.CreateDirectory(extractionPath);

            string basePath = Path.GetFullPath(extractionPath);
            // The trailing separator matters for the prefix check below: without it, a base of
            // C:\out would also accept C:\outside\a.txt.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            using var openToRead = new FileStream(zipFilename, FileMode.Open, FileAccess.Read);
            using var zipArchive = new ZipArchive(openToRead, ZipArchiveMode.Read);

            foreach (ZipArchiveEntry entry in zipArchive.Entries)
            {
                // GetFullPath collapses any .. segments, so an entry named ..\a.txt resolves above
                // basePath and the whole extraction stops with an IOException.
                string destinationPath = Path.GetFullPath(Path.Combine(basePath, entry.FullName));
                if (!destinationPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new IOException("Archive entry is outside the extraction directory: " + entry.FullName);
                }
                // Run for every entry, directory entries included, so empty folders stored in the
                // archive are reproduced on disk.
                Directory.CreateDirectory(Path.GetDirectoryName(destinationPath));
                // A directory entry has an empty Name because its FullName ends in a separator, so
                // there is no file to write.
                if (string.IsNullOrEmpty(entry.Name))
                {
                    continue;
                }
                using Stream input = entry.Open();
                using FileStream output = new(destinationPath, FileMode.Create);
                input.CopyTo(output);
            }
        }

        /// <summary>
        /// Rewinds the given stream and returns an open stream over the first entry, or null when
        /// the archive has no entries.
        /// </summary>
        public static Stream ExtractFirstFile(Stream zipFileStream)
        {
            Stream returnStream = null;
            zipFileStream.Seek(0, SeekOrigin.Begin);
            // leaveOpen is true, so disposing the archive does not close zipFileStream.
            using (ZipArchive archive = new(zipFileStream, ZipArchiveMode.Read, true))
            {
                ZipArchiveEntry entry = archive.Entries.FirstOrDefault();
                if (entry != null)
                {
                    returnStream = entry.Open();
                }
            }
            return returnStream;
        }


        /// <summary>
        /// Builds a new archive from the files directly inside folderToZip, leaving out subfolders
        /// and storing each file under its name alone. FileMode.Create truncates any existing zip
        /// at zipPath.
        /// </summary>
        public static void AddFiles(string zipPath, string folderToZip)
        {
            using var openToCreate = new FileStream(zipPath, FileMode.Create);
            // The file stream is disposed by its own using declaration after the archive, because
            // using declarations are disposed in reverse order, so the central directory is
            // written first.
            using var zipArchive = new ZipArchive(openToCreate, ZipArchiveMode.Create, true);
            foreach (string file in Directory.GetFiles(folderToZip))
            {
                using Stream source = zipArchive.CreateEntry(Path.GetFileName(file), CompressionLevel.Optimal).Open();
                using FileStream sourceStream = new(file, FileMode.Open, FileAccess.Read);
                sourceStream.CopyTo(source);
            }
        }
        /// <summary>
        /// The cast to string[] throws InvalidCastException if any element of the ArrayList is not
        /// a string.
        /// </summary>
        public static void AddFiles(string zipPath, ArrayList filesToZip)
        {
            string [] filesToZipArray = (string[])filesToZip.ToArray(typeof(string));
            AddFiles(zipPath, filesToZipArray);
        }
        public static void AddFiles(string zipPath, string[] filesToZip)
        {
            // OpenOrCreate keeps an existing zip, so Update mode adds entries to it instead of
            // replacing it.
            using var openToCreate = new FileStream(zipPath, FileMode.OpenOrCreate);
            openToCreate.Seek(0, SeekOrigin.End);
            AddFiles(openToCreate, filesToZip);
        }

        public static void AddFiles(Stream outputStream, string[] filesToZip)
        {
            // Update mode needs a stream that can read, write and seek; leaveOpen leaves
            // outputStream for the caller to dispose.
            using var zipArchive = new ZipArchive(outputStream, ZipArchiveMode.Update, true);
            foreach (string file in filesToZip)
            {
                CreateZipEntry(zipArchive, file);
            }
        }

        /// <summary>
        /// Missing files are written to the console and skipped instead of failing the batch.
        /// Entries are named by file name alone, so two paths ending in the same name give two
        /// entries with that name.
        /// </summary>
        private static void CreateZipEntry(ZipArchive zipArchive, string filePath)
        {
            if (!File.Exists(filePath))
            {
                Console.WriteLine("File not found: " + filePath);
                return;
            }

            using Stream destination = zipArchive.CreateEntry(Path.GetFileName(filePath), CompressionLevel.Optimal).Open();
            using FileStream source = File.OpenRead(filePath);
            source.CopyTo(destination);
        }

    }
}

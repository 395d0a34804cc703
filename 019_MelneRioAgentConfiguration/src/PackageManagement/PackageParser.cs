/*
 * Checks and unpacks satellite packages stored as zip archives, working against a satellite folder
 * on disk. The check path and the unpack path both open the archive, keep only the entries under
 * the package's main folder, and strip that prefix so each name maps to a path under the satellite
 * folder. The check reads the folder's manifest and compares version and date before it touches
 * any file. Unpacking deletes and recreates the folder, then creates folder entries before it
 * writes file entries. Two helpers read a named archive folder, one into text and one into byte
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Configuration.PackageManagement.Models;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Configuration.PackageManagement
{
    public partial class PackageParser : IPackageParser
    {
        private readonly ISatelliteManifestParser manifestParser;
        private readonly ICylenoSentrySatelliteChecker sentrySatelliteChecker;
        private readonly ILogger<PackageParser> logger;

        public PackageParser(ISatelliteManifestParser manifestParser, ICylenoSentrySatelliteChecker sentrySatelliteChecker, ILogger<PackageParser> logger)
        {
            this.manifestParser = manifestParser;
            this.sentrySatelliteChecker = sentrySatelliteChecker;
            this.logger = logger;
        }

        /// <summary>
        /// Any exception from ReadPackageInfo becomes null, whatever its kind, and nothing is
        /// logged, so callers cannot tell why reading failed.
        /// </summary>
        public PackageFileInfo? TryReadPackageInfo(string packageFilename, bool validateSignature)
        {
            try
            {
                return ReadPackageInfo(packageFilename, validateSignature);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns true only if the manifest parses, its version and date equal the package's, and
        /// every file entry under the main folder exists in the folder. Files that are neither
        /// .json nor .yaml, plus manifest.xml, must also match byte for byte. Any failure is logged
        /// as a warning and gives false. Extra files in the folder are not looked at.
        /// </summary>
        public async Task<bool> CheckSatelliteInstallationSafeAsync(PackageFileInfo packageFile, string satelliteFolder, CancellationToken cancel)
        {
            using var logOp = logger.Operation($"Folder:\"{satelliteFolder}\" Package:{packageFile.PackageFileName}");
            try
            {
                if (!manifestParser.TryReadSatelliteManifest(satelliteFolder, out var existingManifest))
                    throw new Exception("Unable to parse satellite manifest file");

                if (packageFile.Version != existingManifest.Version ||
                    packageFile.Date != existingManifest.Date)
                    throw new Exception("Satellite version is different");

                using var zip = ZipFile.Open(packageFile.PackageFileName, ZipArchiveMode.Read);
                // The prefix is normalised to end in exactly one slash, so "app" and "app/" both
                // become "app/", and entry "app/bin/x.dll" maps to "bin/x.dll". An empty main
                // folder keeps full entry names.
                string? zipRootFolder = packageFile.MainFolder.Path.IsEmpty() ? null : packageFile.MainFolder.Path.TrimEnd('/') + "/";

                // After stripping, the entry for the main folder itself becomes an empty name, and
                // the NotEmpty filter drops it.
                var zipEntries = zip.Entries
                    .Where(e => zipRootFolder == null || e.FullName.StartsWith(zipRootFolder, StringComparison.InvariantCultureIgnoreCase))
                    .Select(e => (isFolder: e.FullName.EndsWith('/'), fullname: e.FullName.Substring(zipRootFolder?.Length ?? 0), entry: e))
                    .Where(e => e.fullname.NotEmpty())
                    .ToList();

                foreach (var entry in zipEntries.Where(e => !e.isFolder))
                {
                    var existingFile = Path.Combine(satelliteFolder, entry.fullname);
                    if (!File.Exists(existingFile))
                        throw new Exception($"File not found:\"{entry.fullname}\"");

                    var ext = Path.GetExtension(existingFile);
                    // Content is compared for manifest.xml and for every file whose extension is
                    // neither .json nor .yaml. Other .json and .yaml files only have to exist.
                    if (Path.GetFileName(existingFile).EqualsInv("manifest.xml") || 
                       (!ext.EqualsInv(".json") && !ext.EqualsInv(".yaml")))
                    {
                        await using var zipStream = entry.entry.Open();
                        await using var fileStream = new FileStream(existingFile, FileMode.Open);

                        if (!await zipStream.EqualsToAsync(fileStream, cancel))
                            throw new Exception($"File is different:\"{entry.fullname}\"");
                    }
                }
                logOp.SetSuccessResult("Ok");
                return true;
            }
            catch (Exception ex)
            {
                logOp.SetWarningResult(ex.GetFullMessage());
                return false;
            }
        }

        /// <summary>
        /// Any existing satellite folder is deleted recursively before extraction starts, so a
        /// failure partway through leaves a partial folder behind. Errors are logged and then
        /// rethrown.
        /// </summary>
        public async Task UnpackSatellitePackageAsync(PackageFileInfo packageFile, string satelliteFolder, CancellationToken cancel)
        {
            using var logOp = logger.Operation($"Folder:\"{satelliteFolder}\" Package:{packageFile}");
            try
            {
                if (Directory.Exists(satelliteFolder))
                    Directory.Delete(satelliteFolder, true);

                Directory.CreateDirectory(satelliteFolder);

                using var zip = ZipFile.Open(packageFile.PackageFileName, ZipArchiveMode.Read);

                var entries = GetFolderEntries(zip, packageFile.MainFolder.Path).Where(e => e.Fullname.NotEmpty()).ToList();

                // Folder entries are created first, so empty folders in the archive also appear on
                // disk.
                foreach (var entry in entries.Where(e => e.IsFolder))
                {
                    var filename = Path.Combine(satelliteFolder, entry.Fullname);

                    try
                    {
                        Directory.CreateDirectory(filename);
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException($"Failed to create folder \"{filename}\": {ex.GetFullMessage()}", ex);
                    }
                }

                long totalLen = 0;
                int totalFiles = 0;

                foreach (var entry in entries.Where(e => !e.IsFolder))
                {
                    string filename = Path.Combine(satelliteFolder, entry.Fullname);
                    try
                    {
                        // Both paths are resolved to full form and the root gets exactly one
                        // trailing separator. A name that resolves outside the folder, or a
                        // sibling path such as "C:\sat2" checked against "C:\sat", then fails the
                        // prefix test.
                        var rootPath = Path.GetFullPath(satelliteFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        if (!Path.GetFullPath(filename).StartsWith(rootPath, StringComparison.Ordinal))
                            throw new InvalidOperationException("Entry is outside of target folder");
                        // Parent folders are created here as well, because the archive need not
                        // list a folder entry for every file path.
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filename))!);
                        await using var zipStream = entry.Entry.Open();
                        await using var fileStream = new FileStream(filename, FileMode.Create);
                        await zipStream.CopyToAsync(fileStream, cancel);
                        // Length is the uncompressed size of the entry.
                        totalLen += entry.Entry.Length;
                        ++totalFiles;
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException($"Failed to unpack file \"{filename}\": {ex.GetFullMessage()}", ex);
                    }
                }
                // Integer division by 1048576 reports whole mebibytes, so a total of 1.5 MiB is
                // logged as 1Mb.
                logOp.SetSuccessResult($"Ok. {totalFiles} files, {totalLen / 1048576}Mb");
            }
            catch (Exception ex)
            {
                logOp.SetErrorResult(ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same case-insensitive prefix filtering and stripping as the existence check,
        /// and drops the root entry.
        /// </summary>
        private List<ZipFolderEntry> GetFolderEntries(ZipArchive zip, string folder)
        {
            string? zipRootFolder = folder.IsEmpty() ? null : folder.TrimEnd('/') + "/";
                
            var entries = zip.Entries
                .Where(e => zipRootFolder == null || e.FullName.StartsWith(zipRootFolder, StringComparison.InvariantCultureIgnoreCase))
                .Select(e => new ZipFolderEntry(e.FullName.EndsWith('/'), e.FullName.Substring(zipRootFolder?.Length ?? 0), e))
                .Where(e => e.Fullname.NotEmpty())
                .ToList();

            return entries;
        }

        /// <summary>
        /// Reads every .vsentry file under the given archive folder as text, paired with its bare
        /// file name. Subfolder paths are dropped, so two files with the same name in different
        /// subfolders both appear under one name. A read error on any file stops the whole load.
        /// </summary>
        private List<(string Filename, string Manifest)> LoadSentryManifests(ZipArchive zip, string folder)
        {
            var manifestEntries = GetFolderEntries(zip, folder)
                .Where(e => !e.IsFolder && e.Fullname.NotEmpty() && Path.GetExtension(e.Fullname).EqualsInv(".vsentry"))
                .ToList();

            var manifests = new List<(string Filename, string Manifest)>();

            foreach (var entry in manifestEntries)
            {
                try
                {
                    using var stream = entry.Entry.Open();
                    using var reader = new StreamReader(stream);
                    var data = reader.ReadToEnd();
                    manifests.Add((Path.GetFileName(entry.Fullname), data));
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException($"Failed to read manifest \"{entry.Fullname}\". {ex.GetFullMessage()}", ex);
                }
            }

            return manifests;
        }

        /// <summary>
        /// This is a lazy iterator: entries are listed on first enumeration, and each file is read
        /// fully into memory only when the caller advances. The archive must therefore stay open
        /// until enumeration ends. Names keep their subfolder path relative to the folder.
        /// </summary>
        private IEnumerable<(string Filename, byte[] Content)> LoadZipFolderFiles(ZipArchive zip, string folder)
        {
            var manifestEntries = GetFolderEntries(zip, folder)
                .Where(e => !e.IsFolder && e.Fullname.NotEmpty())
                .ToList();

            foreach (var entry in manifestEntries)
            {
                using var stream = new MemoryStream();
                try
                {
                    using var zipread = entry.Entry.Open();
                    zipread.CopyTo(stream);
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException($"Failed to read \"{entry.Fullname}\". {ex.GetFullMessage()}", ex);
                }
                yield return (entry.Fullname, stream.ToArray());
            }
        }

        /// <summary>
        /// Fullname is relative to the requested folder, and IsFolder comes from a trailing slash
        /// in the archive entry name.
        /// </summary>
        private record ZipFolderEntry(bool IsFolder, string Fullname, ZipArchiveEntry Entry);
    }
}

using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using MelneRio.Agent.Configuration.PackageManagement.Models;

namespace MelneRio.Agent.Configuration.PackageManagement
{
    public partial class PackageParser
    {
        /// <summary>
        /// The main folder of a package is the one holding manifest.xml nearest to the zip root. With
        /// validateSignature, the Cyleno Sentry manifests (*.vsentry) of that folder must sign its files.
        /// </summary>
        public PackageFileInfo ReadPackageInfo(string packageFilename, bool validateSignature)
        {
            using var zip = ZipFile.OpenRead(packageFilename);

            // When there are several manifest.xml entries, the one with the fewest '/' in its path
            // wins, and ties keep zip order because OrderBy is stable. With none, the package is
            // rejected.
            var manifestEntry = zip.Entries
                .Where(e => e.Name.EqualsInv(SatelliteManifestParser.ManifestFileName))
                .OrderBy(e => e.FullName.Count(c => c == '/'))
                .FirstOrDefault()
                ?? throw new InvalidOperationException($"Package \"{packageFilename}\" has no {SatelliteManifestParser.ManifestFileName}");
            // This cuts the file name and the trailing '/': "pkg/sub/manifest.xml" gives
            // "pkg/sub", and a manifest at the zip root gives "".
            var folder = manifestEntry.FullName.Substring(0, manifestEntry.FullName.Length - manifestEntry.Name.Length).TrimEnd('/');

            SatelliteManifestInfo manifest;
            using (var stream = manifestEntry.Open())
            {
                manifest = manifestParser.ParseManifest(stream);
            }

            // The async signature check is blocked on here, and the zip stays open until it
            // finishes.
            if (validateSignature &&
                !sentrySatelliteChecker.ValidateSignature(LoadSentryManifests(zip, folder), LoadZipFolderFiles(zip, folder)).GetAwaiter().GetResult())
            {
                throw new InvalidOperationException($"Package \"{packageFilename}\" is not signed");
            }

            // A package whose Os excludes this platform is still returned, with IsApplicable
            // false.
            return new PackageFileInfo
            {
                PackageFileName = Path.GetFullPath(packageFilename),
                MainFolder = new PackageFolderInfo { Path = folder, ManifestInfo = manifest },
                IsApplicable = manifestParser.IsSatelliteSupported(manifest)
            };
        }
    }
}

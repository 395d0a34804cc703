using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;

namespace Utilities.LogUtils
{
    /// <summary>
    /// Packs a logs folder (each part's logs in a subfolder) into a zip, keeping the folder layout.
    /// </summary>
    public static class LogArchiver
    {
        /// <summary>
        /// Packs the files changed since modifiedSince (currentOnly: the newest file of each folder alone)
        /// at a zlib-like compression level (0 none, 1-5 fast, 6-9 best), reporting the percent done with
        /// the file being packed. A cancelled export leaves no zip behind.
        /// </summary>
        public static void Export(string logsFolder, string zipFilePath, int compressionLevel, bool currentOnly, DateTime modifiedSince,
            Action<int, string> progressCallback, CancellationToken? cancel)
        {
            var files = new DirectoryInfo(logsFolder).EnumerateFiles("*", SearchOption.AllDirectories)
                .Where(f => f.LastWriteTimeUtc >= modifiedSince.ToUniversalTime() && !string.Equals(f.FullName, Path.GetFullPath(zipFilePath), StringComparison.Ordinal))
                .GroupBy(f => f.DirectoryName)
                .SelectMany(g => currentOnly ? g.OrderByDescending(f => f.LastWriteTimeUtc).Take(1) : g)
                .ToList();
            var level = compressionLevel <= 0 ? CompressionLevel.NoCompression : compressionLevel < 6 ? CompressionLevel.Fastest : CompressionLevel.Optimal;
            string root = Path.GetFullPath(logsFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            try
            {
                using (var zip = ZipFile.Open(zipFilePath, ZipArchiveMode.Create))
                {
                    for (int i = 0; i < files.Count; i++)
                    {
                        cancel?.ThrowIfCancellationRequested();
                        string name = files[i].FullName.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
                        progressCallback?.Invoke(i * 100 / files.Count, $"Packing {name}");
                        // Open logs are still being written: they are read shared.
                        using (var source = new FileStream(files[i].FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                        using (var target = zip.CreateEntry(name, level).Open())
                        {
                            source.CopyTo(target);
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                File.Delete(zipFilePath);
                throw;
            }
            progressCallback?.Invoke(100, $"{files.Count} files exported");
        }
    }
}

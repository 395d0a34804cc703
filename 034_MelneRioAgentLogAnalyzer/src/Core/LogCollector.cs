using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;
using MelneRio.Agent.LogAnalyzer.Core.VcfModels;

namespace MelneRio.Agent.LogAnalyzer.Core;

/// <summary>
/// Collecting the log files of this machine into a logs pack, and moving packs between a worker and its master.
/// </summary>
public static class LogCollector
{
    /// <summary>
    /// A set of log files in a temporary folder of its own: copied there from the logs folder on the worker, or
    /// unpacked there from the download on the master. Disposing it deletes the folder unless temporary files are
    /// to be kept.
    /// </summary>
    public sealed class LogsPack : IDisposable
    {
        private readonly ILogger _logger;
        private readonly bool _keepTempFiles;

        public LogsPack(LogsPackInfo model, IOptions<LogAnalyzerCoreSettings> config, ILogger logger, bool keepTempFiles = false)
        {
            Model = model ?? throw new ArgumentNullException(nameof(model));
            _logger = logger;
            _keepTempFiles = keepTempFiles || config?.Value?.DontDeleteLogPackTempFiles == true;
            Folder = Path.Combine(config?.Value?.GetTempFolder() ?? Path.GetTempPath(), "Pack_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
        }

        public LogsPackInfo Model { get; }

        public string Folder { get; }

        public DateTimeOffset? LogsStartTime => Model.LogsStartTime;

        /// <summary>
        /// The pack's files by their path inside the pack, in name order.
        /// </summary>
        public IReadOnlyList<string> Files => Directory.Exists(Folder)
            ? Directory.GetFiles(Folder, "*", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(Folder, f)).OrderBy(f => f, StringComparer.Ordinal).ToList()
            : Array.Empty<string>();

        public int LogFilesCount => Files.Count;

        public long GetTotalLogsSize() => Files.Sum(f => new FileInfo(GetFullPath(f)).Length);

        public LogsPackInfo GetMainVbrServerInfo() => Model;

        public string GetFullPath(string packFile) => Path.Combine(Folder, packFile);

        /// <summary>
        /// Writes the pack to the stream as a zip archive.
        /// </summary>
        public async Task UploadAsync(Stream stream, CancellationToken cancel)
        {
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, leaveOpen: true))
            {
                foreach (var file in Files)
                {
                    cancel.ThrowIfCancellationRequested();
                    var entry = zip.CreateEntry(file.Replace('\\', '/'), CompressionLevel.Fastest);
                    await using var entryStream = entry.Open();
                    await using var source = File.OpenRead(GetFullPath(file));
                    await source.CopyToAsync(entryStream, cancel).ConfigureAwait(false);
                }
            }

            await stream.FlushAsync(cancel).ConfigureAwait(false);
            _logger?.LogInformation($"Uploaded {this}");
        }

        /// <summary>
        /// Reads a pack written by UploadAsync from the stream and unpacks it. The sender may be slow to start
        /// writing: reads wait pendingInterval at a time, for at most pendingTime without data.
        /// </summary>
        public async Task DownloadAsync(Stream stream, TimeSpan pendingTime, TimeSpan pendingInterval, CancellationToken cancel)
        {
            var zipFile = Folder + ".zip";
            try
            {
                if (stream.CanTimeout && pendingInterval > TimeSpan.Zero)
                    stream.ReadTimeout = (int)Math.Min(int.MaxValue, pendingInterval.TotalMilliseconds);

                await using (var target = File.Create(zipFile))
                {
                    var buffer = new byte[81920];
                    var lastData = DateTime.UtcNow;
                    while (true)
                    {
                        int read;
                        try
                        {
                            read = await stream.ReadAsync(buffer, cancel).ConfigureAwait(false);
                        }
                        catch (TimeoutException) when (DateTime.UtcNow - lastData < pendingTime)
                        {
                            _logger?.LogDebug("Waiting for the logs pack data");
                            continue;
                        }

                        if (read == 0)
                            break;
                        lastData = DateTime.UtcNow;
                        await target.WriteAsync(buffer.AsMemory(0, read), cancel).ConfigureAwait(false);
                    }
                }

                ZipFile.ExtractToDirectory(zipFile, Folder, overwriteFiles: true);
                _logger?.LogInformation($"Downloaded {this}");
            }
            finally
            {
                File.Delete(zipFile);
            }
        }

        public override string ToString() => $"LogsPack [{Folder}] {Model}";

        public void Dispose()
        {
            if (_keepTempFiles || !Directory.Exists(Folder))
                return;
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (Exception e)
            {
                _logger?.LogWarning($"Unable to delete {Folder}: {e.Message}");
            }
        }
    }

    /// <summary>
    /// Collects the log files of this machine: those of the configured logs folder that match the mask.
    /// </summary>
    public class CollectLogs
    {
        private readonly CancellationToken _cancel;
        private readonly IOptions<LogAnalyzerCoreSettings> _config;
        private readonly ILogger _logger = LogAnalyzerLogProvider.GetLogger();

        public CollectLogs(CancellationToken cancel, IOptions<LogAnalyzerCoreSettings> config)
        {
            _cancel = cancel;
            _config = config;
        }

        /// <summary>
        /// Copies the log files written since time (all of them when the time filter is disabled) into a new
        /// pack. The logs of remote (cluster) components are collected by the satellites of their own agents, so
        /// isFilterByClusterComponents adds nothing here.
        /// </summary>
        public LogsPack CollectLocalLogs(DateTimeOffset time, bool isTimeFilterDisabled, bool isFilterByClusterComponents, bool isKeepTempFiles)
        {
            var settings = _config.Value;
            // A relative folder is taken from the program's folder.
            var folder = string.IsNullOrWhiteSpace(settings.LogsFolder) ? null : Path.Combine(AppContext.BaseDirectory, settings.LogsFolder);
            if (folder == null || !Directory.Exists(folder))
                throw new DirectoryNotFoundException($"Logs folder '{folder}' not found");

            var files = Directory.GetFiles(folder, string.IsNullOrWhiteSpace(settings.LogFilesMask) ? "*" : settings.LogFilesMask, SearchOption.AllDirectories)
                .Where(f => isTimeFilterDisabled || File.GetLastWriteTimeUtc(f) >= time.UtcDateTime)
                .ToList();

            var pack = new LogsPack(new LogsPackInfo
            {
                BackupServerHostName = Dns.GetHostName(),
                LogsStartTime = isTimeFilterDisabled ? null : time,
                Platform = OperatingSystem.IsWindows() ? VbrPlatform.Windows : OperatingSystem.IsLinux() ? VbrPlatform.Linux : VbrPlatform.Unknown
            }, _config, _logger, isKeepTempFiles);
            try
            {
                foreach (var file in files)
                {
                    _cancel.ThrowIfCancellationRequested();
                    var target = pack.GetFullPath(Path.GetRelativePath(folder, file));
                    Directory.CreateDirectory(Path.GetDirectoryName(target)!);
                    // Shared read-write: the logs may still be written while they are copied.
                    using var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                    using var copy = File.Create(target);
                    source.CopyTo(copy);
                }

                pack.Model.LogFilesCount = files.Count;
                pack.Model.LogFilesSize = pack.GetTotalLogsSize();
                return pack;
            }
            catch
            {
                pack.Dispose();
                throw;
            }
        }
    }
}

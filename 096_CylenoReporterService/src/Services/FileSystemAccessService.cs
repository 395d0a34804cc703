using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Tasks.Jobs.Reporting;
using Cyleno.StructuredLogging;
using MelneRio.Enums;
using Serilog;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// Writes the files of the report jobs into their output folder: as this service's account when the settings
    /// name no credential, else through the Monitor under the folder credential (for shares this service cannot
    /// reach). A file whose name is taken gets the next free "name (n).ext".
    /// </summary>
    public class FileSystemAccessService : IFileSystemAccessService
    {
        private static readonly ILogger Log = LogProvider.GetLogger();
        private readonly IMonitorFileSystemAccessor _monitorFileSystem;

        public FileSystemAccessService(IMonitorFileSystemAccessor monitorFileSystem)
        {
            _monitorFileSystem = monitorFileSystem;
        }

        /// <summary>Creates the folder where it is missing and writes and deletes a probe file in it.</summary>
        public async Task TestFileSystemAccessSettings(BaseReportSettings settings)
        {
            var folder = Folder(settings);
            // The probe's name is a fresh GUID of 32 hex digits, so it cannot meet a file already
            // in the folder.
            var probe = Path.Combine(folder, $"~{Guid.NewGuid():N}.tmp");
            // The folder must exist before the probe is written. The probe is deleted only after a
            // write succeeds, so a failed delete leaves it in the folder.
            await CreateDirectory(settings, folder);
            await Write(settings, probe, []);
            await Delete(settings, probe);
        }

        public async Task<string> SaveDashboardToDirectory(BaseReportSettings settings, AccessTokenRole userRole, string dashboardName, string sourceFile, CancellationToken cancellation)
        {
            var folder = Folder(settings);
            await CreateDirectory(settings, folder);
            // Characters not allowed in a file name are dropped, not replaced: "Sales/Q1" becomes
            // "SalesQ1.png".
            var name = string.Concat(dashboardName.Split(Path.GetInvalidFileNameChars())) + ".png";
            var target = await FreeName(settings, folder, name);
            await Write(settings, target, await File.ReadAllBytesAsync(sourceFile, cancellation));
            return target;
        }

        public async Task<bool> TrySaveReportsToDirectory(BaseReportSettings settings, AccessTokenRole userRole, ICollection<ReportResultDataDto> reports, CancellationToken cancellation)
        {
            try
            {
                var folder = Folder(settings);
                await CreateDirectory(settings, folder);
                foreach (var report in reports)
                {
                    // Cancellation is checked between reports. Files already written stay, and the
                    // caller gets the exception instead of false.
                    cancellation.ThrowIfCancellationRequested();
                    // Only the file name part of the report's name is kept, so the file always
                    // lands in the output folder.
                    var target = await FreeName(settings, folder, Path.GetFileName(report.FileName));
                    // A report without bytes gives an empty file.
                    await Write(settings, target, report.FileBytes ?? []);
                    // The report takes the name actually used, "(n)" included. If a later report
                    // fails, the earlier ones keep their new names.
                    report.FileName = Path.GetFileName(target);
                }

                return true;
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                // settings may be null here, since Folder throws for it and that ends as false.
                Log.Error(e, $"Reports could not be saved to \"{settings?.OutputFolder}\"");
                return false;
            }
        }

        private static string Folder(BaseReportSettings settings)
            => string.IsNullOrWhiteSpace(settings?.OutputFolder) ? throw new BadRequestException("The output folder is not set") : settings.OutputFolder;

        private async Task<string> FreeName(BaseReportSettings settings, string folder, string name)
        {
            // Taken names are kept without regard to case. Each round rules out one more, until
            // Exists finds a candidate free.
            var taken = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            string candidate;
            // IndexFilename asks synchronously; the names taken are found before each try.
            while (true)
            {
                candidate = CommandExecutor.IndexFilename(name, n => !taken.Contains(n));
                if (!await Exists(settings, Path.Combine(folder, candidate)))
                    return Path.Combine(folder, candidate);
                taken.Add(candidate);
            }
        }

        private Task CreateDirectory(BaseReportSettings settings, string folder)
        {
            if (settings.FolderCredentialId is { } credential)
                return _monitorFileSystem.DirectoryCreateAsync(credential, folder);
            // Creates missing parent folders too, and does nothing when the folder exists.
            Directory.CreateDirectory(folder);
            return Task.CompletedTask;
        }

        private Task<bool> Exists(BaseReportSettings settings, string file)
            => settings.FolderCredentialId is { } credential ? _monitorFileSystem.FileExistsAsync(credential, file) : Task.FromResult(File.Exists(file));

        private Task Write(BaseReportSettings settings, string file, byte[] content)
            => settings.FolderCredentialId is { } credential ? _monitorFileSystem.FileCreateAsync(credential, file, content) : File.WriteAllBytesAsync(file, content);

        private Task Delete(BaseReportSettings settings, string file)
        {
            if (settings.FolderCredentialId is { } credential)
                return _monitorFileSystem.FileDeleteAsync(credential, file);
            // File.Delete throws no exception when the file is already gone.
            File.Delete(file);
            return Task.CompletedTask;
        }
    }
}

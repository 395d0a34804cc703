using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The export of the product's logs: the Monitor first writes its own logs into the common logs folder
    /// (PrepareExportLogs), then the files of that folder changed since the request's date are packed into a
    /// zip file in the temporary folder, whose path is the task's result.
    /// </summary>
    public class MelneRioLogsService : IMelneRioLogsService
    {
        private static readonly BackgroundTaskTable<string> Tasks = new();
        private readonly IMonitorAccessor _monitorAccessor;

        public MelneRioLogsService(IMonitorAccessor monitorAccessor)
        {
            _monitorAccessor = monitorAccessor;
        }

        public Task<AsyncTaskStatus> StartMelneRioLogsTask(MelneRioLogsRequest request, int userId, CancellationToken cancellationToken)
            => Task.FromResult(Tasks.Start(async () =>
            {
                await _monitorAccessor.PrepareExportLogs(CancellationToken.None);
                var from = request?.FromDate ?? DateTime.MinValue;
                var zip = Path.Combine(Path.GetTempPath(), $"Logs_{DateTime.Now:yyyyMMdd_HHmmss}_{Guid.NewGuid():N}.zip");
                using var archive = ZipFile.Open(zip, ZipArchiveMode.Create);
                if (Directory.Exists(SharedConstants.LogDirectory))
                    foreach (var file in Directory.EnumerateFiles(SharedConstants.LogDirectory, "*", SearchOption.AllDirectories))
                        if (File.GetLastWriteTime(file) >= from)
                        {
                            using var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                            await using var entry = archive.CreateEntry(Path.GetRelativePath(SharedConstants.LogDirectory, file)).Open();
                            await source.CopyToAsync(entry);
                        }
                return zip;
            }, userId));

        public Task<AsyncTaskStatus> GetMelneRioLogsTaskStatus(Guid taskId, int userId, CancellationToken cancellationToken)
            => Task.FromResult(Tasks.Status(taskId, userId));
    }
}

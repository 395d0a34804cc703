using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Dtos.FileResourceService;
using Cyleno.Reporter.Shared.Interfaces;
using SelvoVio;
using Serilog;

namespace Cyleno.Reporter.Service.Services.ResourceManagement;

/// <summary>
/// Storage for generated files (web-view exports), with the lifetimes and resource limit of the dynamic
/// table context settings. The file creation of IFileStorageService is reached only by the report
/// services that are not part of this build.
/// </summary>
public class FileResourceManagementService : CollectableResourceService<FileResourceKey, FileResourceContext>, IFileStorageService
{
    private const string ResourceManagerLogCategory = "FileResourceManagementService";

    public FileResourceManagementService(ILogger logger)
        : base(new MsLoggingProvider(logger).CreateLogger(ResourceManagerLogCategory),
            ReporterSettings.DynamicTableContextLifetime.ToTimeSpan(),
            ReporterSettings.DynamicTableContextAbsoluteLifetime.ToTimeSpan(),
            ReporterSettings.DynamicTableContextCleanupDelay.ToTimeSpan(),
            ReporterSettings.DynamicTableContextResourcesLimit)
    {}

    public Task<FileResourceContext> CreateFileResource(Guid resourceId, Guid resourceScope, Func<FileResourceContext, CancellationToken, Task> createFile,
        Action<FileResourceContext, Exception> exceptionHandler, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");

    public Task<FileResourceContext> GetFileResource(Guid key) => throw new NotSupportedException("not part of this build");

    public Task DeleteFileResource(Guid key) => throw new NotSupportedException("not part of this build");
}

using System;
using System.IO;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.Service.Utilities;
using Cyleno.Reporter.Shared.Exceptions;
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
/// table context settings; each file is made in the background (CreateFileResource).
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

    /// <summary>
    /// A file made in the temporary folder by createFile, run in the background; the context is returned at once
    /// and the resource's collection tells when the file is ready. A failure goes to exceptionHandler. The file
    /// is deleted with its resource.
    /// </summary>
    public async Task<FileResourceContext> CreateFileResource(Guid resourceId, Guid resourceScope, Func<FileResourceContext, CancellationToken, Task> createFile,
        Action<FileResourceContext, Exception> exceptionHandler, CancellationToken cancellationToken)
    {
        var context = new FileResourceContext(resourceId, resourceScope, Path.Combine(Path.GetTempPath(), $"{resourceId:N}.tmp"));
        var resource = await GetResourceOrCreate(new FileResourceKey(resourceId), () => Task.FromResult<ICollectableResource<FileResourceContext>>(
            new CollectableResource<FileResourceContext>(resourceScope, resourceId, context, async token =>
            {
                try
                {
                    await createFile(context, token);
                }
                catch (Exception e)
                {
                    exceptionHandler?.Invoke(context, e);
                    throw;
                }
            }, () =>
            {
                File.Delete(context.PhysicalFileName);
                return ValueTask.CompletedTask;
            })));
        // The work goes on after the request that asked for it.
        _ = resource.CollectResource(CancellationToken.None);
        return resource.GetContext();
    }

    /// <summary>The file of a resource, once it is made.</summary>
    public async Task<FileResourceContext> GetFileResource(Guid key)
    {
        var resource = await GetResource(new FileResourceKey(key)) ?? throw new ObjectNotFoundException($"File \"{key}\" is not found");
        var result = await resource.WaitCollectReady(CancellationToken.None);
        if (result.Status != ResourceStatus.Ready)
            throw result.Exception as BaseUiException ?? new ObjectNotFoundException($"File \"{key}\" could not be made");
        return resource.GetContext();
    }

    public async Task DeleteFileResource(Guid key) => await ReleaseResource(new FileResourceKey(key));
}

/*
 * Creates, fetches and deletes file resources keyed by Guid. CreateFileResource takes a callback
 * that receives the context and a token, and a handler that receives the context together with an
 * exception.
 */
using Cyleno.Reporter.Shared.Dtos.FileResourceService;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IFileStorageService
    {
        Task<FileResourceContext> CreateFileResource(Guid resourceId, Guid resourceScope, Func<FileResourceContext, CancellationToken, Task> createFile, Action<FileResourceContext, Exception> exceptionHandler, CancellationToken cancellationToken);
        Task<FileResourceContext> GetFileResource(Guid key);
        Task DeleteFileResource(Guid key);
    }
}

using System;
using System.IO;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces.Accessor;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor
{
    /// <summary>
    /// IMonitorFileSystemAccessor in this build: the Monitor's file system service messages are not in the tree; no job of this build reaches it. Each member throws NotSupportedException.
    /// </summary>
    public class MonitorGrpcFileSystemAccessor : IMonitorFileSystemAccessor
    {
        public Task FileCreateAsync(int credentialId, string path, byte[] content) => throw new NotSupportedException("not part of this build");
        public Task<Stream> FileReadAsync(int credentialId, string path) => throw new NotSupportedException("not part of this build");
        public Task FileDeleteAsync(int credentialId, string path) => throw new NotSupportedException("not part of this build");
        public Task<bool> FileExistsAsync(int credentialId, string path) => throw new NotSupportedException("not part of this build");
        public Task DirectoryCreateAsync(int credentialId, string path) => throw new NotSupportedException("not part of this build");
        public Task DirectoryDeleteAsync(int credentialId, string path) => throw new NotSupportedException("not part of this build");
        public Task<bool> DirectoryExistsAsync(int credentialId, string path) => throw new NotSupportedException("not part of this build");
    }
}

/*
 * Declares asynchronous file and directory operations (create, read, delete and exists checks),
 * each scoped by an int credentialId alongside the path.
 */
using System.IO;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor
{
    public interface IMonitorFileSystemAccessor
    {
        /// <summary>
        /// The whole file content is passed at once as a byte array.
        /// </summary>
        Task FileCreateAsync(int credentialId, string path, byte[] content);

        Task<Stream> FileReadAsync(int credentialId, string path);

        Task FileDeleteAsync(int credentialId, string path);

        Task<bool> FileExistsAsync(int credentialId, string path);

        Task DirectoryCreateAsync(int credentialId, string path);

        Task DirectoryDeleteAsync(int credentialId, string path);

        Task<bool> DirectoryExistsAsync(int credentialId, string path);
    }
}

using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Google.Protobuf;
using MelneRio.Proto.Monitor;
using MelneRio.TokenProvider;

namespace Cyleno.Reporter.Service.Managers.MonitorGrpcAccessor;

/// <summary>
/// Files and folders that the Monitor reaches under a stored credential (shares of other machines): files are
/// sent and read in chunks.
/// </summary>
public class MonitorGrpcFileSystemAccessor : BaseMonitorGrpcAccessor, IMonitorFileSystemAccessor
{
    /// <summary>
    /// Files are sent in pieces of at most 64 KiB, so a 150 KiB file goes out as three messages of
    /// 64, 64 and 22 KiB.
    /// </summary>
    private const int ChunkSize = 64 * 1024;

    public MonitorGrpcFileSystemAccessor(ICurrentRequestContext currentRequestContext, ICertProviderService certProviderService,
        IAccessTokenProvider tokenProvider)
        : base(currentRequestContext, certProviderService, tokenProvider)
    { }

    private MonitorFileSystemService.MonitorFileSystemServiceClient Files => new(GrpcChannelInst);

    public Task FileCreateAsync(int credentialId, string path, byte[] content)
        => CallWithTokenAsync(async () =>
        {
            using var call = Files.FileCreate();
            var offset = 0;
            // The do-while sends at least one message, so an empty file still reaches the Monitor
            // as one zero-byte chunk that carries the credential and path. A while loop would send
            // nothing for it.
            do
            {
                var length = Math.Min(ChunkSize, content.Length - offset);
                // Every chunk repeats the credential id and path, with only the bytes changing
                // from one chunk to the next.
                await call.RequestStream.WriteAsync(new FileCreateRequest { CredentialId = credentialId, Path = path, Content = ByteString.CopyFrom(content, offset, length) });
                offset += length;
            } while (offset < content.Length);
            await call.RequestStream.CompleteAsync();
            return await call.ResponseAsync;
        });

    public Task<Stream> FileReadAsync(int credentialId, string path)
        => CallWithTokenAsync<Stream>(async () =>
        {
            using var call = Files.FileRead(new FileReadRequest { CredentialId = credentialId, Path = path });
            // The whole file is gathered in memory before it is returned, so a large remote file
            // costs its full size in memory.
            var data = new MemoryStream();
            while (await call.ResponseStream.MoveNext(CancellationToken.None))
                call.ResponseStream.Current.Content.WriteTo(data);
            // The stream is rewound so the caller reads from the first byte and not from the end
            // of what was written.
            data.Position = 0;
            return data;
        });

    public Task FileDeleteAsync(int credentialId, string path)
        => CallWithTokenAsync(async () => await Files.FileDeleteAsync(new FileDeleteRequest { CredentialId = credentialId, Path = path }));

    public async Task<bool> FileExistsAsync(int credentialId, string path)
        => (await CallWithTokenAsync(async () => await Files.FileExistsAsync(new FileExistsRequest { CredentialId = credentialId, Path = path }))).Exists;

    public Task DirectoryCreateAsync(int credentialId, string path)
        => CallWithTokenAsync(async () => await Files.DirectoryCreateAsync(new DirectoryCreateRequest { CredentialId = credentialId, Path = path }));

    public Task DirectoryDeleteAsync(int credentialId, string path)
        => CallWithTokenAsync(async () => await Files.DirectoryDeleteAsync(new DirectoryDeleteRequest { CredentialId = credentialId, Path = path }));

    public async Task<bool> DirectoryExistsAsync(int credentialId, string path)
        => (await CallWithTokenAsync(async () => await Files.DirectoryExistsAsync(new DirectoryExistsRequest { CredentialId = credentialId, Path = path }))).Exists;
}

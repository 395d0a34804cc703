/*
 * Writes a copy of an MSI with a handshake token injected, reading the source file and creating or
 * overwriting a separate output file. The three streams are asynchronously disposed in reverse
 * order when the method exits, after the copy, which uses a 1 MiB buffer.
 */
using System.Threading.Tasks;
using MelneRio.Agent.Deployment.Common.Builder.DeployTasks.Common.MainMsi;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Handshake.Injection;
using System.IO;
using MelneRio.Agent.Deployment.Common;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Transport
{
    internal class LocalMsiTransport : IMsiTransport
    {
        private readonly ILoggerFactory _loggerFactory;
        
        public LocalMsiTransport(ILoggerFactory loggerFactory)
        {
            _loggerFactory = loggerFactory;
        }
        
        /// <summary>
        /// msiPath and outputPath must differ: the input stays open with read-only sharing, so
        /// opening the same file for writing would fail.
        /// </summary>
        public async Task InjectToken(string msiPath, byte[] token, string outputPath)
        {
            var tokenInjector = new HandshakeTokenInjector(token, _loggerFactory);
            await using var inputStream = new FileStream(msiPath, FileMode.Open, FileAccess.Read);
            await using var injectedStream = await tokenInjector.InjectAsync(inputStream);
            await using var outputStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write);
            await injectedStream.CopyToAsync(outputStream, 1024 * 1024);
        }
        
        public Task Dispose(bool taskCompleted)
        {
            return Task.CompletedTask;
        }
    }
}

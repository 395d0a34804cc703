using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using Serilog;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// Signature checks of the product's files against their Cyleno Sentry manifests. The Cyleno Sentry library
    /// that does the check is not part of this build (as on the agent side, 019's CylenoSentrySatelliteChecker),
    /// so this stand-in refuses: no file and no content counts as verified.
    /// </summary>
    public class SentryService : ISentryService
    {
        private static readonly ILogger Log = LogProvider.GetLogger();

        public Task Verify(List<string> manifests, string content, string fileName)
        {
            Log.Error("Cannot verify the signature of {FileName}: the Cyleno Sentry library is not part of this build", fileName);
            throw new InvalidSignatureException($"The signature of \"{fileName}\" cannot be verified.");
        }

        public Task<List<(string filePath, DateTimeOffset attempt, bool valid)>> Verify(List<string> filesToVerify)
        {
            var attempt = DateTimeOffset.Now;
            Log.Error("Cannot verify the signatures of {Files}: the Cyleno Sentry library is not part of this build",
                string.Join(", ", filesToVerify.Select(Path.GetFileName)));
            return Task.FromResult(filesToVerify.Select(f => (f, attempt, false)).ToList());
        }

        public void Dispose()
        {
        }
    }
}

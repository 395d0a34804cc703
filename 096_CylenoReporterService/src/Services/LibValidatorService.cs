using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// Checks the product's libraries beside the service (its own assemblies): each must be signed (the Sentry
    /// service's check), and, unless the edition is the free one, none may be newer than the end of the licence's
    /// support (an update installed after the support ended).
    /// </summary>
    public class LibValidatorService : ILibValidatorService
    {
        private static readonly string[] ProductLibraries = ["Cyleno.*.dll", "MelneRio.*.dll"];
        private readonly ISentryService _sentryService;

        public LibValidatorService(ISentryService sentryService)
        {
            _sentryService = sentryService;
        }

        public async Task CheckSignaturesAsyncAndThrow(bool isCommunityEdition, DateTime? supportExpiration)
        {
            var (valid, error) = await CheckSignaturesAsyncSafe(isCommunityEdition, supportExpiration);
            if (!valid)
                throw new InvalidSignatureException(error);
        }

        public async Task<(bool Valid, string Error)> CheckSignaturesAsyncSafe(bool isCommunityEdition, DateTime? supportExpiration)
        {
            var folder = Path.GetDirectoryName(typeof(LibValidatorService).Assembly.Location) ?? AppContext.BaseDirectory;
            var libraries = ProductLibraries.SelectMany(p => Directory.EnumerateFiles(folder, p)).Distinct().ToList();
            var invalid = (await _sentryService.Verify(libraries)).Where(r => !r.valid).Select(r => Path.GetFileName(r.filePath)).ToList();
            if (invalid.Count > 0)
                return (false, $"The signatures of the product files are not valid: {string.Join(", ", invalid)}");
            if (!isCommunityEdition && supportExpiration is { } expires)
            {
                var newer = libraries.Where(l => File.GetLastWriteTimeUtc(l) > expires.ToUniversalTime()).Select(Path.GetFileName).ToList();
                if (newer.Count > 0)
                    return (false, $"The product files were updated after the support of the license ended ({expires:d}): {string.Join(", ", newer)}");
            }

            return (true, null);
        }
    }
}

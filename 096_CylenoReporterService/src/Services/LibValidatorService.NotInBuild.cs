using System;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// ILibValidatorService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class LibValidatorService : ILibValidatorService
    {
        public Task CheckSignaturesAsyncAndThrow(bool isCommunityEdition, DateTime? supportExpiration) => throw new NotSupportedException("not part of this build");
        public Task<(bool Valid, string Error)> CheckSignaturesAsyncSafe(bool isCommunityEdition, DateTime? supportExpiration) => throw new NotSupportedException("not part of this build");
    }
}

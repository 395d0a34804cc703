/*
 * Checks signatures in two forms: one throws, and the other returns a validity flag with an error
 * string. Both take the edition flag and an optional support expiration.
 */
using System;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface ILibValidatorService
    {
        Task CheckSignaturesAsyncAndThrow(bool isCommunityEdition, DateTime? supportExpiration);
        Task<(bool Valid, string Error)> CheckSignaturesAsyncSafe(bool isCommunityEdition, DateTime? supportExpiration);
    }
}

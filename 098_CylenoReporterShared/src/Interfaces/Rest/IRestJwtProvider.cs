/*
 * Supplies a JWT as a string asynchronously, with optional cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.Rest
{
    public interface IRestJwtProvider
    {
        Task<string> GetJwtToken(CancellationToken cancellationToken = default);
    }
}

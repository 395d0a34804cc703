/*
 * Answers the about request with the current local time and a newly generated GUID, so each call
 * returns different values.
 */
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

namespace Cyleno.Reporter.CachingService.WebApi
{
    public class AboutControllerImpl : CCylenoControllerImplementationBase
    {
        internal async Task<CylenoActionResult<GetAboutResponse>> GetAbout()
        {
            return new GetAboutResponse(DateTime.Now, Guid.NewGuid());
        }
    }
}

/*
 * Declares the abstract contract for the version-1 about endpoint: a GET returning
 * GetAboutResponse that a subclass must implement. Its attributes describe the response bodies,
 * and every listed error status uses the same Error model.
 */
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0 {
  [Microsoft.AspNetCore.Mvc.Route("")]
  [Microsoft.AspNetCore.Mvc.ApiController]
  public abstract class IAboutController : Cyleno.Reporter.CachingService.WebApi.Framework.CCylenoControllerBase {
    /// <summary>
    /// The leading slash makes this route absolute, so it is not combined with the empty
    /// class-level route. The ProducesResponseType entries document 200 and six error codes for API
    /// description.
    /// </summary>
    [Microsoft.AspNetCore.Mvc.HttpGet]
    [Microsoft.AspNetCore.Mvc.Route("/api/v1/about")]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(200, Type = typeof(Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.GetAboutResponse))]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(400, Type = typeof(Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.Error))]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(401, Type = typeof(Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.Error))]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(403, Type = typeof(Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.Error))]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(404, Type = typeof(Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.Error))]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(500, Type = typeof(Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.Error))]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(503, Type = typeof(Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.Error))]
    public abstract System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.GetAboutResponse>> GetAbout();
  }
}

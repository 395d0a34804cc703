/*
 * Declares the token endpoint that a concrete controller must implement. It is an anonymous POST
 * to /api/oauth2/token that binds a form-encoded TokenLoginSpec. Its response metadata documents a
 * TokenModel on 200, an MfaStepRequest on 202, and an Error body for each failure status.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.WebApi.Constraints;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0
{
    /// <summary>
    /// The empty class route plus the leading slash in the action template make the action's path
    /// exactly /api/oauth2/token.
    /// </summary>
    [ApiController, Route("")]
    public abstract class ITokenController : CCylenoControllerBase
    {
        /// <summary>
        /// AllowAnonymous lets callers without a token reach the action.
        /// </summary>
        [AllowAnonymous]
        [HttpPost("/api/oauth2/token")]
        [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TokenModel))]
        [ProducesResponseType(StatusCodes.Status202Accepted, Type = typeof(MfaStepRequest))]
        [ProducesResponseType(StatusCodes.Status400BadRequest, Type = typeof(Error))]
        [ProducesResponseType(StatusCodes.Status401Unauthorized, Type = typeof(Error))]
        [ProducesResponseType(StatusCodes.Status403Forbidden, Type = typeof(Error))]
        [ProducesResponseType(StatusCodes.Status500InternalServerError, Type = typeof(Error))]
        [ProducesResponseType(StatusCodes.Status503ServiceUnavailable, Type = typeof(Error))]
        public abstract Task<ActionResult<TokenModel>> CreateOrRefreshToken([FromForm][Required] TokenLoginSpec TokenLoginSpec);
    }
}

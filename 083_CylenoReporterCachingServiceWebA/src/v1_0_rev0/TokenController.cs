/*
 * Adapts the versioned token endpoint to the shared TokenControllerImpl. The form-posted login
 * spec is mapped to the latest model, passed to the implementation, and the result is mapped back
 * to this version's types. Any exception is logged and turned into a server error response.
 */
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.Logging;
using Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0
{

    public class TokenController : ITokenController
    {
        private readonly ChainMapper _mapper;
        private readonly TokenControllerImpl _impl;

        public TokenController(ChainMapper mapper, TokenControllerImpl impl)
        {
            _mapper = mapper;
            _impl = impl;
        }

        public override async Task<ActionResult<TokenModel>> CreateOrRefreshToken([FromForm][Required] TokenLoginSpec TokenLoginSpec)
        {
            try
            {
                var response = await _impl.CreateOrRefreshToken(
                    _mapper.Map<v_latest.Models.TokenLoginSpec>(TokenLoginSpec));

                // Raw custom responses carry latest-version payloads, so they are converted here.
                // Other custom responses go through ReturnResponse unchanged.
                if (response.HasCustomResponse)
                {
                    if (response.CustomResponse is not null
                        && response.CustomResponse.ActionType == ECylenoActionResultType.CustomRawResponse)
                    {
                        // A 202 raw response is treated as a multi-factor step. Any other status
                        // is expected to carry a token.
                        if (response.CustomResponse.StatusCode.Equals(StatusCodes.Status202Accepted))
                        {
                            // A 202 whose payload is not an MfaStepRequest throws. The catch below
                            // converts that into a server error.
                            if (response.CustomResponse is not CylenoObjectResult<v_latest.Models.MfaStepRequest> mfaStepRequestData)
                            {
                                throw new InvalidOperationException(
                                    $"Invalid response type {response.CustomResponse.GetType().Name}. Expected type:{nameof(MfaStepRequest)}");
                            }
                            return StatusCode(mfaStepRequestData.StatusCode, _mapper.Map<MfaStepRequest>(mfaStepRequestData.CustomResponse));
                        }

                        if (response.CustomResponse is not CylenoObjectResult<v_latest.Models.TokenModel> vodyResponse)
                        {
                            throw new InvalidOperationException(
                                $"Invalid response type {response.CustomResponse.GetType().Name}. Expected type:{nameof(TokenModel)}");
                        }
                        // Keeps the implementation's status code and maps only the payload to this
                        // version's TokenModel.
                        return StatusCode(vodyResponse.StatusCode, _mapper.Map<TokenModel>(vodyResponse.CustomResponse));
                    }
                    return ReturnResponse(response.CustomResponse);
                }
                // With no custom response, the plain value is mapped to a token and returned with
                // the default success status.
                return _mapper.Map<TokenModel>(response.Value);

            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return ServerException(ex);
            }
        }
    }
}

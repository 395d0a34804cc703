/*
 * Serves the About endpoint for version 1.0-rev0. It calls the shared implementation and converts
 * the latest-version result into this version's response model with the chain mapper, and it logs
 * any exception and turns it into a server error response.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.Logging;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Microsoft.AspNetCore.Authorization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0;

public class AboutController : IAboutController
{
    private readonly ChainMapper _mapper;
    private readonly AboutControllerImpl _impl;

    public AboutController(ChainMapper mapper, AboutControllerImpl impl)
    {
        _mapper = mapper;
        _impl = impl;
    }

    public override async Task<ActionResult<Models.GetAboutResponse>> GetAbout()
    {
        try
        {
            var valueResult = await _impl.GetAbout();

            // A custom response takes the place of the plain value. SuccessObject results are
            // unwrapped and mapped with their own status code, and any other action type goes to
            // ReturnResponse unchanged.
            if (valueResult.HasCustomResponse)
            {
                if (valueResult.CustomResponse is not null && valueResult.CustomResponse.ActionType == ECylenoActionResultType.SuccessObject)
                {
                    // If the payload has a different generic type, the cast yields null and the
                    // exception that follows is converted by the catch below.
                    var _data = valueResult.CustomResponse as Framework.CylenoObjectResult<v_latest.Models.GetAboutResponse>;
                    if(_data is null)
                        throw new InvalidOperationException("Invalid response type " + valueResult.CustomResponse.GetType().Name + ". Expected type:" + nameof(Models.GetAboutResponse));

                    Models.GetAboutResponse mapResult = _mapper.Map<Models.GetAboutResponse>(_data.CustomResponse);
                    return (ActionResult<Models.GetAboutResponse>)StatusCode(_data.StatusCode, mapResult);
                }

                return (ActionResult<Models.GetAboutResponse>)ReturnResponse(valueResult.CustomResponse);
            }
            else
            {
                // With no custom response, the mapped value converts implicitly to a 200 OK
                // result.
                return (ActionResult<Models.GetAboutResponse>)_mapper.Map<Models.GetAboutResponse>(valueResult .Value);
            }
        }
        catch (Exception e)
        {
            Log.Exception(e);
            return (ActionResult<Models.GetAboutResponse>)ServerException(e);
        }
    }
}

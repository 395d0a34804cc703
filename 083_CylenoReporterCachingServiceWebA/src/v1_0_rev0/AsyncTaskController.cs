/*
 * Serves the async task endpoints for version 1.0-rev0. Each action awaits the shared
 * implementation, then maps its latest-version payload to this version's model, hands other custom
 * responses to ReturnResponse, or returns a default result. Exceptions are logged and converted by
 * ServerException, including the InvalidOperationExceptions thrown here for unexpected payloads.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.Logging;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Microsoft.AspNetCore.Authorization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0;

public class AsyncTaskController : IAsyncTaskController
{
    private readonly ChainMapper _mapper;
    private readonly AsyncTaskControllerImpl _impl;

    public AsyncTaskController(ChainMapper mapper, AsyncTaskControllerImpl impl)
    {
        _mapper = mapper;
        _impl = impl;
    }

    public override async Task<ActionResult> CancelAsyncTask([Required] Guid taskId)
    {
        try
        {
            var valueResult = await _impl.CancelAsyncTask(taskId);

            // Cancellation never returns a body, and without a custom response the result is 204
            // No Content.
            if (valueResult.HasCustomResponse)
            {
                if (valueResult.CustomResponse is not null && valueResult.CustomResponse.ActionType == ECylenoActionResultType.SuccessObject)
                {
                    // A SuccessObject carrying status 204 always ends in an
                    // InvalidOperationException, which the catch block logs and converts into a
                    // server error.
                    if (valueResult.CustomResponse.StatusCode.Equals(204)) // No Content = 204
                    {
                        var _data = valueResult.CustomResponse as Framework.CylenoObjectResult<v_latest.Models.EmptySuccessResponse>;
                        if(_data is null)
                            throw new InvalidOperationException("Invalid response type " + valueResult.CustomResponse.GetType().Name + ". Expected type:");

                        throw new InvalidOperationException("GET, POST, PUT must return result");
                    }
                    else
                    {
                        // For any other status the payload type is checked but its content is not
                        // sent. Only the status code is returned, so 200 yields an empty 200
                        // response.
                        var _data = valueResult.CustomResponse as Framework.CylenoObjectResult<v_latest.Models.EmptySuccessResponse>;
                        if(_data is null)
                            throw new InvalidOperationException("Invalid response type " + valueResult.CustomResponse.GetType().Name + ". Expected type:");

                        return (ActionResult)StatusCode(_data.StatusCode);
                    }
                }

                // Custom responses of any other action type are handed to ReturnResponse
                // unchanged.
                return (ActionResult)ReturnResponse(valueResult.CustomResponse);
            }
            else
            {
                return NoContent();
            }
        }
        catch (Exception e)
        {
            Log.Exception(e);
            return (ActionResult)ServerException(e);
        }
    }
    
    /// <summary>
    /// There are three paths here, as in GetAbout: a mapped success payload with its own status,
    /// other custom responses passed through, or the mapped plain value as 200 OK.
    /// </summary>
    public override async Task<ActionResult<Models.AsyncTaskResponse>> GetAsyncTask([Required] Guid taskId)
    {
        try
        {
            var valueResult = await _impl.GetAsyncTask(taskId);

            if (valueResult.HasCustomResponse)
            {
                if (valueResult.CustomResponse is not null && valueResult.CustomResponse.ActionType == ECylenoActionResultType.SuccessObject)
                {
                    // A null from this cast means the implementation returned a different payload
                    // type, and the exception message names the expected model.
                    var _data = valueResult.CustomResponse as Framework.CylenoObjectResult<v_latest.Models.AsyncTaskResponse>;
                    if(_data is null)
                        throw new InvalidOperationException("Invalid response type " + valueResult.CustomResponse.GetType().Name + ". Expected type:"+nameof(Models.AsyncTaskResponse));

                    Models.AsyncTaskResponse mapResult = _mapper.Map<Models.AsyncTaskResponse>(_data.CustomResponse);
                    return (ActionResult<Models.AsyncTaskResponse>)StatusCode(_data.StatusCode, mapResult);
                }

                return (ActionResult<Models.AsyncTaskResponse>)ReturnResponse(valueResult.CustomResponse);
            }
            else
            {
                return (ActionResult<Models.AsyncTaskResponse>)_mapper.Map<Models.AsyncTaskResponse>(valueResult .Value);
            }
        }
        catch (Exception e)
        {
            Log.Exception(e);
            return (ActionResult<Models.AsyncTaskResponse>)ServerException(e);
        }
    }
}

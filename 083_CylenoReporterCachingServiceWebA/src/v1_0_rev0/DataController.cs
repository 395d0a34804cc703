/*
 * Adapts the v1_0_rev0 data API to the current implementation: each action maps its versioned
 * request model to the matching v_latest model through ChainMapper and awaits the same-named
 * method on DataControllerImpl. It then turns the returned result into an ASP.NET Core response. A
 * result with no custom response yields its Value mapped back to the v1_0_rev0 model, or 204 No
 * Content for the release and collect actions. An object-typed custom response has its payload
 * type checked and mapped back with its own status code, and other custom responses go to the
 * inherited ReturnResponse. Every action wraps this in one try/catch that logs the exception and
 * answers through ServerException.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.Logging;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0
{
    /// <summary>
    /// Each override keeps the same shape, so a new action copies one of the methods below. It
    /// picks the typed-body pattern when it returns data, or the EmptySuccessResponse pattern when
    /// it only reports a status.
    /// </summary>
    public class DataController: IDataController
    {
        /// <summary>
        /// Converts models in both directions: v1_0_rev0 to v_latest before calling the
        /// implementation, and v_latest back to v1_0_rev0 before anything is sent to the client.
        /// </summary>
        private readonly ChainMapper _mapper;
        /// <summary>
        /// Holds the actual logic; its results expose HasCustomResponse, CustomResponse and Value,
        /// which every action below inspects in that order.
        /// </summary>
        private readonly DataControllerImpl _impl;

        /// <summary>
        /// Both dependencies are stored without a null check. A null here only shows up on the
        /// first request, as a NullReferenceException inside the action's try block, which is
        /// logged and answered by ServerException.
        /// </summary>
        public DataController(ChainMapper mapper, DataControllerImpl impl)
        {
            _mapper = mapper;
            _impl = impl;
        }

        /// <summary>
        /// The response comes from one of three paths: a typed custom response with its own status
        /// code, an untyped custom response passed through, or the plain Value with the default
        /// status.
        /// </summary>
        public override async Task<ActionResult<Models.ForwardQueryResponse>> CreateForwardQuery(Models.ForwardQueryRequest request)
        {
            try
            {
                // The request is mapped before the call so that the implementation only ever sees
                // v_latest models; any mapping failure is caught below like any other exception.
                var actionResult = await _impl.CreateForwardQuery(_mapper.Map<v_latest.Models.ForwardQueryRequest>(request));
                // False means the implementation produced a plain value instead of a response of
                // its own, handled by the final return.
                if (actionResult.HasCustomResponse)
                {
                    // The property pattern also requires CustomResponse to be non-null; any action
                    // type other than ObjectResult skips the body mapping and goes to
                    // ReturnResponse.
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        // The payload must be the v_latest ForwardQueryResponse for the mapping
                        // below to be valid. A mismatch throws, and the catch turns it into a
                        // server error instead of sending an unmapped body.
                        if (actionResult.CustomResponse is not CylenoObjectResult<v_latest.Models.ForwardQueryResponse> objectResult)
                        {
                            throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:ForwardQueryResponse");
                        }
                        // The implementation's status code is kept and only the body is
                        // translated, so a result of, for example, 201 with a v_latest body
                        // reaches the client as 201 with the v1_0_rev0 body.
                        return StatusCode(objectResult.StatusCode, _mapper.Map<Models.ForwardQueryResponse>(objectResult.CustomResponse));
                    }
                    // Responses such as plain status results carry no model to translate, so they
                    // are handed on unchanged.
                    return ReturnResponse(actionResult.CustomResponse);
                }
                // Returning the mapped model converts implicitly to ActionResult<T>, which ASP.NET
                // Core sends with status 200.
                return _mapper.Map<Models.ForwardQueryResponse>(actionResult.Value);
            }
            catch (Exception exception)
            {
                            // This catches the InvalidOperationException thrown above as well as
                            // failures from the mapper and the implementation, so those errors
                            // reach the client only through ServerException after being logged.
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>CreateReportResorce</summary>
        /// <remarks>this routine prepares resource by FqlReportConfig and attristes</remarks>

        public override async Task<ActionResult<Models.AsyncTaskResponse>> CreateReportResourceAsync([Required] Models.CreateReportResourceRequest request)
        {
            try
            {
                // The same three-path shape as CreateForwardQuery. Here the v1_0_rev0
                // CreateReportResourceRequest is translated and the result is an AsyncTaskResponse
                // describing the started task.
                var actionResult = await _impl.CreateReportResourceAsync(_mapper.Map<v_latest.Models.CreateReportResourceRequest>(request));
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse is not CylenoObjectResult<v_latest.Models.AsyncTaskResponse> objectResult)
                        {
                            throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:AsyncTaskResponse");
                        }
                        // Status code from the implementation, body translated back to the
                        // v1_0_rev0 AsyncTaskResponse.
                        return StatusCode(objectResult.StatusCode, _mapper.Map<Models.AsyncTaskResponse>(objectResult.CustomResponse));
                    }
                    return ReturnResponse(actionResult.CustomResponse);
                }
                // A plain value is mapped and returned with status 200.
                return _mapper.Map<Models.AsyncTaskResponse>(actionResult.Value);
            }
            catch (Exception exception)
            {
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>Extend resource lifetime</summary>
        /// <remarks>this action extends resource timeout.</remarks>
        public override async Task<ActionResult> ExtendResourceLifeTime([Required] Guid resourceId)
        {
            try
            {
                // The resource id is a plain Guid, so it is passed through without mapping.
                var actionResult = await _impl.ExtendResourceLifeTime(resourceId);
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse.StatusCode.Equals(StatusCodes.Status204NoContent))
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            throw new InvalidOperationException("GET, POST, PUT must return result");
                        }
                        else
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            throw new InvalidOperationException("GET, POST, PUT must return result");
                        }
                    }                    
                    // A custom response whose action type is not ObjectResult is handed to
                    // ReturnResponse untouched.
                    return ReturnResponse(actionResult.CustomResponse);
                }
                throw new InvalidOperationException("GET, POST, PUT must return result");
            }
            catch (Exception exception)
            {
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>Gets data sets</summary>
        /// <remarks>this action returns list of available calculated data sets.</remarks>

        public override async Task<ActionResult<Models.DataSetInfoResponseModel>> GetDataSets()
        {
            try
            {
                // The action takes no input, so nothing is mapped on the way in; only the returned
                // data set list is translated.
                var actionResult = await _impl.GetDataSets();
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse is not CylenoObjectResult<v_latest.Models.DataSetInfoResponseModel> objectResult)
                        {
                            throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:DataSetInfoResponseModel");
                        }
                        // Keeps the implementation's status code while translating the data set
                        // list to the v1_0_rev0 model.
                        return StatusCode(objectResult.StatusCode, _mapper.Map<Models.DataSetInfoResponseModel>(objectResult.CustomResponse));
                    }
                    return ReturnResponse(actionResult.CustomResponse);
                }
                return _mapper.Map<Models.DataSetInfoResponseModel>(actionResult.Value);
            }
            catch (Exception exception)
            {
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>Query dataset resource</summary>
        /// <remarks>this action executes and gets  object collection for a dataset by session id.</remarks>

        public override async Task<ActionResult<Models.DataSetResponseModel>> QueryDataSet([Required] Guid sessionId, [Required] Guid resourceId, [Required] string dataSetName, Models.DataSetRequestModel request)
        {
            try
            {
                // Only the body model goes through the mapper. The session id, resource id and
                // data set name are route or query values passed to the implementation as they
                // are.
                var actionResult = await _impl.QueryDataSet(sessionId, resourceId, dataSetName, _mapper.Map<v_latest.Models.DataSetRequestModel>(request));
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse is not CylenoObjectResult<v_latest.Models.DataSetResponseModel> objectResult)
                        {
                            throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:DataSetResponseModel");
                        }
                        // Typed custom response: the implementation's status code with the
                        // DataSetResponseModel translated back.
                        return StatusCode(objectResult.StatusCode, _mapper.Map<Models.DataSetResponseModel>(objectResult.CustomResponse));
                    }
                    return ReturnResponse(actionResult.CustomResponse);
                }
                // Without a custom response, the queried objects are mapped and returned with
                // status 200.
                return _mapper.Map<Models.DataSetResponseModel>(actionResult.Value);
            }
            catch (Exception exception)
            {
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>Query Forward Session by index</summary>
        /// <remarks>this action executes and gets  object collection for foward load by index.</remarks>

        public override async Task<ActionResult<Models.DataSetResponseModel>> ReadForwardQuery([Required] Guid queryId, [Required] int batch)
        {
            try
            {
                // The batch index is passed through as it is; this method checks no range, so a
                // negative or too-large batch is left to the implementation to reject.
                var actionResult = await _impl.ReadForwardQuery(queryId, batch);
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse is not CylenoObjectResult<v_latest.Models.DataSetResponseModel> objectResult)
                        {
                            throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:DataSetResponseModel");
                        }
                        // Reuses the DataSetResponseModel mapping, so forward-query batches and
                        // data set queries share one response shape.
                        return StatusCode(objectResult.StatusCode, _mapper.Map<Models.DataSetResponseModel>(objectResult.CustomResponse));
                    }
                    return ReturnResponse(actionResult.CustomResponse);
                }
                return _mapper.Map<Models.DataSetResponseModel>(actionResult.Value);
            }
            catch (Exception exception)
            {
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>Releases a forward query</summary>
        /// <remarks>this action releases a forward query resource.</remarks>
        public override async Task<ActionResult> ReleaseForwardQuery([Required] Guid queryId)
        {
            try
            {
                // The release actions return no body. The implementation either supplies an
                // EmptySuccessResponse-typed status result or no custom response at all.
                var actionResult = await _impl.ReleaseForwardQuery(queryId);
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse.StatusCode.Equals(StatusCodes.Status204NoContent))
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            throw new InvalidOperationException("GET, POST, PUT must return result");
                        }
                        else
                        {
                            // Any status other than 204 must come wrapped as EmptySuccessResponse;
                            // any other payload type throws and ends as a server error.
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            // Only the status code is forwarded, with no body, so a result of, for
                            // example, 202 reaches the client as a bare 202.
                            return StatusCode(objectResult.StatusCode);
                        }
                    }                    
                    return ReturnResponse(actionResult.CustomResponse);
                }
                // The implementation signalled plain success, which is reported as 204 with an
                // empty body.
                return NoContent();
            }
            catch (Exception exception)
            {
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>Releases a resource</summary>
        /// <remarks>this action releases a resource of the session.</remarks>
        public override async Task<ActionResult> ReleaseResource([Required] Guid resourceId)
        {
            try
            {
                // The resource id is passed through unmapped; the release follows the same
                // response rules as ReleaseForwardQuery.
                var actionResult = await _impl.ReleaseResource(resourceId);
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse.StatusCode.Equals(StatusCodes.Status204NoContent))
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            throw new InvalidOperationException("GET, POST, PUT must return result");
                        }
                        else
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            // Forwards the implementation's non-204 status without a body.
                            return StatusCode(objectResult.StatusCode);
                        }
                    }                    
                    return ReturnResponse(actionResult.CustomResponse);
                }
                // No custom response means the resource was released, answered with 204.
                return NoContent();
            }
            catch (Exception exception)
            {
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>ReleaseResource scope</summary>
        /// <remarks>this action releases a scope and all of its resources.</remarks>
        public override async Task<ActionResult> ReleaseResourceScope([Required] Guid scopeId)
        {
            try
            {
                // Releasing a scope goes through the same path as releasing a single resource;
                // only the implementation method differs.
                var actionResult = await _impl.ReleaseResourceScope(scopeId);
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse.StatusCode.Equals(StatusCodes.Status204NoContent))
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            throw new InvalidOperationException("GET, POST, PUT must return result");
                        }
                        else
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            // A non-204 status result is returned bare, with no body.
                            return StatusCode(objectResult.StatusCode);
                        }
                    }                    
                    return ReturnResponse(actionResult.CustomResponse);
                }
                // Plain success for the scope release is answered with 204.
                return NoContent();
            }
            catch (Exception exception)
            {
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }

        /// <summary>
        /// The action takes no input and returns no body. It follows the release actions' rules:
        /// 204 when the implementation returns no custom response, or the implementation's own
        /// status when it returns an EmptySuccessResponse result.
        /// </summary>
        public override async Task<ActionResult> StartCollectMultipliers()
        {
            try
            {
                // Nothing is mapped on the way in because the call has no parameters.
                var actionResult = await _impl.StartCollectMultipliers();
                if (actionResult.HasCustomResponse)
                {
                    if (actionResult.CustomResponse is { ActionType: ECylenoActionResultType.ObjectResult})
                    {
                        if (actionResult.CustomResponse.StatusCode.Equals(StatusCodes.Status204NoContent))
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            throw new InvalidOperationException("GET, POST, PUT must return result");
                        }
                        else
                        {
                            if (actionResult.CustomResponse is not CylenoObjectResult<EmptySuccessResponse> objectResult)
                            {
                                throw new InvalidOperationException($"Invalid response type {actionResult.CustomResponse.GetType().Name}. Expected type:");
                            }                    
                            // The implementation's non-204 status is forwarded without a body.
                            return StatusCode(objectResult.StatusCode);
                        }
                    }                    
                    return ReturnResponse(actionResult.CustomResponse);
                }
                // The implementation returned no custom response, so the start is reported as 204
                // No Content.
                return NoContent();
            }
            catch (Exception exception)
            {
                            // Errors from starting the collection are logged and answered through
                            // ServerException like every other action.
                            Log.Exception(exception);
                            return ServerException(exception);
            }
        }
    }
}

/*
 * Serves the v1_0_rev0 event-log endpoints by translating between this version's models and the
 * v_latest models that EventLogControllerImpl uses. Each action maps its query through the shared
 * ChainMapper, awaits the matching impl method, and then picks one of three outcomes from the
 * returned CylenoActionResult. An object custom response is sent again with its own status code
 * and a mapped body. Any other custom response goes to ReturnResponse. Otherwise the plain Value
 * is mapped back to the v1_0_rev0 type. Any exception along the way is logged and turned into the
 * result of ServerException.
 */
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0 {
  /// <summary>
  /// Implements the abstract actions of IEventLogController and keeps no state beyond the two
  /// injected collaborators, which are readonly.
  /// </summary>
  public class EventLogController : IEventLogController {
    /// <summary>
    /// Converts models in both directions between the v1_0_rev0 and v_latest namespaces; one
    /// instance handles both the request mapping and the response mapping.
    /// </summary>
    private readonly Cyleno.Reporter.CachingService.WebApi.Framework.ChainMapper _mapper;
    private readonly EventLogControllerImpl _impl;

    /// <summary>
    /// Both collaborators are stored as given, with no null checks. A null would only surface
    /// later, inside an action's try block, where it is logged and routed to ServerException.
    /// </summary>
    public EventLogController(Cyleno.Reporter.CachingService.WebApi.Framework.ChainMapper mapper, EventLogControllerImpl impl) : base() {
      this._mapper = mapper;
      this._impl = impl;
    }

    /// <summary>
    /// The two ids go straight to the impl. Only the query is mapped to the v_latest
    /// SortAndFindQueryModel before the call, so a mapping failure is also caught below.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.JobSessionDetailsPageResponse>> GetJobSessionDetails([System.ComponentModel.DataAnnotations.Required] System.Guid taskSessionId, [System.ComponentModel.DataAnnotations.Required] System.Guid jobSessionId, Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.SortAndFindQueryModel query) {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.JobSessionDetailsPageResponse> result = await this._impl.GetJobSessionDetails(taskSessionId, jobSessionId, this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.SortAndFindQueryModel>(query));
        // HasCustomResponse means the impl chose the response itself; otherwise result.Value
        // carries the payload handled by the final return.
        if (result.HasCustomResponse) {
          // Only object results carry a typed body that needs remapping. A null CustomResponse, or
          // any other ActionType, falls through to ReturnResponse unchanged.
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            // The as cast yields null when the object result was built for a different payload
            // type. The next check then throws an InvalidOperationException that names the actual
            // type, and the catch block reports it.
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.JobSessionDetailsPageResponse> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.JobSessionDetailsPageResponse>;
            if (objResponse == null) {
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:JobSessionDetailsPageResponse");
            }
            // Keeps the impl's status code. For example, an object result with status 202 becomes
            // StatusCode(202, body), with the body mapped to the v1_0_rev0
            // JobSessionDetailsPageResponse.
            return this.StatusCode(objResponse.StatusCode, this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.JobSessionDetailsPageResponse>(objResponse.CustomResponse));
          }
          return this.ReturnResponse(result.CustomResponse);
        }
        // The mapped value converts implicitly to ActionResult<T>, giving the framework's ordinary
        // success result.
        return this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.JobSessionDetailsPageResponse>(result.Value);
      }
      catch (System.Exception exception) {
        // Logging comes first, so the full exception is recorded no matter what ServerException
        // builds for the caller.
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }

    /// <summary>
    /// Same flow as GetJobSessionDetails, but with no job session id and a query marked Required;
    /// the three outcome branches match one for one.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.JobSessionPageResponse>> GetJobSessions([System.ComponentModel.DataAnnotations.Required] System.Guid taskSessionId, [System.ComponentModel.DataAnnotations.Required] Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.SortAndFindQueryModel query) {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.JobSessionPageResponse> result = await this._impl.GetJobSessions(taskSessionId, this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.SortAndFindQueryModel>(query));
        if (result.HasCustomResponse) {
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.JobSessionPageResponse> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.JobSessionPageResponse>;
            if (objResponse == null) {
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:JobSessionPageResponse");
            }
            return this.StatusCode(objResponse.StatusCode, this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.JobSessionPageResponse>(objResponse.CustomResponse));
          }
          return this.ReturnResponse(result.CustomResponse);
        }
        return this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.JobSessionPageResponse>(result.Value);
      }
      catch (System.Exception exception) {
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }

    /// <summary>
    /// Takes only the query, which has no Required marker. Otherwise it follows the same sequence:
    /// map, call the impl, branch, then map back.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.TaskSessionPageResponse>> GetTaskSessions(Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.SortAndFindQueryModel query) {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.TaskSessionPageResponse> result = await this._impl.GetTaskSessions(this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.SortAndFindQueryModel>(query));
        if (result.HasCustomResponse) {
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.TaskSessionPageResponse> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.TaskSessionPageResponse>;
            if (objResponse == null) {
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:TaskSessionPageResponse");
            }
            return this.StatusCode(objResponse.StatusCode, this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.TaskSessionPageResponse>(objResponse.CustomResponse));
          }
          return this.ReturnResponse(result.CustomResponse);
        }
        return this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.TaskSessionPageResponse>(result.Value);
      }
      catch (System.Exception exception) {
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }
  }
}

/*
 * Serves the v1_0_rev0 maintenance actions by delegating to MaintenanceControllerImpl through the
 * shared ChainMapper. These actions clear the cache, start cleanup, read, write and test the
 * connection string, and report database state. Actions with a payload follow a three-way branch:
 * an object custom response is sent again with its status and a mapped body, any other custom
 * response goes to ReturnResponse, and a plain Value is mapped back. The three actions typed with
 * EmptySuccessResponse return normally only when the impl supplies a non-object custom response;
 * their other outcomes raise InvalidOperationException. Every exception is logged and converted by
 * ServerException.
 */
namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0 {
  public class MaintenanceController : IMaintenanceController {
    /// <summary>
    /// Maps maintenance requests forward to v_latest and maps response payloads back to the
    /// v1_0_rev0 models.
    /// </summary>
    private readonly Cyleno.Reporter.CachingService.WebApi.Framework.ChainMapper _mapper;
    private readonly MaintenanceControllerImpl _impl;

    /// <summary>
    /// Stores both collaborators unchecked; a null one only fails once an action calls it inside
    /// its try block.
    /// </summary>
    public MaintenanceController(Cyleno.Reporter.CachingService.WebApi.Framework.ChainMapper mapper, MaintenanceControllerImpl impl) : base() {
      this._mapper = mapper;
      this._impl = impl;
    }

    /// <summary>
    /// The request is mapped to the v_latest StartCleanupRequest before the impl runs, so a mapping
    /// failure is also logged and handled by the catch block.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult> CleanupTaskStart([System.ComponentModel.DataAnnotations.Required] Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.StartCleanupRequest request) {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> result = await this._impl.CleanupTaskStart(this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.StartCleanupRequest>(request));
        // A result without a custom response skips this block and reaches the throw at the end of
        // the try block.
        if (result.HasCustomResponse) {
          // Object results raise InvalidOperationException whether their status is 204 or another
          // code. The 204 branch differs only in checking the payload type first.
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            if (result.CustomResponse.StatusCode.Equals(204)) {
              // If the payload type does not match, the message starts with Invalid response type
              // and names the actual type, rather than giving the generic message.
              Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> noContentResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse>;
              if (noContentResponse == null) {
                throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:");
              }
              throw new System.InvalidOperationException("GET, POST, PUT must return result");
            }
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse>;
            if (objResponse == null) {
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:");
            }
            throw new System.InvalidOperationException("GET, POST, PUT must return result");
          }
          // For this action, a normal return happens only here, when ReturnResponse turns a
          // non-object custom response into the action result.
          return this.ReturnResponse(result.CustomResponse);
        }
        throw new System.InvalidOperationException("GET, POST, PUT must return result");
      }
      catch (System.Exception exception) {
        // Every throw in this method lands here, so each one is logged once before ServerException
        // builds the reply.
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }

    /// <summary>
    /// Takes no input, so nothing is mapped before the impl call. The branching after it, including
    /// which outcomes throw, is the same as in CleanupTaskStart.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult> ClearCache() {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> result = await this._impl.ClearCache();
        if (result.HasCustomResponse) {
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            if (result.CustomResponse.StatusCode.Equals(204)) {
              Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> noContentResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse>;
              if (noContentResponse == null) {
                throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:");
              }
              throw new System.InvalidOperationException("GET, POST, PUT must return result");
            }
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse>;
            if (objResponse == null) {
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:");
            }
            throw new System.InvalidOperationException("GET, POST, PUT must return result");
          }
          // A non-object custom response is the only outcome this action returns without going
          // through the catch block.
          return this.ReturnResponse(result.CustomResponse);
        }
        throw new System.InvalidOperationException("GET, POST, PUT must return result");
      }
      catch (System.Exception exception) {
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }

    /// <summary>
    /// Reads the connection parameters from the impl and maps them to the v1_0_rev0
    /// ConnectionParams. Unlike the no-body actions, a plain Value is a valid outcome here.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.ConnectionParams>> GetConnectionString() {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.ConnectionParams> result = await this._impl.GetConnectionString();
        if (result.HasCustomResponse) {
          // Object results are remapped here; a null CustomResponse or another ActionType is
          // passed to ReturnResponse untouched.
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.ConnectionParams> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.ConnectionParams>;
            if (objResponse == null) {
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:ConnectionParams");
            }
            // The impl's status code is kept. For example, status 200 with a v_latest
            // ConnectionParams body becomes StatusCode(200, mapped ConnectionParams).
            return this.StatusCode(objResponse.StatusCode, this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.ConnectionParams>(objResponse.CustomResponse));
          }
          return this.ReturnResponse(result.CustomResponse);
        }
        // With no custom response, the Value is mapped and converts implicitly to
        // ActionResult<ConnectionParams>.
        return this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.ConnectionParams>(result.Value);
      }
      catch (System.Exception exception) {
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }

    /// <summary>
    /// Takes no input and returns the database state through the same three-way branch as
    /// GetConnectionString, mapped to DatabaseStateResponse.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.DatabaseStateResponse>> GetDatabaseState() {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.DatabaseStateResponse> result = await this._impl.GetDatabaseState();
        if (result.HasCustomResponse) {
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.DatabaseStateResponse> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.DatabaseStateResponse>;
            if (objResponse == null) {
              // This is reached when the object result holds a payload type other than
              // DatabaseStateResponse; the catch block logs it.
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:DatabaseStateResponse");
            }
            return this.StatusCode(objResponse.StatusCode, this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.DatabaseStateResponse>(objResponse.CustomResponse));
          }
          return this.ReturnResponse(result.CustomResponse);
        }
        return this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.DatabaseStateResponse>(result.Value);
      }
      catch (System.Exception exception) {
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }

    /// <summary>
    /// Maps the ConnectionStringRequest to the v_latest type, then applies the same no-body
    /// branching as ClearCache and CleanupTaskStart. The impl must therefore answer with a
    /// non-object custom response for a normal return.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult> PostConnectionString([System.ComponentModel.DataAnnotations.Required] Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.ConnectionStringRequest request) {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> result = await this._impl.PostConnectionString(this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.ConnectionStringRequest>(request));
        if (result.HasCustomResponse) {
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            if (result.CustomResponse.StatusCode.Equals(204)) {
              Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> noContentResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse>;
              if (noContentResponse == null) {
                throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:");
              }
              throw new System.InvalidOperationException("GET, POST, PUT must return result");
            }
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.EmptySuccessResponse>;
            if (objResponse == null) {
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:");
            }
            throw new System.InvalidOperationException("GET, POST, PUT must return result");
          }
          return this.ReturnResponse(result.CustomResponse);
        }
        // This throw is reached whenever the impl leaves HasCustomResponse false; the catch block
        // then logs it and converts it.
        throw new System.InvalidOperationException("GET, POST, PUT must return result");
      }
      catch (System.Exception exception) {
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }

    /// <summary>
    /// Accepts the same ConnectionParams model that GetConnectionString returns, maps it forward to
    /// v_latest, and gives back a TestConnectionStringResponse through the payload branching.
    /// </summary>
    public override async System.Threading.Tasks.Task<Microsoft.AspNetCore.Mvc.ActionResult<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.TestConnectionStringResponse>> TestConnectionString([System.ComponentModel.DataAnnotations.Required] Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.ConnectionParams request) {
      try {
        Cyleno.Reporter.CachingService.WebApi.Framework.CylenoActionResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.TestConnectionStringResponse> result = await this._impl.TestConnectionString(this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.ConnectionParams>(request));
        if (result.HasCustomResponse) {
          if (result.CustomResponse != null && result.CustomResponse.ActionType == Cyleno.Reporter.CachingService.WebApi.Framework.ECylenoActionResultType.Object) {
            Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.TestConnectionStringResponse> objResponse = result.CustomResponse as Cyleno.Reporter.CachingService.WebApi.Framework.CylenoObjectResult<Cyleno.Reporter.CachingService.WebApi.v_latest.Models.TestConnectionStringResponse>;
            if (objResponse == null) {
              throw new System.InvalidOperationException("Invalid response type " + result.CustomResponse.GetType().Name + ". Expected type:TestConnectionStringResponse");
            }
            // The status code chosen by the impl is passed through unchanged, together with the
            // body remapped to the v1_0_rev0 TestConnectionStringResponse.
            return this.StatusCode(objResponse.StatusCode, this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.TestConnectionStringResponse>(objResponse.CustomResponse));
          }
          return this.ReturnResponse(result.CustomResponse);
        }
        // A plain Value is mapped back and becomes the framework's ordinary success result.
        return this._mapper.Map<Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models.TestConnectionStringResponse>(result.Value);
      }
      catch (System.Exception exception) {
        // Mapping, impl and cast failures all reach this handler, so none of them escape the
        // action unlogged.
        Cyleno.Reporter.CachingService.Logging.Log.Exception(exception);
        return this.ServerException(exception);
      }
    }
  }
}

using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0;

/// <summary>
/// An implementation of IAsyncTaskController
/// </summary>
[Route("")]
[ApiController]
public abstract class IAsyncTaskController : CCylenoControllerBase
{
    /// <summary>
    /// Returns information about an async task that is running or finished recently
    /// </summary>
    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: AsyncTaskResponse</returns>
    [HttpGet]
    [Route("/api/v1/asyncTasks/{taskId}")]
    [ProducesResponseType(200, Type = typeof(AsyncTaskResponse))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<AsyncTaskResponse>> GetAsyncTask([FromRoute][Required]Guid taskId);


    /// <summary>
    /// Finishes the specified async task
    /// </summary>
    /// <returns>An ActionResult instance. Upon successful completion, code 204 will be returned.</returns>
    [HttpDelete]
    [Route("/api/v1/asyncTasks/cancel/{taskId}")]
    [ProducesResponseType(204)]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult> CancelAsyncTask([FromRoute][Required] Guid taskId);
}

using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0;

/// <summary>
/// An implementation of IEventLogController
/// </summary>
[Route("")]
[ApiController]
public abstract class IEventLogController : CCylenoControllerBase
{
    /// <summary>
    /// Get page of job session details
    /// </summary>
    /// <param name="taskSessionId">An Identifier of Task Session</param>
    /// <param name="jobSessionId">An Identifier of Job Session</param>
    /// <param name="query">SortAndFind query</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: JobSessionDetailsPageResponse</returns>
    [HttpGet]
    [Route("/api/v1/eventLog/{taskSessionId}/jobSessions/{jobSessionId}/events")]
    [ProducesResponseType(200, Type = typeof(JobSessionDetailsPageResponse))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<JobSessionDetailsPageResponse>> GetJobSessionDetails
    (
        [FromRoute] [Required] Guid taskSessionId,
        [FromRoute] [Required] Guid jobSessionId,
        [FromQuery]SortAndFindQueryModel query
    );

    /// <summary>
    /// Get page of job sessions joined by task session
    /// </summary>
    /// <param name="taskSessionId">An Identifier of Task Session</param>
    /// <param name="query">SortAndFind query</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: JobSessionPageResponse</returns>
    [HttpGet]
    [Route("/api/v1/eventLog/{taskSessionId}/jobSessions")]
    [ProducesResponseType(200, Type = typeof(JobSessionPageResponse))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<JobSessionPageResponse>> GetJobSessions
    (
        [FromRoute] [Required] Guid taskSessionId,
        [FromQuery] [Required] SortAndFindQueryModel query
    );


    /// <summary>
    /// Get page of task sessions
    /// </summary>
    /// <param name="query">SortAndFind query</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: TaskSessionPageResponse</returns>
    [HttpGet]
    [Route("/api/v1/eventLog/taskSessions")]
    [ProducesResponseType(200, Type = typeof(TaskSessionPageResponse))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<TaskSessionPageResponse>> GetTaskSessions
    (
        [FromQuery]SortAndFindQueryModel query
    );
}

using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0;

/// <summary>
/// An implementation of IDataController
/// </summary>
[Route("")]
[ApiController]
public abstract class IDataController : CCylenoControllerBase
{
    /// <summary>
    /// Starts collecting multipliers
    /// </summary>
    /// <returns>An ActionResult instance. Upon successful completion, code 204 will be returned.</returns>
    [HttpDelete]
    [Route("/api/v1/data/startCollectMultipliers")]
    [ProducesResponseType(204)]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult> StartCollectMultipliers();


    /// <summary>
    /// Returns information about available DataSets
    /// </summary>
    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: DataSetInfoResponseModel</returns>
    [HttpGet]
    [Route("/api/v1/data/datasets")]
    [ProducesResponseType(200, Type = typeof(DataSetInfoResponseModel))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<DataSetInfoResponseModel>> GetDataSets();


    /// <summary>
    /// Returns requested DataSet
    /// </summary>
    /// <param name="request">DataSet settings</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: DataSetResponseModel</returns>
    [HttpPost]
    [Route("/api/v1/data/queryDataSet/{sessionId}/{resourceId}/{dataSetName}")]
    [ProducesResponseType(200, Type = typeof(DataSetResponseModel))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<DataSetResponseModel>> QueryDataSet([FromRoute][Required]Guid sessionId, [FromRoute][Required]Guid resourceId, [FromRoute][Required]string dataSetName, [FromBody]DataSetRequestModel request);

    /// <summary>
    /// Prepares Forward query object (paginal Data Query)
    /// </summary>
    /// <param name="request">ForwardQueryRequest instance</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: ForwardQueryResponse</returns>
    [HttpPost]
    [Route("/api/v1/data/forwardQuery/create")]
    [ProducesResponseType(200, Type = typeof(ForwardQueryResponse))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<ForwardQueryResponse>> CreateForwardQuery([FromBody]ForwardQueryRequest request);

    /// <summary>
    /// Releases Forward query object (paginal Data Query)
    /// </summary>
    /// <param name="queryId">Forward query object identifier</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 204 will be returned.</returns>
    [HttpDelete]
    [Route("/api/v1/data/forwardQuery/{queryId}/release")]
    [ProducesResponseType(204)]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult> ReleaseForwardQuery([FromRoute][Required]Guid queryId);

    /// <summary>
    /// Returns a batch of Forward query result (Reads data from Forward query object)
    /// </summary>
    /// <param name="queryId">Forward query object identifier</param>
    /// <param name="batch">Batch number</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: DataSetResponseModel</returns>
    [HttpGet]
    [Route("/api/v1/data/forwardQuery/{queryId}/read/{batch}")]
    [ProducesResponseType(200, Type = typeof(DataSetResponseModel))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<DataSetResponseModel>> ReadForwardQuery([FromRoute][Required]Guid queryId, [FromRoute][Required]int batch);

    /// <returns>An ActionResult instance. Upon successful completion, code 200 will be returned, returning the following data: AsyncTaskResponse</returns>
    [HttpPost]
    [Route("/api/v1/data/createReportResourceAsync")]
    [ProducesResponseType(200, Type = typeof(AsyncTaskResponse))]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult<AsyncTaskResponse>> CreateReportResourceAsync([FromBody][Required] CreateReportResourceRequest request);


    /// <summary>
    /// Delete included data (runs asynchronously)
    /// </summary>
    /// <param name="resourceId">Report Resource identifier</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 204 will be returned.</returns>
    [HttpDelete]
    [Route("/api/v1/data/releaseResource/{resourceId}")]
    [ProducesResponseType(204)]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult> ReleaseResource([FromRoute][Required] Guid resourceId);

    /// <returns>An ActionResult instance. Upon successful completion, code 204 will be returned.</returns>
    [HttpDelete]
    [Route("/api/v1/data/releaseResourceScope/{scopeId}")]
    [ProducesResponseType(204)]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult> ReleaseResourceScope([FromRoute][Required] Guid scopeId);


    /// <summary>
    /// Extends Report Resource life
    /// </summary>
    /// <param name="resourceId">Report Resource identifier</param>
    /// <returns>An ActionResult instance. Upon successful completion, code 204 will be returned.</returns>
    [HttpPost]
    [Route("/api/v1/data/extendResourceLifeTime/{resourceId}")]
    [ProducesResponseType(204)]
    [ProducesResponseType(400, Type = typeof(Error))]
    [ProducesResponseType(401, Type = typeof(Error))]
    [ProducesResponseType(403, Type = typeof(Error))]
    [ProducesResponseType(404, Type = typeof(Error))]
    [ProducesResponseType(500, Type = typeof(Error))]
    [ProducesResponseType(503, Type = typeof(Error))]
    public abstract Task<ActionResult> ExtendResourceLifeTime([FromRoute][Required] Guid resourceId);
}

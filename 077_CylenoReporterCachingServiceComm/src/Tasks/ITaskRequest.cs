using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks;

/// <summary>
/// UniqId identifies one request, telling repeated requests apart.
/// </summary>
public interface ITaskRequest
{
    /// <summary>
    /// Represents unique identifier of the task request.
    /// </summary>
    Guid UniqId { get; }
}

using System.Collections.Generic;
using System.Linq;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Deployment.Implementation.Tasks;

namespace Cyleno.Deployment.Implementation;

public static class DeploymentDtoFactory
{
    /// <summary>
    /// The store's values are copied into a plain TaskSharedStore (a wrapping store, such as one that logs reads,
    /// is not carried along).
    /// </summary>
    public static ActivityDto CreateActivity(ITaskSharedStore store, TaskList list, IList<ExecutionTransportParameterDto> transports)
    {
        var copy = new TaskSharedStore();
        foreach (var value in store)
            copy.Set(value.Key, value.Value);

        return new ActivityDto
        {
            Store = copy,
            TaskList = list,
            Transports = transports?.ToList() ?? new List<ExecutionTransportParameterDto>()
        };
    }
}

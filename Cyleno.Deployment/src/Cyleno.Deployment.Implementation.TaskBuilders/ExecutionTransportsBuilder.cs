using System;
using System.Collections.Generic;
using Cyleno.Deployment.Implementation.Common;
using Cyleno.Deployment.Implementation.Dto;

namespace Cyleno.Deployment.Implementation.TaskBuilders;

/// <summary>
/// The transports an activity's actions may name.
/// </summary>
public class ExecutionTransportsBuilder
{
    private readonly List<ExecutionTransportParameterDto> _transports = new();

    public ExecutionTransportsBuilder AddLocalTransport() => AddTransport(TaskNames.ExecutionTransportType.Local);

    public ExecutionTransportsBuilder AddTransport(Guid transportType)
    {
        // Nothing is checked for duplicates, so the same transport type can be added twice.
        _transports.Add(new ExecutionTransportParameterDto { TransportType = transportType });
        return this;
    }

    /// <summary>
    /// Returns a fixed-size copy, so later Add calls do not change a list that was already built.
    /// </summary>
    public IList<ExecutionTransportParameterDto> Build() => _transports.ToArray();
}

using System;

namespace Cyleno.Deployment.Implementation.Dto;

/// <summary>
/// One transport an activity uses, by its type id.
/// </summary>
[Serializable]
public class ExecutionTransportParameterDto
{
    public Guid TransportType { get; set; }
}

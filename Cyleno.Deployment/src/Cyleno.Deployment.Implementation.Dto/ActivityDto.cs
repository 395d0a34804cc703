using System;
using System.Collections.Generic;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Deployment.Implementation.Tasks;

namespace Cyleno.Deployment.Implementation.Dto;

/// <summary>
/// Serializable description of one deployment activity (its task store, task list and transport parameters),
/// carried by the activity parameters.
/// </summary>
[Serializable]
public class ActivityDto
{
    /// <summary>
    /// The store the activity starts with.
    /// </summary>
    public TaskSharedStore Store { get; set; } = new();

    public TaskList TaskList { get; set; } = new();

    /// <summary>
    /// The transports the activity's actions may name.
    /// </summary>
    public List<ExecutionTransportParameterDto> Transports { get; set; } = new();
}

using System;
using System.Collections.Generic;
using Cyleno.Deployment.Implementation.Dto;

namespace Cyleno.Deployment.Implementation.Tasks;

/// <summary>
/// The items of an activity in the order they run (see ControlFlowItemDto).
/// </summary>
[Serializable]
public class TaskList
{
    public List<ControlFlowItemDto> Items { get; set; } = new();
}

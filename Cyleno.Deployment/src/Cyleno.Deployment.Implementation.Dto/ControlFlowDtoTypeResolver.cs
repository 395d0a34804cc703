using System;
using System.Collections.Generic;

namespace Cyleno.Deployment.Implementation.Dto;

/// <summary>
/// Maps the TypeGuid of a task list item to its type, for readers of serialized task lists.
/// </summary>
public class ControlFlowDtoTypeResolver
{
    private static readonly Dictionary<Guid, Type> Types = new()
    {
        { ActionItemDto.Type, typeof(ActionItemDto) },
        { JumpItemDto.Type, typeof(JumpItemDto) },
        { ScopeItemDto.Type, typeof(ScopeItemDto) },
        { LabelItemDto.Type, typeof(LabelItemDto) },
        { SwitchItemDto.Type, typeof(SwitchItemDto) },
        { ForEachItemDto.Type, typeof(ForEachItemDto) },
        { ContinueLaterItemDto.Type, typeof(ContinueLaterItemDto) },
        { FinishItemDto.Type, typeof(FinishItemDto) },
    };

    public bool TryResolve(Guid typeGuid, out Type type) => Types.TryGetValue(typeGuid, out type);
}

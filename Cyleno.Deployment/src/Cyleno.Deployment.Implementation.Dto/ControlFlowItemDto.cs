using System;
using System.Collections.Generic;

namespace Cyleno.Deployment.Implementation.Dto;

/// <summary>
/// One item of a task list. Lists are flat: control flow (scopes, conditions, loops, jumps) is made of items that
/// name other items by Guid. TypeGuid tells the item's kind when it is read back (see ControlFlowDtoTypeResolver).
/// </summary>
[Serializable]
public abstract class ControlFlowItemDto
{
    public abstract Guid TypeGuid { get; }

    public Guid Guid { get; set; } = Guid.NewGuid();

    /// <summary>
    /// The scopes whose error list handles a failure of this item, outermost first.
    /// </summary>
    public List<Guid> Scopes { get; set; } = new();
}

/// <summary>
/// A task to run: ActionTaskType picks the task factory entry, which reads ParameterKeys and ResultKey; the task
/// runs over the transport ExecutionTransport.
/// </summary>
[Serializable]
public class ActionItemDto : ControlFlowItemDto
{
    public static readonly Guid Type = new("0E5C5C8B-5D1A-4D0C-9B5F-6E1D7A3C0A01");

    public override Guid TypeGuid => Type;

    public Guid ActionTaskType { get; set; }

    public List<string> ParameterKeys { get; set; } = new();

    public string ResultKey { get; set; }

    public Guid ExecutionTransport { get; set; } = Common.TaskNames.ExecutionTransportType.Local;
}

/// <summary>
/// Goes on at Target: always when ConditionKey is null, otherwise when the store's bool under ConditionKey equals
/// JumpIf.
/// </summary>
[Serializable]
public class JumpItemDto : ControlFlowItemDto
{
    public static readonly Guid Type = new("0E5C5C8B-5D1A-4D0C-9B5F-6E1D7A3C0A02");

    public override Guid TypeGuid => Type;

    public Guid Target { get; set; }

    public string ConditionKey { get; set; }

    public bool JumpIf { get; set; }
}

/// <summary>
/// Start of a scope: a failure inside it goes on at ErrorList; End follows the scope.
/// </summary>
[Serializable]
public class ScopeItemDto : ControlFlowItemDto
{
    public static readonly Guid Type = new("0E5C5C8B-5D1A-4D0C-9B5F-6E1D7A3C0A03");

    public override Guid TypeGuid => Type;

    public Guid ErrorList { get; set; }

    public Guid End { get; set; }
}

/// <summary>
/// Does nothing: a place that jumps go to.
/// </summary>
[Serializable]
public class LabelItemDto : ControlFlowItemDto
{
    public static readonly Guid Type = new("0E5C5C8B-5D1A-4D0C-9B5F-6E1D7A3C0A04");

    public override Guid TypeGuid => Type;
}

/// <summary>
/// Goes on at the first case whose store value equals the value under ValueKey, else at Default.
/// </summary>
[Serializable]
public class SwitchItemDto : ControlFlowItemDto
{
    public static readonly Guid Type = new("0E5C5C8B-5D1A-4D0C-9B5F-6E1D7A3C0A05");

    public override Guid TypeGuid => Type;

    public string ValueKey { get; set; }

    public List<SwitchCaseDto> Cases { get; set; } = new();

    public Guid Default { get; set; }
}

[Serializable]
public class SwitchCaseDto
{
    public string ValueKey { get; set; }

    public Guid Target { get; set; }
}

/// <summary>
/// Loop head over the list under ListKey: each pass puts the next value under CurrentKey; after the last one the
/// loop goes on at End. The position is kept in the store under IndexKey, so a resumed activity goes on with it.
/// </summary>
[Serializable]
public class ForEachItemDto : ControlFlowItemDto
{
    public static readonly Guid Type = new("0E5C5C8B-5D1A-4D0C-9B5F-6E1D7A3C0A06");

    public override Guid TypeGuid => Type;

    public string ListKey { get; set; }

    public string CurrentKey { get; set; }

    public string IndexKey { get; set; }

    public Guid End { get; set; }
}

/// <summary>
/// Ends this run of the activity as still in process; the next run starts at Target (for example after a reboot).
/// </summary>
[Serializable]
public class ContinueLaterItemDto : ControlFlowItemDto
{
    public static readonly Guid Type = new("0E5C5C8B-5D1A-4D0C-9B5F-6E1D7A3C0A07");

    public override Guid TypeGuid => Type;

    public Guid Target { get; set; }
}

/// <summary>
/// Ends the activity as completed.
/// </summary>
[Serializable]
public class FinishItemDto : ControlFlowItemDto
{
    public static readonly Guid Type = new("0E5C5C8B-5D1A-4D0C-9B5F-6E1D7A3C0A08");

    public override Guid TypeGuid => Type;
}

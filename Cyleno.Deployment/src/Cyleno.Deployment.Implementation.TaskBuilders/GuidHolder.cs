using System;

namespace Cyleno.Deployment.Implementation.TaskBuilders;

/// <summary>
/// Names an item of a task list before or after it is added: the item built with a holder takes the holder's
/// Guid (or gives it one), and jumps or resume points given the same holder go to that item.
/// </summary>
public class GuidHolder
{
    public GuidHolder()
    {
    }

    public GuidHolder(Guid guid)
    {
        Guid = guid;
    }

    public Guid? Guid { get; internal set; }
}

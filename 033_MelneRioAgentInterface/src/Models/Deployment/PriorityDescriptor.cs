/*
 * Defines three fixed priority levels, each pairing a number with a multiplier: High 1→4, Medium
 * 2→2, Low 3→1. Lower numbers get larger multipliers. GetPriority maps a number to its level and
 * throws for any other number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelneRio.Agent.Interface.Models.Deployment;

public record PriorityDescriptor(
    int Priority,
    int Multiplier)
{
    public static readonly PriorityDescriptor High = new(1, 4);
    public static readonly PriorityDescriptor Medium = new(2, 2);
    public static readonly PriorityDescriptor Low = new(3, 1);

    /// <summary>
    /// Static fields initialize in textual order. High, Medium and Low must stay above this
    /// dictionary, or reading their Priority during initialization throws.
    /// </summary>
    private static readonly Dictionary<int, PriorityDescriptor> Priorities = new ()
        {
            { High.Priority, High },
            { Medium.Priority, Medium },
            { Low.Priority, Low },
        };

    /// <summary>
    /// Builds a new array on each access.
    /// </summary>
    public static PriorityDescriptor[] All => Priorities.Values.ToArray();

    public static PriorityDescriptor GetPriority(int priority)
    {
        if (!Priorities.TryGetValue(priority, out var priorityDescriptor))
        {
            // For example, 0 or 4 raises a plain Exception.
            throw new Exception($"Unable to perform the operation. Unknown priority: {priority}.");
        }

        return priorityDescriptor;
    }

    /// <summary>
    /// Replaces the record's generated text, e.g. "Priority: 1, Multiplier: 4".
    /// </summary>
    public override string ToString() => $"{nameof(Priority)}: {Priority}, {nameof(Multiplier)}: {Multiplier}";
}

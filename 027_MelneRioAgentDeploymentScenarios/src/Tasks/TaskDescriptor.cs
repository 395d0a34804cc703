/*
 * Describes one task type by its GUID and readable description, plus the three log events used
 * when it starts, completes or fails. The constructor fills all three events with generic keys
 * prefixed by the type GUID and messages built from the description. The properties are init-only,
 * so an object initializer can replace any event with a specific one after construction.
 */
using System;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

/// <summary>
/// Groups the event key, the log event value, the message key and the message text. As a record it
/// compares by value.
/// </summary>
record TaskEventDescriptor(string EventKey, TaskLogEvents Event, string EventMessageKey, string Message);

class TaskDescriptor
{
    public Guid Type { get; }

    public string Description { get; }

    public TaskEventDescriptor Start { get; init; }

    public TaskEventDescriptor Completion { get; init; }

    public TaskEventDescriptor Failure { get; init; }

    /// <summary>
    /// Defaults to true. Only an initializer can switch it off.
    /// </summary>
    public bool LogToSessionLog { get; init; } = true;

    public TaskDescriptor(Guid type, string description)
    {
        Type = type;
        Description = description;

        // An interpolated Guid uses the default lowercase hyphenated form. For example, type
        // E84F7101-8859-498E-AF46-AD1BABCC7A69 gives keys that start with
        // "e84f7101-8859-498e-af46-ad1babcc7a69.", so each type gets its own generic keys.
        Start = new TaskEventDescriptor($"{type}.{LogKeys.Events.GenericTaskStarted}",
                                        TaskLogEvents.GenericTaskStarted,
                                        $"{type}.{LogKeys.Messages.GenericTaskStarted}",
                                        $"Adding task {description} to the queue");

        Completion = new TaskEventDescriptor($"{type}.{LogKeys.Events.GenericTaskCompleted}",
                                        TaskLogEvents.GenericTaskCompleted,
                                        $"{type}.{LogKeys.Messages.GenericTaskCompleted}",
                                        $"The task {description} completed successfully");

        Failure = new TaskEventDescriptor($"{type}.{LogKeys.Events.GenericTaskFailed}",
                                         TaskLogEvents.GenericTaskFailed,
                                         $"{type}.{LogKeys.Messages.GenericTaskFailed}",
                                         $"Failed to complete the task {description}");
    }
}

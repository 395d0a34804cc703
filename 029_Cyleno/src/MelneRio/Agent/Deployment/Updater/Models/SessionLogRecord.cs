/*
 * Holds one updater session log entry: its message, severity, state, and creation and optional
 * finish times in UTC.
 */
using System;

namespace MelneRio.Agent.Deployment.Updater.Models;

public class SessionLogRecord
{
    public Guid Id { get; set; }
    public String Message { get; set; }
    public ESessionMessageSeverity Severity { get; set; }
    public ESessionMessageState State { get; set; }
    public DateTime CreatedAtUtc { get; set; }
    public DateTime? FinishedAtUtc { get; set; }

    public override String ToString()
    {
        // The message label is a literal rather than nameof. A null Message or FinishedAtUtc
        // prints as empty text after its label.
        return $"Cyleno Updater Log Record " +
               $"{nameof(Id)}: {Id}, " +
               $"{nameof(CreatedAtUtc)}: {CreatedAtUtc}, " +
               $"Message: {Message}, " +
               $"{nameof(Severity)}: {Severity}, " +
               $"{nameof(State)}: {State}, " +
               $"{nameof(FinishedAtUtc)}: {FinishedAtUtc}";
    }
}

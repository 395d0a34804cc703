/*
 * Holds the state of an updater session: its id, type, status and result, plus creation and
 * optional finish times in UTC.
 */
using System;

namespace MelneRio.Agent.Deployment.Updater.Models;

public class SessionInfo
{
    public Guid Id { get; set; }
    public ESessionType Type { get; set; }
    public ESessionStatus Status { get; set; }
    public ESessionResult Result { get; set; }
    public DateTime CreatedAtUtc { get; set; }
    public DateTime? FinishedAtUtc { get; set; }


    /// <summary>
    /// The text lists the fields in a different order from the properties. A null FinishedAtUtc
    /// prints as empty text.
    /// </summary>
    public override String ToString()
    {
        return $"Cyleno Updater Session {nameof(Id)}: {Id}, {nameof(Type)}: {Type}, {nameof(CreatedAtUtc)}: {CreatedAtUtc}, {nameof(Status)}: {Status}, {nameof(Result)}: {Result}, {nameof(FinishedAtUtc)}: {FinishedAtUtc}";
    }
}

/*
 * A token records its owner id and UTC issue time, with two separate flags: Revoke sets IsRevoked
 * and raises OnRevoked, while Dispose only sets IsDismissed.
 */
using System;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection;

public sealed class ChannelToken : MelneRio.Collector.Foundation.Apus.Connection.ChannelToken, IDisposable
{
    public ChannelToken(ulong dispenserId)
    {
        OwnerId = dispenserId;
        IssueDate = DateTime.UtcNow;
    }

    public override ulong     OwnerId  { get; }
    public override DateTime  IssueDate { get; }
    public bool IsRevoked { get; private set; }

    public bool IsDismissed { get; private set; }

    public bool IsAssigned { get; set; }

    public event EventHandler? OnRevoked;

    public override void Revoke()
    {
        IsRevoked = true;
        // Handlers receive a null EventArgs.
        OnRevoked?.Invoke(this, null!);
    }

    /// <summary>
    /// Disposing neither revokes the token nor raises OnRevoked.
    /// </summary>
    public void Dispose() => IsDismissed = true;
}

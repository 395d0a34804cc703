using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Solutions;

/// <summary>
/// The solution the client chose for an issue, sent back to the server that raised it.
/// </summary>
public abstract class Solution : Message
{
    /// <summary>
    /// Each subclass supplies only its case of the Solution oneof. Convert wraps that case in the
    /// envelope.
    /// </summary>
    protected abstract Transport.Solution Wire();

    public override Interaction.Message Convert() => new Transport.Message { Solution = Wire() };
}

public class Abort : Solution
{
    protected override Transport.Solution Wire() => new() { Abort = new Transport.Abort() };
}

public class Accept : Solution
{
    protected override Transport.Solution Wire() => new() { Accept = new Transport.Accept() };
}

public class Ignore : Solution
{
    protected override Transport.Solution Wire() => new() { Ignore = new Transport.Ignore() };
}

public class Retry : Solution
{
    /// <summary>
    /// A uint, so a retry count is never negative. Zero passes through as it is.
    /// </summary>
    public uint Count { get; init; }

    public TimeSpan Span { get; init; }

    /// <summary>
    /// Span goes out as a protobuf Duration. A received Retry without a Span comes back as
    /// TimeSpan.Zero.
    /// </summary>
    protected override Transport.Solution Wire() =>
        new() { Retry = new Transport.Retry { Count = Count, Span = Google.Protobuf.WellKnownTypes.Duration.FromTimeSpan(Span) } };
}

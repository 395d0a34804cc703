using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Break;

/// <summary>
/// Issues that interrupt the exchange.
/// </summary>
public abstract class Break(string message) : Issue(message)
{
}

internal class Abortion(string message = null) : Break(message)
{
    /// <summary>
    /// Sets only the Abortion case of the Break oneof. The transport side maps that case back to an
    /// Abortion that carries the issue text.
    /// </summary>
    public override Interaction.Message Convert() => Question(new Transport.Issue.Issue
    {
        Break = new Transport.Issue.Break.Break { Abortion = new Transport.Issue.Break.Abortion() }
    });
}

using Transport = Cyleno.DM.Requester.Interaction.Messages.Transport;

namespace Cyleno.DM.Requester.Interaction.Messages.Logic.Issue.Consistency;

/// <summary>
/// Issues about a lost request or response, e.g. after the channel reconnected.
/// </summary>
public abstract class Consistency(string message) : Issue(message)
{
    /// <summary>
    /// Wraps a consistency case in the Issue oneof, so each subclass builds just its own case and
    /// the Issue layer is set in one place.
    /// </summary>
    protected Interaction.Message Question(Transport.Issue.Consistency.Consistency consistency) =>
        Question(new Transport.Issue.Issue { Consistency = consistency });
}

public class RequestLoss(string message = null) : Consistency(message)
{
    /// <summary>
    /// The receiver switches on the case set here, not on the class name, to rebuild RequestLoss.
    /// </summary>
    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Consistency.Consistency { RequestLoss = new Transport.Issue.Consistency.RequestLoss() });
}

public class ResponseLoss(string message = null) : Consistency(message)
{
    public override Interaction.Message Convert() =>
        Question(new Transport.Issue.Consistency.Consistency { ResponseLoss = new Transport.Issue.Consistency.ResponseLoss() });
}

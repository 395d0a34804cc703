/*
 * Turns a transport unavailable-target issue into its logic-layer counterpart, keeping the issue's
 * message text and the reply linkage.
 */
using Cyleno.DM.Requester.Interaction.Messages.Logic;
using Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Target.Components;

namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Target;

public sealed partial class Unavailable
{
    /// <summary>
    /// Builds the logic message from Block.Issue.Message, then attaches Reply.On, Part and Total;
    /// the cast makes Reply bind against the base interaction Message type.
    /// </summary>
    internal override Cyleno.DM.Requester.Interaction.Message Convert(Cyleno.DM.Requester.Interaction.Messages.Transport.Message message)
        => ((Cyleno.DM.Requester.Interaction.Message)new Logic.Issue.Target.Unavailable(message.Block.Issue.Message)).Reply(message.Reply.On, message.Reply.Part, message.Reply.Total);
}

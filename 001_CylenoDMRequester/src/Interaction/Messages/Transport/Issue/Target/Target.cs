/*
 * Converts a transport-level issue target into an interaction message by handing the transport
 * message to the converter of whichever variant the oneof case currently holds.
 */
using Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Target.Components;

namespace Cyleno.DM.Requester.Interaction.Messages.Transport.Issue.Target;

public sealed partial class Target
{
    /// <summary>
    /// Any case value not listed falls to the last arm and throws SwitchExpressionException
    /// carrying that value, so a new variant needs its own arm here.
    /// </summary>
    internal override Cyleno.DM.Requester.Interaction.Message Convert(Cyleno.DM.Requester.Interaction.Messages.Transport.Message message) => TypeCase switch
    {
        TypeOneofCase.Unsupported => Unsupported.Convert(message),

        TypeOneofCase.Access => Access.Convert(message),

        TypeOneofCase.Failure => Failure.Convert(message),

        _ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(TypeCase)
    };
}

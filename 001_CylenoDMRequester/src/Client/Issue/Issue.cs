/*
 * Answers the request an issue came from: Resolve maps the chosen Solution to its interaction
 * message and sends it as the final reply.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Client.Issue;

internal class Issue(IRequest request, string message) : Cyleno.DM.Requester.Issue
{
    #region Override methods

    public override string Message => message;

    /// <summary>
    /// Retry copies Count and Span; any other Solution type makes the switch expression throw
    /// SwitchExpressionException.
    /// </summary>
    public override Task Resolve(Solution solution)
        => request.FinalReply(solution switch
        {
            Solutions.Abort => new Interaction.Messages.Logic.Solutions.Abort(),
            Solutions.Accept => new Interaction.Messages.Logic.Solutions.Accept(),

            Solutions.Ignore => new Interaction.Messages.Logic.Solutions.Ignore(),

            Solutions.Retry t => new Interaction.Messages.Logic.Solutions.Retry
            {
                Count = t.Count,
                Span = t.Span
            }
        });

    #endregion
}

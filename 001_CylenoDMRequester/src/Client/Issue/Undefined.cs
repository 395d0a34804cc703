/*
 * An issue with no data beyond its text; it forwards Message and Resolve to an inner Issue, which
 * sends the chosen solution as the final reply.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Client.Issue;

internal class Undefined : Cyleno.DM.Requester.Issue
{
    private readonly Issue _issue;

    public Undefined(IRequest request, string message)
        => _issue = new Issue(request, message);

    #region Override methods

    public override string Message => _issue.Message;
    public override Task Resolve(Solution solution) => _issue.Resolve(solution);

    #endregion
}

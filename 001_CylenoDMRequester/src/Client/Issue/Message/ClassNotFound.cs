/*
 * Exposes a class-not-found issue by passing its message text and Resolve to a Message object
 * built from the same request and text; it adds no state of its own.
 */
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues.Message;
using static Cyleno.DM.Requester.Issues.Message.NotFound;

namespace Cyleno.DM.Requester.Client.Issue.Message;

internal class ClassNotFound : Class
{
    #region Constructors

    private readonly Message _issue;

    public ClassNotFound(IRequest request, string message)
        => _issue = new Message(request, message);

    #endregion

    #region Override methods

    public override string Message => _issue.Message;
    public override Task Resolve(Solution solution) => _issue.Resolve(solution);

    #endregion
}

/*
 * Presents an invalid-transport issue by forwarding Message, Resolve, Ignore and Accept to an
 * inner Access, so each answer becomes the final reply to the originating request.
 */
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues.Target;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class InvalidTransport : Issues.Target.InvalidTransport
{
    private readonly Access _access;

    public InvalidTransport(IRequest request, string message)
        => _access = new Access(request, message);

    #region Override methods

    public override string Message => _access.Message;
    public override Task Resolve(Solution solution) => _access.Resolve(solution);
    public override Task Ignore() => _access.Ignore();
    public override Task Accept() => _access.Accept();

    #endregion
}

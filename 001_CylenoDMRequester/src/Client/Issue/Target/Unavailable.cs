/*
 * Presents an unavailable-target issue; Message, Resolve, Ignore and Accept all pass to an inner
 * Access, so any answer goes back as the final reply to the request.
 */
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues.Target;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class Unavailable : Issues.Target.Unavailable
{
    private readonly Access _access;

    public Unavailable(IRequest request, string message)
        => _access = new Access(request, message);

    #region Override methods

    public override string Message => _access.Message;
    public override Task Resolve(Solution solution) => _access.Resolve(solution);
    public override Task Ignore() => _access.Ignore();
    public override Task Accept() => _access.Accept();

    #endregion
}

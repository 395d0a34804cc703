/*
 * Presents a denied-target issue by forwarding every member to an Access built from the same
 * request and text; Ignore and Accept resolve with those solutions as the final reply.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class Denied : Issues.Target.Denied
{
    private readonly Access _access;

    public Denied(IRequest request, string message)
        => _access = new Access(request, message);

    #region Override methods

    public override string Message => _access.Message;
    public override Task Resolve(Solution solution) => _access.Resolve(solution);
    public override Task Ignore() => _access.Ignore();
    public override Task Accept() => _access.Accept();

    #endregion
}

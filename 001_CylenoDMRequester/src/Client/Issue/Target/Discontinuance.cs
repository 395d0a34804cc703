/*
 * Presents a discontinuance as a target failure, forwarding every member to an inner Failure. The
 * unqualified Failure here binds to this namespace's class, not the imported Issues.Target one.
 */
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues.Target;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class Discontinuance : Issues.Target.Failure
{
    private readonly Failure _failure;

    public Discontinuance(IRequest request, string message)
        => _failure = new Failure(request, message);

    #region Override methods

    public override string Message => _failure.Message;
    public override Task Resolve(Solution solution) => _failure.Resolve(solution);
    public override Task Ignore() => _failure.Ignore();
    public override Task Accept() => _failure.Accept();

    #endregion
}

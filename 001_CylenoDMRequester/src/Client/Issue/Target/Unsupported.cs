/*
 * Presents an unsupported-target issue. Unlike the access wrappers it delegates to a plain Target,
 * which still resolves by sending the final reply to the originating request.
 */
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues.Target;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class Unsupported : Issues.Target.Unsupported
{
    private readonly Target _target;

    public Unsupported(IRequest request, string message)
        => _target = new Target(request, message);

    #region Override methods

    public override string Message => _target.Message;
    public override Task Resolve(Solution solution) => _target.Resolve(solution);
    public override Task Ignore() => _target.Ignore();
    public override Task Accept() => _target.Accept();

    #endregion
}

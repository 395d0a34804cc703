/*
 * Adds Ignore and Accept shortcuts that resolve with the matching solution, which Issue sends as
 * the final reply.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class Target(IRequest request, string message) : Issue(request, message)
{
    #region Methods

    public Task Ignore() => Resolve(Solutions.Ignore.Create());
    public Task Accept() => Resolve(Solutions.Accept.Create());

    #endregion
}

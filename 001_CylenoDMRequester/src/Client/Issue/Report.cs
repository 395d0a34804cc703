/*
 * A report issue that records which target it concerns and passes Message and Resolve to an inner
 * Issue, so resolving sends the final reply to the request.
 */
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Client.Issue;

internal class Report : Cyleno.DM.Requester.Issues.Report
{
    private readonly Issue _issue;

    public Report(uint target, IRequest request, string message)
    {
        UsedTarget = target;
        _issue = new Issue(request, message);
    }

    #region Override methods

    public override string Message => _issue.Message;
    public override Task Resolve(Solution solution) => _issue.Resolve(solution);
    public override uint UsedTarget { get; }
    #endregion
}

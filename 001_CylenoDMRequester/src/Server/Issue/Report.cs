/*
 * Reports an issue against a numeric target. The message, the solution task and Resolve all go to
 * one wrapped Issue, so resolving completes the task that Solution() returned.
 */
namespace Cyleno.DM.Requester.Server.Issue
{
  internal class Report : global::Cyleno.DM.Requester.Issues.Report
  {
    private readonly Issue _Issue;

    public Report(uint target, string message)
    {
      _Issue = new Issue(message);
      UsedTarget = target;
    }

    internal override Task<Solution> Solution()
    {
      return _Issue.Solution();
    }

    public override string Message => _Issue.Message;

    public override Task Resolve(Solution solution)
    {
      return _Issue.Resolve(solution);
    }

    public override uint UsedTarget { get; }
  }
}

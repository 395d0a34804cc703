/*
 * Turns an exception into an issue that keeps only its Message; the wrapped Issue supplies the
 * solution task and Resolve.
 */
namespace Cyleno.DM.Requester.Server.Issue
{
  internal class Undefined : global::Cyleno.DM.Requester.Issues.Undefined
  {
    private readonly Issue _Issue;

    public Undefined(Exception exception)
    {
      _Issue = new Issue(exception.Message);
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
  }
}

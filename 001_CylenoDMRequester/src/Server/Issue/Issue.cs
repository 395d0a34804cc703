/*
 * Pairs a message with a one-shot solution. Solution() hands out a task that completes when
 * Resolve is called, and Resolve uses SetResult, so a second call throws.
 */
namespace Cyleno.DM.Requester.Server.Issue
{
  internal class Issue
  {
    private readonly string _Message;
    private readonly TaskCompletionSource<Solution> _Solution = new TaskCompletionSource<Solution>();

    public Issue()
    {
      _Message = string.Empty;
    }

    public Issue(string message)
    {
      _Message = message;
    }

    internal Task<Solution> Solution()
    {
      return _Solution.Task;
    }

    public string Message => _Message;

    public Task Resolve(Solution solution)
    {
      _Solution.SetResult(solution);
      return Task.CompletedTask;
    }
  }
}

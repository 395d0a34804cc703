/*
 * Wraps a private Consistency object and forwards the message, the solution lookup and resolution
 * to it, giving the response-loss issue the same plumbing as the request-loss wrapper.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Consistency;

namespace Cyleno.DM.Requester.Server.Issue.Consistency;

internal class ResponseLost: ResponseLoss
{
	private readonly Consistency _Consistency;
	public ResponseLost()
	{
		_Consistency = new();
	}

	public ResponseLost(string message)
	{
		_Consistency = new(message);
	}

	internal override Task<Solution> Solution()
	{
		return _Consistency.Solution();
	}

	public override string Message => _Consistency.Message;
	public override Task Resolve(Solution solution)
	{
		return _Consistency.Resolve(solution);
	}
}

/*
 * Request-loss issue whose message, solution lookup and resolution all come from one private
 * Consistency created in the constructor; unlike the break kinds, it offers no accept or ignore
 * shortcut.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Consistency;

namespace Cyleno.DM.Requester.Server.Issue.Consistency;

internal class RequestLoss: Issues.Consistency.RequestLoss
{
	private readonly Consistency _Consistency;
	public RequestLoss()
	{
		_Consistency = new();
	}

	public RequestLoss(string message)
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

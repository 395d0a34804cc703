/*
 * Server-side cancellation issue that owns a private Break and passes every member through to it,
 * so the message text, the solution lookup and resolution behave as for the other break kinds.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Break;

namespace Cyleno.DM.Requester.Server.Issue.Break;

internal class Cancellation: Issues.Break.Cancellation
{
	private readonly Break _Break;
	public Cancellation()
	{
		_Break = new();
	}

	public Cancellation(string message)
	{
		_Break = new(message);
	}

	internal override Task<Solution> Solution()
	{
		return _Break.Solution();
	}

	public override string Message => _Break.Message;
	public override Task Resolve(Solution solution)
	{
		return _Break.Resolve(solution);
	}

	public override Task Ignore()
	{
		return _Break.Ignore();
	}

	public override Task Accept()
	{
		return _Break.Accept();
	}
}

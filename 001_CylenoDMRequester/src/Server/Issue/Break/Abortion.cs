/*
 * Adapts the public abortion issue to the server side by wrapping one Break and forwarding to it
 * the message, the solution lookup, resolution, and the accept and ignore shortcuts.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Break;

namespace Cyleno.DM.Requester.Server.Issue.Break;

internal class Abortion: Issues.Break.Abortion
{
	private readonly Break _Break;
	public Abortion()
	{
		_Break = new();
	}

	public Abortion(string message)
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

/*
 * Termination issue whose message, pending solution, resolution, and accept and ignore shortcuts
 * all come from one private Break built in the constructor, with or without text.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Break;

namespace Cyleno.DM.Requester.Server.Issue.Break;

internal class Termination: Issues.Break.Termination
{
	private readonly Break _Break;
	public Termination()
	{
		_Break = new();
	}

	public Termination(string message)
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

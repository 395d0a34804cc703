/*
 * Untrusted-response issue that holds a single private Break and forwards every member to it, so
 * its solution handling and its Accept and Ignore shortcuts match the other break wrappers.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Break;

namespace Cyleno.DM.Requester.Server.Issue.Break;

internal class UntrustedResponse: Issues.Break.UntrustedResponse
{
	private readonly Break _Break;
	public UntrustedResponse()
	{
		_Break = new();
	}

	public UntrustedResponse(string message)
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

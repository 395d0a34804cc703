/*
 * Message-level unsupported issue: a private Message built at construction supplies the text, and
 * the solution lookup and resolution are passed straight through to it.
 */
using System.Threading.Tasks;

namespace Cyleno.DM.Requester.Server.Issue.Message;

internal class Unsupported: Issues.Message.Unsupported
{
	private readonly Message _Message;
	public Unsupported()
	{
		_Message = new();
	}

	public Unsupported(string message)
	{
		_Message = new(message);
	}

	internal override Task<Solution> Solution()
	{
		return _Message.Solution();
	}

	public override string Message => _Message.Message;
	public override Task Resolve(Solution solution)
	{
		return _Message.Resolve(solution);
	}
}

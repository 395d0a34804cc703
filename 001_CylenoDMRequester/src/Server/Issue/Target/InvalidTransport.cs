/*
 * Invalid-transport issue that can only be built with a message, unlike most wrappers here. The
 * text goes to a private Access target, which then answers the message, solution, resolution,
 * accept and ignore calls.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Target;

namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class InvalidTransport: Issues.Target.InvalidTransport
{
	private readonly Access _Access;
	public InvalidTransport(string message)
	{
		_Access = new(message);
	}

	internal override Task<global::Cyleno.DM.Requester.Solution> Solution()
	{
		return _Access.Solution();
	}

	public override Task Resolve(global::Cyleno.DM.Requester.Solution solution)
	{
		return _Access.Resolve(solution);
	}

	public override Task Ignore()
	{
		return _Access.Ignore();
	}

	public override Task Accept()
	{
		return _Access.Accept();
	}

	public override string Message => _Access.Message;
}

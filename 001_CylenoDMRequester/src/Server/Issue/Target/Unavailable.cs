/*
 * Unavailable issue that keeps one private Access target, created with or without message text. It
 * forwards the message, the solution lookup, resolution and both shortcuts to that target.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Target;
using Solutions = Cyleno.DM.Requester.Solutions;

namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class Unavailable: Issues.Target.Unavailable
{
	/// <summary>
	/// Access inherits Accept and Ignore from Target, which is why both shortcuts can be forwarded
	/// directly.
	/// </summary>
	private readonly Access _Access;
	public Unavailable()
	{
		_Access = new();
	}

	public Unavailable(string message)
	{
		_Access = new(message);
	}

	#region Solutions
	internal override Task<global::Cyleno.DM.Requester.Solution> Solution()
	{
		return _Access.Solution();
	}

	public override string Message => _Access.Message;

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
	#endregion Solutions
}

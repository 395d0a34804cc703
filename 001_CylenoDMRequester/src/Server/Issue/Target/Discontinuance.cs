/*
 * Discontinuance issue backed by a private Failure target. Every member, including the Accept and
 * Ignore shortcuts that Failure inherits from Target, is forwarded to it.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Target;
using Solutions = Cyleno.DM.Requester.Solutions;

namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class Discontinuance: Issues.Target.Discontinuance
{
	/// <summary>
	/// Created once in the constructor and never replaced, so all calls act on the same underlying
	/// issue.
	/// </summary>
	private readonly Failure _Failure;
	public Discontinuance()
	{
		_Failure = new();
	}

	public Discontinuance(string message)
	{
		_Failure = new(message);
	}

	#region Solutions
	public override Task Accept()
	{
		return _Failure.Accept();
	}

	public override Task Ignore()
	{
		return _Failure.Ignore();
	}

	public override string Message => _Failure.Message;
	public override Task Resolve(Solution solution)
	{
		return _Failure.Resolve(solution);
	}

	internal override Task<Solution> Solution()
	{
		return _Failure.Solution();
	}
	#endregion Solutions
}

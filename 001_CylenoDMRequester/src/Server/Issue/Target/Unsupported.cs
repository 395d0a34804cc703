/*
 * Target-level unsupported issue that delegates the message, solution, resolution, accept and
 * ignore to one private target object set in the constructor.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Target;
using Solutions = Cyleno.DM.Requester.Solutions;

namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class Unsupported: Issues.Target.Unsupported
{
	/// <summary>
	/// Declared as Target but always holds an Access; only members defined on Target are called, so
	/// the wider type is enough.
	/// </summary>
	private readonly Target _Target;
	public Unsupported()
	{
		_Target = new Access();
	}

	public Unsupported(string message)
	{
		_Target = new Access(message);
	}

	internal override Task<Solution> Solution()
	{
		return _Target.Solution();
	}

	public override string Message => _Target.Message;
	public override Task Resolve(Solution solution)
	{
		return _Target.Resolve(solution);
	}

	public override Task Ignore()
	{
		return _Target.Ignore();
	}

	public override Task Accept()
	{
		return _Target.Accept();
	}
}

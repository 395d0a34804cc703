/*
 * Issue base for the target kinds, adding Accept and Ignore, which each resolve with a newly
 * created solution of that kind.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Solutions;

namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class Target: Issue
{
	public Target()
	{
	}

	public Target(string message)
		: base(message)
	{
	}

	public Task Accept()
	{
		return Resolve(Solutions.Accept.Create());
	}

	public Task Ignore()
	{
		return Resolve(Solutions.Ignore.Create());
	}
}

/*
 * Target issue for failure cases, used by the discontinuance and management wrappers.
 */
namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class Failure: Target
{
	public Failure()
	{
	}

	public Failure(string message)
		: base(message)
	{
	}
}

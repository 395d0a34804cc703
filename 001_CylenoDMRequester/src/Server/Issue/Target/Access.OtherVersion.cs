/*
 * Target issue used for access problems; it inherits Accept and Ignore from Target unchanged.
 */
using Cyleno.DM.Requester.Solutions;

namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class Access: Target
{
	public Access()
	{
	}

	public Access(string message)
		: base(message)
	{
	}
}

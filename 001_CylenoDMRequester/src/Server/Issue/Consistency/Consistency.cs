/*
 * Issue base behind the consistency wrappers; it adds nothing beyond passing the optional message
 * to Issue.
 */
namespace Cyleno.DM.Requester.Server.Issue.Consistency;

internal class Consistency: Issue
{
	public Consistency()
	{
	}

	public Consistency(string message)
		: base(message)
	{
	}
}

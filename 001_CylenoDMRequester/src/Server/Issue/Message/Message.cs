/*
 * Issue base behind the message-related wrappers; it only passes the optional message to Issue.
 */
namespace Cyleno.DM.Requester.Server.Issue.Message;

internal class Message: Issue
{
	public Message()
	{
	}

	public Message(string message)
		: base(message)
	{
	}
}

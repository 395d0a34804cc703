/*
 * An access issue whose optional message is passed to its base.
 */
namespace Cyleno.DM.Requester.Server.Issue.Target
{
  internal class Access : Target
  {
    public Access() {}
    public Access(string message) : base(message) {}

  }
}

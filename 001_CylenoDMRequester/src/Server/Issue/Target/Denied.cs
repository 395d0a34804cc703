/*
 * A denied-access issue that sends every member, including Ignore and Accept, to one Access
 * instance. That instance is built with or without a message, so each call acts on it.
 */
namespace Cyleno.DM.Requester.Server.Issue.Target
{
  internal class Denied : global::Cyleno.DM.Requester.Issues.Target.Denied
  {
    private readonly Access _Access;

    public Denied()
    {
      _Access = new Access();
    }

    public Denied(string message)
    {
      _Access = new Access(message);
    }

    internal override Task<Solution> Solution()
    {
      return _Access.Solution();
    }

    public override string Message => _Access.Message;

    public override Task Resolve(Solution solution)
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
  }
}

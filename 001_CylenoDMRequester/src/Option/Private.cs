/*
 * Concrete Strobe and Timeout options name their root with a label constant and append the
 * caller's argument as a value child under a label key. The factory here builds them.
 */
namespace Cyleno.DM.Requester.Option;

using INode = Interaction.INode;
public partial class Option
{
    static class Private
    {
	public class Strobe : Public.Strobe
	{
	    public Strobe(string name) : base(Public.Label.Option.Strobe.name) => _Root.AppendValue(Public.Label.Option.Strobe.Name, name);
	}
	public class Timeout : Public.Timeout
	{
	    public Timeout(System.TimeSpan span) : base(Public.Label.Option.Timeout.name) => _Root.AppendValue(Public.Label.Option.Timeout.Span, span);
	}
	public class Factory : Public.Factory
	{
	    public override Option Strobe(string name) => new Strobe(name);
	    public override Option Timeout(System.TimeSpan span) => new Timeout(span);
	}
    }
}

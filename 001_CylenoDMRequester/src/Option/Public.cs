/*
 * The public face of options: abstract Strobe and Timeout bases, the Factory contract, a debugger
 * view, and the label strings under which option roots and their values are stored.
 */
namespace Cyleno.DM.Requester.Option;

using INode = Interaction.INode;


public partial class Option
{
    public static class Public
    {
	public class OptionDebugView
	{
	    private readonly Option _Option;    
	    public OptionDebugView(Option option) => _Option = option;
	    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
	    public INode[] Nodes => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.AsEnumerable<INode>(_Option));
	}
	abstract public class Strobe : Option
	{		
	    protected Strobe(string name) : base(name) {}
	    /// <summary>
	    /// Lets derived types, or code in this assembly, wrap an existing root node.
	    /// </summary>
	    protected internal Strobe(INode root) : base(root) {}
	}

	abstract public class Timeout : Option 
	{
	    protected Timeout(string name) : base(name) {}
	}
	
	abstract public class Factory
	{
	    abstract public Option Strobe(string name);
	    abstract public Option Timeout(System.TimeSpan span);
	    /// <summary>
	    /// The protected constructor means only subclasses, such as the private factory, can be
	    /// instantiated.
	    /// </summary>
	    protected Factory() {}
	}
	
	public static class Label
	{
	    public static class Option
	    {
		/// <summary>
		/// nameof yields the identifier text, so the lowercase name constants serve as root names
		/// and Name and Span serve as value keys.
		/// </summary>
		public const string name = nameof(Option);
		public static class Strobe
		{
		    public const string name = nameof(Strobe);
		    public const string Name = nameof(Name);
		}
		public static class Timeout
		{
		    public const string name = nameof(Timeout);
		    public const string Span = nameof(Span);
		}	
	    }
	}
    }
}

/*
 * Wraps two external SimpleFilter message types behind one abstract filter, chosen by integration
 * type, with a shared field name, value and operation. Each private subclass holds its message and
 * forwards FieldName and Value straight to it. Operation goes through a nested Op adapter that
 * translates between the message's own enum and this file's singleton Operation objects. Implicit
 * conversions wrap an external message without copying it and unwrap to that same object, throwing
 * when the wrapper holds the other kind.
 */
using System;

namespace Cyleno.DM.Requester.Server.Appliance.gRPC.Integration;


internal abstract class SimpleFilter
{
    /// <summary>
    /// Holds the subclass's Op adapter; subclasses cast it back to their own Op type to reach Get
    /// and Set.
    /// </summary>
    protected readonly Types.Operation _OperationAdapter;
    protected SimpleFilter(Types.Operation operation) => _OperationAdapter = operation;
    abstract protected Types.Operation GetOperation();
    abstract protected void SetOperation(Types.Operation value);
    public abstract string FieldName { get; set; }
    public abstract string Value { get; set; }

    /// <summary>
    /// Builds an empty filter of the matching kind; for example, CylenoEM gives a wrapper around a
    /// new EmPelriNor.SimpleFilter. Any other type throws InvalidOperationException.
    /// </summary>
    public static SimpleFilter Create(IntegrationType type) => type switch
    {
	IntegrationType.CylenoBS => new SF_VBS(),
	IntegrationType.CylenoEM => new SF_VEM(),
	_                    => throw new InvalidOperationException()
    };
    public Types.Operation Operation 
    { 
	get => GetOperation(); 
	set => SetOperation(value);
    }
    /// <summary>
    /// Unwraps only an SF_VBS and returns its message itself, so later edits through either side
    /// are shared. A filter of the other kind, or null, misses the property pattern and throws
    /// InvalidCastException.
    /// </summary>
    public static implicit operator pelrinor.SimpleFilter(SimpleFilter filter) => (filter as SF_VBS) switch
    {
	{ } vbs   => vbs.Source,
	_ => throw new InvalidCastException()
    };
    /// <summary>
    /// Each conversion creates a new wrapper around the same message object rather than around a
    /// copy.
    /// </summary>
    public static implicit operator SimpleFilter(pelrinor.SimpleFilter source) => new SF_VBS(source);

    public static implicit operator EmPelriNor.SimpleFilter(SimpleFilter filter) => (filter as SF_VEM) switch
    {
	{ } vem   => vem.Source,
	_ => throw new InvalidCastException()
    };
    public static implicit operator SimpleFilter(EmPelriNor.SimpleFilter source) => new SF_VEM(source);

    
    /// <summary>
    /// Created by Create for CylenoBS. FieldName and Value read and write the wrapped message
    /// directly.
    /// </summary>
    private sealed class SF_VBS : SimpleFilter
    {
	private readonly pelrinor.SimpleFilter _Source;
	/// <summary>
	/// The cast succeeds because the constructors always pass an Op of this nested type.
	/// </summary>
	private Op _Operation => _OperationAdapter as Op;
	public SF_VBS(pelrinor.SimpleFilter source) 
	    : base(new Op(source)) => _Source = source;
	/// <summary>
	/// Starts from a new empty message, as Create uses it.
	/// </summary>
	public SF_VBS() : this(new pelrinor.SimpleFilter()){}
	protected override Types.Operation GetOperation() => _Operation.Get();
	protected override void SetOperation(Types.Operation value) => _Operation.Set(value);

	public pelrinor.SimpleFilter Source => _Source;
	public override string FieldName { get => _Source.FieldName; set => _Source.FieldName = value; }
	public override string Value { get => _Source.Value; set => _Source.Value = value; }

	private sealed class Op : Types.Operation
	{
	    private readonly pelrinor.SimpleFilter _Source = new pelrinor.SimpleFilter();

	    public Op(pelrinor.SimpleFilter source) => _Source = source;
	    /// <summary>
	    /// Maps the message's enum to the matching singleton; for example, Eq becomes
	    /// Types.Operation.Eq. A value outside the nine named members throws NotSupportedException.
	    /// </summary>
	    public Types.Operation Get() => _Source.Operation switch	    
	    {
		pelrinor.SimpleFilter.Types.Operation.Unspecified => Types.Operation.Unspecified,
		pelrinor.SimpleFilter.Types.Operation.Eq          => Types.Operation.Eq,
		pelrinor.SimpleFilter.Types.Operation.Neq         => Types.Operation.Neq,
		pelrinor.SimpleFilter.Types.Operation.Bg          => Types.Operation.Bg,
		pelrinor.SimpleFilter.Types.Operation.Bge         => Types.Operation.Bge,
		pelrinor.SimpleFilter.Types.Operation.L           => Types.Operation.L,
		pelrinor.SimpleFilter.Types.Operation.Le          => Types.Operation.Le,
		pelrinor.SimpleFilter.Types.Operation.IsNull      => Types.Operation.IsNull,
		pelrinor.SimpleFilter.Types.Operation.IsNotNull   => Types.Operation.IsNotNull,
		_							  => throw new NotSupportedException()
	    };	    
	    /// <summary>
	    /// Type patterns match the argument's runtime class, so Types.Operation.Eq selects the Eq
	    /// arm. Null, or any Operation subclass outside the nine Value types, reaches the discard
	    /// arm and throws NotSupportedException.
	    /// </summary>
	    public void Set(Types.Operation value) => _Source.Operation 
		= value switch
		{
		    Types.Operation.Value.Unspecified => pelrinor.SimpleFilter.Types.Operation.Unspecified,
		    Types.Operation.Value.Eq          => pelrinor.SimpleFilter.Types.Operation.Eq,
		    Types.Operation.Value.Neq         => pelrinor.SimpleFilter.Types.Operation.Neq,
		    Types.Operation.Value.Bg          => pelrinor.SimpleFilter.Types.Operation.Bg,
		    Types.Operation.Value.Bge         => pelrinor.SimpleFilter.Types.Operation.Bge,
		    Types.Operation.Value.L           => pelrinor.SimpleFilter.Types.Operation.L,
		    Types.Operation.Value.Le          => pelrinor.SimpleFilter.Types.Operation.Le,
		    Types.Operation.Value.IsNull      => pelrinor.SimpleFilter.Types.Operation.IsNull,
		    Types.Operation.Value.IsNotNull   => pelrinor.SimpleFilter.Types.Operation.IsNotNull,
                    _                                 => throw new NotSupportedException()		                                 	
		};
	}
    }
    /// <summary>
    /// Same structure as SF_VBS but over EmPelriNor.SimpleFilter, with its own Op adapter sharing
    /// the message passed to the constructor.
    /// </summary>
    private sealed class SF_VEM : SimpleFilter
    {
	private Op _Operation => _OperationAdapter as Op;
	private readonly EmPelriNor.SimpleFilter _Source = new EmPelriNor.SimpleFilter();
	public SF_VEM(EmPelriNor.SimpleFilter source) : base(new Op(source)) => _Source = source;
	public SF_VEM() : this(new EmPelriNor.SimpleFilter()) { }
	protected override Types.Operation GetOperation() => _Operation.Get();
	protected override void SetOperation(Types.Operation value) => _Operation.Set(value);
	public EmPelriNor.SimpleFilter Source => _Source;
	public override string FieldName { get => _Source.FieldName; set => _Source.FieldName = value; }
	public override string Value { get => _Source.Value; set => _Source.Value = value; }
	private sealed class Op : Types.Operation
	{
	    private readonly EmPelriNor.SimpleFilter _Source = new EmPelriNor.SimpleFilter();

	    public Op(EmPelriNor.SimpleFilter source) => _Source = source;
	    public Types.Operation Get() => _Source.Operation switch	    
	    {
		EmPelriNor.SimpleFilter.Types.Operation.Unspecified => Types.Operation.Unspecified,
		EmPelriNor.SimpleFilter.Types.Operation.Eq          => Types.Operation.Eq,
		EmPelriNor.SimpleFilter.Types.Operation.Neq         => Types.Operation.Neq,
		EmPelriNor.SimpleFilter.Types.Operation.Bg          => Types.Operation.Bg,
		EmPelriNor.SimpleFilter.Types.Operation.Bge         => Types.Operation.Bge,
		EmPelriNor.SimpleFilter.Types.Operation.L           => Types.Operation.L,
		EmPelriNor.SimpleFilter.Types.Operation.Le          => Types.Operation.Le,
		EmPelriNor.SimpleFilter.Types.Operation.IsNull      => Types.Operation.IsNull,
		EmPelriNor.SimpleFilter.Types.Operation.IsNotNull   => Types.Operation.IsNotNull,
		_							    => throw new NotSupportedException()
	    };	    
	    public void Set(Types.Operation value) => _Source.Operation 
		= value switch
		{
		    Types.Operation.Value.Unspecified => EmPelriNor.SimpleFilter.Types.Operation.Unspecified,
		    Types.Operation.Value.Eq          => EmPelriNor.SimpleFilter.Types.Operation.Eq,
		    Types.Operation.Value.Neq         => EmPelriNor.SimpleFilter.Types.Operation.Neq,
		    Types.Operation.Value.Bg          => EmPelriNor.SimpleFilter.Types.Operation.Bg,
		    Types.Operation.Value.Bge         => EmPelriNor.SimpleFilter.Types.Operation.Bge,
		    Types.Operation.Value.L           => EmPelriNor.SimpleFilter.Types.Operation.L,
		    Types.Operation.Value.Le          => EmPelriNor.SimpleFilter.Types.Operation.Le,
		    Types.Operation.Value.IsNull      => EmPelriNor.SimpleFilter.Types.Operation.IsNull,
		    Types.Operation.Value.IsNotNull   => EmPelriNor.SimpleFilter.Types.Operation.IsNotNull,
		    _ => throw new NotSupportedException()
		};
	}
    }
    public static class Types
    {
	/// <summary>
	/// Operation values are nine fixed singletons told apart by runtime type. Value is protected,
	/// so only Operation and its subclasses, such as each Op, can name the concrete classes in
	/// patterns.
	/// </summary>
	abstract public class Operation
	{
	    protected abstract class Value
	    {
		public class Unspecified : Operation { }
		public class Eq          : Operation { }
		public class Neq         : Operation { }
		public class Bg          : Operation { }
		public class Bge         : Operation { }
		public class L           : Operation { }
		public class Le          : Operation { }
		public class IsNull      : Operation { }
		public class IsNotNull   : Operation { }
	    }
	    /// <summary>
	    /// Each property is initialized once, so reading Eq twice yields the same object.
	    /// </summary>
	    public static Operation Unspecified { get; } = new Value.Unspecified();
	    public static Operation Eq         { get; } = new Value.Eq();
	    public static Operation Neq        { get; } = new Value.Neq();
	    public static Operation Bg         { get; } = new Value.Bg();
	    public static Operation Bge        { get; } = new Value.Bge();
	    public static Operation L          { get; } = new Value.L();
	    public static Operation Le         { get; } = new Value.Le();
	    public static Operation IsNull     { get; } = new Value.IsNull();
	    public static Operation IsNotNull  { get; } = new Value.IsNotNull();
	    
	}
    }
}

/*
 * Models one function parameter whose typed value can be read and written as object, reset to its
 * default, and asked whether it is an array, input, output or return value. The static factory
 * methods choose among four nested kinds: incoming scalar, incoming array, return scalar and
 * return array. Each kind keeps its data in a ParameterValue holder, either ScalarValue or
 * ArrayValue, and forwards Value, Default and Reset to it. The array kinds also forward element
 * indexing and enumeration through the holder's IIndexer and IEnumerable interfaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MelneRio.Collector.Apus.Corps {
  public abstract class Parameter {
    protected uint Id_;
    protected string Name_;

    protected Parameter( uint id, string name ) {
      this.Id_ = id; this.Name_ = name;
    }

    public static Parameter CreateIncoming<T>( uint id, string name, bool @in, bool @out, T @default ) {
      return new IncomingParameter<T>( id, name, @in, @out, @default );
    }

    /// <summary>
    /// Works like CreateIncoming but for T[] values; the default array becomes both the current
    /// value and the default, as one shared reference.
    /// </summary>
    public static Parameter CreateIncomingArray<T>( uint id, string name, bool @in, bool @out, T[] @default ) {
      return new IncomingArrayParameter<T>( id, name, @in, @out, @default );
    }

    /// <summary>
    /// The array flag selects the kind: CreateReturn&lt;int&gt;(true) holds an int[] and
    /// CreateReturn&lt;int&gt;(false) holds an int. Both report IsIn false and IsOut and IsReturn
    /// true, with id 0 and name "Return" unless others are given.
    /// </summary>
    public static Parameter CreateReturn<T>( bool array, uint id = 0, string name = "Return" ) {
      return array ? (Parameter)new ReturnArrayParameter<T>( id, name ) : (Parameter)new ReturnParameter<T>( id, name );
    }

    /// <summary>
    /// Untyped access; the nested setters throw ArgumentException when the object is not a T (or a
    /// T[]), null included, because a type pattern never matches null.
    /// </summary>
    public abstract object Value { get; set; }
    public abstract bool IsArray { get; }
    public abstract bool IsIn { get; }
    public abstract bool IsOut { get; }
    public abstract bool IsReturn { get; }
    public abstract object Default { get; }
    public uint Id { get { return this.Id_; } }
    public string Name { get { return this.Name_; } }

    public abstract void Reset();

    /// <summary>
    /// Keeps the current value apart from the default, so each parameter kind resets by copying one
    /// into the other.
    /// </summary>
    protected abstract class ParameterValue<T> {
      public abstract T Value { get; set; }
      public abstract T Default { get; set; }
      public abstract bool IsArray { get; }

      public abstract void Reset();
    }

    protected class ScalarValue<T> : ParameterValue<T> {
      protected T Value_;
      protected T Default_;

      public override T Value { get { return this.Value_; } set { this.Value_ = value; } }
      public override T Default { get { return this.Default_; } set { this.Default_ = value; } }
      public override bool IsArray { get { return false; } }

      /// <summary>
      /// Copies the default back; for a reference type this restores the reference, not changes
      /// made inside the object.
      /// </summary>
      public override void Reset() { this.Value_ = this.Default_; }
    }

    /// <summary>
    /// The parameter constructors set Value and Default to the same array object, so element writes
    /// through the indexer also show in Default, and Reset restores only the array reference.
    /// </summary>
    protected class ArrayValue<T> : ParameterValue<T[]>, IIndexer<T>, IEnumerable<T> {
      protected T[] Value_ = null;
      protected T[] Default_ = null;

      public override T[] Value { get { return this.Value_; } set { this.Value_ = value; } }
      public override T[] Default { get { return this.Default_; } set { this.Default_ = value; } }
      public override bool IsArray { get { return true; } }

      public override void Reset() { this.Value_ = this.Default_; }

      /// <summary>
      /// Indexes the current array directly: an index at or past its length throws
      /// IndexOutOfRangeException, and a null array throws NullReferenceException.
      /// </summary>
      public T this[uint index] { get { return this.Value_[index]; } set { this.Value_[index] = value; } }

      public IEnumerator<T> GetEnumerator() {
        // Cast over a null array throws ArgumentNullException, so enumerating a parameter created
        // without a default fails until a value is assigned.
        return System.Linq.Enumerable.Cast<T>( this.Value_ ).GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator() {
        return this.Value_.GetEnumerator();
      }
    }

    protected class IncomingParameter<T> : Parameter,
      IParameter<T>
    {
      private ParameterValue<T> Value_;
      private bool In_;
      private bool Out_;

      public IncomingParameter( uint id, string name, bool @in, bool @out, T @default ) : base( id, name ) {
        this.Value_ = new ScalarValue<T>() { Value = @default, Default = @default };
        this.In_ = @in;
        this.Out_ = @out;
      }

      public override object Value {
        get {
          return this.Value_.Value;
        }
        set {
          // Example: for IncomingParameter<int>, assigning a boxed 5 succeeds, while a boxed long
          // 5 or null throws ArgumentException because no conversion is attempted.
          if ( value is T tv )
            this.Value_.Value = tv;
          else
            throw new ArgumentException( "TODO" );
        }
      }

      public override bool IsArray { get { return this.Value_.IsArray; } }
      public override bool IsIn { get { return this.In_; } }
      public override bool IsOut { get { return this.Out_; } }
      public override bool IsReturn { get { return false; } }

      public override object Default {
        get {
          return this.Value_.Default;
        }
      }

      public override void Reset() {
        this.Value_.Reset();
      }

      /// <summary>
      /// Typed access through IParameter&lt;T&gt; writes the holder directly, without the type
      /// check that the object setter needs.
      /// </summary>
      T IParameter<T>.Value {
        get { return this.Value_.Value; }
        set { this.Value_.Value = value; }
      }

      T IParameter<T>.Default {
        get { return this.Value_.Default; }
      }
    }

    protected class IncomingArrayParameter<T> : Parameter,
      IParameter<T[]>,
      IArrayParameter<T>
    {
      private ParameterValue<T[]> Value_;
      private bool In_;
      private bool Out_;

      public IncomingArrayParameter( uint id, string name, bool @in, bool @out, T[] @default = null ) : base( id, name ) {
        this.Value_ = new ArrayValue<T>() { Value = @default, Default = @default };
        this.In_ = @in;
        this.Out_ = @out;
      }

      public override object Value {
        get {
          return this.Value_.Value;
        }
        set {
          if ( value is T[] tv )
            this.Value_.Value = tv;
          else
            throw new ArgumentException( "TODO" );
        }
      }

      public override bool IsArray { get { return this.Value_.IsArray; } }
      public override bool IsIn { get { return this.In_; } }
      public override bool IsOut { get { return this.Out_; } }
      public override bool IsReturn { get { return false; } }

      public override object Default {
        get {
          return this.Value_.Default;
        }
      }

      public override void Reset() {
        this.Value_.Reset();
      }

      T[] IParameter<T[]>.Value {
        get { return this.Value_.Value; }
        set { this.Value_.Value = value; }
      }

      T[] IParameter<T[]>.Default {
        get { return this.Value_.Default; }
      }

      T IArrayParameter<T>.this[uint index] {
        get {
          // The holder is always the ArrayValue made in the constructor, so this type test
          // succeeds and the call reaches its uint indexer, with that indexer's range and null
          // rules.
          if ( this.Value_ is IIndexer<T> indexer ) {
            return indexer[index];
          }
          else {
            throw new NotSupportedException( "TODO" );
          }
        }
        set {
          if ( this.Value_ is IIndexer<T> indexer ) {
            indexer[index] = value;
          }
          else {
            throw new NotSupportedException( "TODO" );
          }
        }
      }

      IEnumerator<T> IEnumerable<T>.GetEnumerator() {
        // Generic enumeration yields the current array's elements through ArrayValue and follows
        // its null-array rule.
        if ( this.Value_ is IEnumerable<T> enumerable ) {
          return enumerable.GetEnumerator();
        }
        else {
          throw new NotSupportedException( "TODO" );
        }
      }

      IEnumerator IEnumerable.GetEnumerator() {
        if ( this.Value_ is IEnumerable enumerable ) {
          return enumerable.GetEnumerator();
        }
        else {
          throw new NotSupportedException( "TODO" );
        }
      }
    }

    protected class ReturnParameter<T> : Parameter,
      IParameter<T>
    {
      private ParameterValue<T> Value_;

      public ReturnParameter( uint id = 0, string name = "Return", T @default = default ) : base( id, name ) {
        this.Value_ = new ScalarValue<T>() { Value = @default, Default = @default };
      }

      public override object Value {
        get {
          return this.Value_.Value;
        }
        set {
          if ( value is T tv )
            this.Value_.Value = tv;
          else
            throw new ArgumentException( "TODO" );
        }
      }

      public override bool IsArray { get { return this.Value_.IsArray; } }
      public override bool IsIn { get { return false; } }
      public override bool IsOut { get { return true; } }
      public override bool IsReturn { get { return true; } }

      public override object Default {
        get {
          return this.Value_.Default;
        }
      }

      public override void Reset() {
        this.Value_.Reset();
      }

      T IParameter<T>.Value {
        get { return this.Value_.Value; }
        set { this.Value_.Value = value; }
      }

      T IParameter<T>.Default {
        get { throw new InvalidOperationException( "TODO" ); }
      }
    }

    protected class ReturnArrayParameter<T> : Parameter,
      IParameter<T[]>,
      IArrayParameter<T>
    {
      private ParameterValue<T[]> Value_;

      public ReturnArrayParameter( uint id = 0, string name = "Return", T[] @default = null ) : base( id, name ) {
        this.Value_ = new ArrayValue<T>() { Value = @default, Default = @default };
      }

      public override object Value {
        get {
          return this.Value_.Value;
        }
        set {
          if ( value is T[] tv )
            this.Value_.Value = tv;
          else
            throw new ArgumentException( "TODO" );
        }
      }

      public override bool IsArray { get { return this.Value_.IsArray; } }
      public override bool IsIn { get { return false; } }
      public override bool IsOut { get { return true; } }
      public override bool IsReturn { get { return true; } }

      public override object Default {
        get {
          return this.Value_.Default;
        }
      }

      public override void Reset() {
        this.Value_.Reset();
      }

      T[] IParameter<T[]>.Value {
        get { return this.Value_.Value; }
        set { this.Value_.Value = value; }
      }

      T[] IParameter<T[]>.Default {
        get { throw new InvalidOperationException( "TODO" ); }
      }

      T IArrayParameter<T>.this[uint index] {
        get {
          if ( this.Value_ is IIndexer<T> indexer ) {
            return indexer[index];
          }
          else {
            throw new NotSupportedException( "TODO" );
          }
        }
        set {
          // Elements of a return array are read-only through this interface: writing any index
          // throws NotSupportedException, though the whole array can still be replaced through
          // Value.
          throw new NotSupportedException( "TODO" );
        }
      }

      IEnumerator<T> IEnumerable<T>.GetEnumerator() {
        if ( this.Value_ is IEnumerable<T> enumerable ) {
          return enumerable.GetEnumerator();
        }
        else {
          throw new NotSupportedException( "TODO" );
        }
      }

      IEnumerator IEnumerable.GetEnumerator() {
        if ( this.Value_ is IEnumerable enumerable ) {
          return enumerable.GetEnumerator();
        }
        else {
          throw new NotSupportedException( "TODO" );
        }
      }
    }

    /// <summary>
    /// Element access contract that ArrayValue implements and that the array parameters test for
    /// before forwarding.
    /// </summary>
    protected interface IIndexer<T> {
      T this[uint index] { get; set; }
    }
  }
}

/*
 * Builds, copies and walks trees of typed values. Container nodes keep their children in a
 * Register that hands out dense ids from 0 and maps optional names to those ids, while each
 * Value<T> leaf holds one value. Children are looked up with a Token, to which an int or a string
 * converts implicitly. Replicate copies a container tree into a fresh branch, and Parser walks a
 * tree depth first, calling a typed Value callback per leaf between EnterContainer and
 * LeaveContainer. Builder declares a fluent grammar whose generic parameters record nesting, so
 * Create type-checks only once every opened Container is closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Cyleno.DM.Requester.Interaction
{
    public partial interface INode : IEnumerable<INode>
    {
        /// <summary>
        /// Position of the node among its parent's children, read from Node._Id. Value&lt;T&gt;
        /// leaves get it when they are constructed, roots get 0 at once, and branches get it only
        /// when they are appended. Reading a Container's Id before that throws
        /// InvalidOperationException.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Label of the node, an empty string when none was given. TryGetName reports such a label
        /// as absent, because it tests for null, empty or whitespace.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Because Token converts implicitly, Contains(2) checks ids and Contains("f1") checks
        /// names. A Value&lt;T&gt; leaf answers false for every token, since it has no children.
        /// </summary>
        bool Contains(Token id);

        /// <summary>
        /// Number of direct children: the Register's entry count for a container, and always 0 for
        /// a Value&lt;T&gt; leaf.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Resolves a direct child by id or name. A container's dictionaries throw
        /// KeyNotFoundException for an unknown key, while a Value&lt;T&gt; leaf throws
        /// InvalidOperationException for any token at all.
        /// </summary>
        INode this[Token id] { get; }

        /// <summary>
        /// Untyped payload. For a leaf it is the boxed value, which is null for a null reference or
        /// an empty nullable. For a container with no children it is an empty object array.
        /// </summary>
        object Get();

        T Get<T>();

        /// <summary>
        /// NotNullWhen(true) lets callers treat the out value as non-null once the method has
        /// returned true. Container's version never lets an exception escape and reports failure
        /// instead.
        /// </summary>
        bool TryGet<T>([NotNullWhen(true)] out T value);

        /// <summary>
        /// True only when the label is not null, empty or whitespace. The out parameter receives
        /// the label in every case, so after a false result it holds the empty or blank label.
        /// </summary>
        bool TryGetName(out string name);

        /// <summary>
        /// Implementations cast the node itself to INode&lt;T&gt;. The test is therefore true when
        /// this node is a typed value of exactly T, and the out node is the same object seen
        /// through the typed interface.
        /// </summary>
        bool Is<T>([NotNullWhen(true)] out INode<T> node);

        /// <summary>
        /// Same cast as Is&lt;T&gt;, but it hands back the result directly. The result is null
        /// rather than an exception when the node is not an INode&lt;T&gt;, so callers must check
        /// it or test with Is&lt;T&gt; first.
        /// </summary>
        INode<T> As<T>();

        /// <summary>
        /// Default that throws NotSupportedException. Container supplies a deep copy, and any
        /// implementer without its own version keeps this throwing behaviour.
        /// </summary>
        INode Replicate() => throw new NotSupportedException();

        /// <summary>
        /// Default reporting no declared type. Container reports its optional element type and
        /// Value&lt;T&gt; reports T. An implementer without its own version, Wrapper among them,
        /// gets this false result, and Parser then treats that node as an untyped container.
        /// </summary>
        bool TryGetType([NotNullWhen(true)] out Type type)
        {
            type = default!;

            return false;
        }
 
        /// <summary>
        /// Protected forwarders to Container's factories for implementers of INode. Roots are
        /// created with id 0 already set, so a root can never be appended under another container:
        /// Append would try to set its set-once id a second time and throw
        /// InvalidOperationException.
        /// </summary>
        protected static INode.Container CreateRoot()
        {
            return Container.CreateRoot();
        }

        protected static INode.Container CreateRoot(Type type)
        {
            return Container.CreateRoot(type);
        }

        protected static INode.Container CreateRoot(string name)
        {
            return Container.CreateRoot(name);
        }

        protected static INode.Container CreateRoot(string name, Type type)
        {
            return Container.CreateRoot(name, type);
        }

        /// <summary>
        /// Branches start without an id. Reading Id throws InvalidOperationException until Append,
        /// or Replicate's recursion, places the branch in a parent and assigns the next free slot
        /// there.
        /// </summary>
        protected static INode.Container CreateBranch()
        {
            return Container.CreateBranch();
        }

        protected static INode.Container CreateBranch(Type type)
        {
            return Container.CreateBranch(type);
        }

        protected static INode.Container CreateBranch(string name)
        {
            return Container.CreateBranch(name);
        }

        protected static INode.Container CreateBranch(string name, Type type)
        {
            return Container.CreateBranch(name, type);
        }

        public abstract partial class Builder
        {
            /// <summary>
            /// The chain below shows how the fluent states nest at the type level. Container("a")
            /// yields Branch, each further Container wraps the current state as
            /// Branch&lt;current&gt;, Value(name) yields Value&lt;current&gt;, a terminal such as
            /// Bool(true) returns current, and Close returns the enclosing state.
            /// </summary>
            private Builder()
            {
                // The shortest sentence of the grammar: an empty outermost Branch goes straight to
                // Create, which exists only on the outermost level.
                Container().Create();

                // Trace of the array states: Value("B").Nullable().Array().Int(default) reaches
                // ValueArrayNullable, where the int[] itself may be null.
                // Value("C").Array().Nullable().Int(new int?[3]) reaches ValueNullableArray, where
                // the elements may be null. D chains both modifiers into
                // ValueNullableArrayNullable. The run ends with three Close calls in a row, back
                // to the outer Branch, before Create.
                Container("a")
                .Container("bool")
                .Value("f1").Bool(true)
                .Close()
                .Container("xxx")
                .Value("f1").Nullable().Bool()
                .Close()
                .Container("b")
                .Container("c")
                .Value("v1").Int(42)
                .Value("v34").Nullable().Byte(42)
                .Value("v76").Char(default)
                .Container()
                .Container("d")
                .Value().DateTime(DateTime.Now)
                .Close()
                .Value("B").DateTime(DateTime.Now)
                .Close()
                .Value("v2.1").String("foo")
                .Value("v2.2").Nullable().String()
                .Container("d")
                .Value("B").DateTime(DateTime.Now)
                .Close()
                .Close()
                .Container("array")
                .Value("A").Array().Int([1, 2, 3])
                .Value("B").Nullable().Array().Int(default)
                .Value("C").Array().Nullable().Int(new int?[3])
                .Value("D").Nullable().Array().Nullable().Int(new int?[3])
                .Container("array2")
                .Value().Array().Int([1, 2, 3])
                .Value("B").Nullable().Array().Int(default)
                .Value("C").Array().Nullable().Int(new int?[3])
                .Value("D").Nullable().Array().Nullable().Int(default)
                .Close()
                .Close()
                .Close()
                .Create();
            }
            
            /// <summary>
            /// Entry point of the grammar. It returns the outermost state, on which Create is
            /// available and Close is not.
            /// </summary>
            public static Public.Fluent.Nodes.Branch Container() { return new Private.Imp.Root();}
            public static Public.Fluent.Nodes.Branch Container(string name) { throw new NotImplementedException(); }

            static class Private
            {
                public static class Imp
                {
                    /// <summary>
                    /// Concrete state for the outermost level of the grammar, the object that
                    /// Container() hands out.
                    /// </summary>
                    public class Root : Public.Fluent.Nodes.Branch
                    {
                        public override Public.Fluent.Nodes.Branch<Public.Fluent.Nodes.Branch> Container()
                        {
                            throw new NotImplementedException();
                        }

                        public override Public.Fluent.Nodes.Branch<Public.Fluent.Nodes.Branch> Container(string name)
                        {
                            throw new NotImplementedException();
                        }

                        public override Public.Fluent.Nodes.Value<Public.Fluent.Nodes.Branch> Value()
                        {
                            throw new NotImplementedException();
                        }

                        public override Public.Fluent.Nodes.Value<Public.Fluent.Nodes.Branch> Value(string name)
                        {
                            throw new NotImplementedException();
                        }

                        public override INode Create()
                        {
                            throw new NotImplementedException();
                        }
                    }

                    /// <summary>
                    /// Concrete state for a nested level; N is the state that Close returns to.
                    /// </summary>
                    public class Branch<N> : Public.Fluent.Nodes.Branch<N>
                        where N : Public.Fluent.Nodes.Node
                    {
                        public override Public.Fluent.Nodes.Branch<Public.Fluent.Nodes.Branch<N>> Container()
                        {
                            throw new NotImplementedException();
                        }

                        public override Public.Fluent.Nodes.Branch<Public.Fluent.Nodes.Branch<N>> Container(string name)
                        {
                            throw new NotImplementedException();
                        }

                        public override Public.Fluent.Nodes.Value<Public.Fluent.Nodes.Branch<N>> Value()
                        {
                            throw new NotImplementedException();
                        }

                        public override Public.Fluent.Nodes.Value<Public.Fluent.Nodes.Branch<N>> Value(string name)
                        {
                            throw new NotImplementedException();
                        }
                        
                        public override N Close()
                        {
                            throw new NotImplementedException();
                        }
                    }
                }
            }

            public static partial class Public
            {
                public static partial class Fluent
                {
                    /// <summary>
                    /// Each class here is one state of the fluent grammar. The generic N names the
                    /// state to return to once the current step ends, so the stack of open
                    /// containers is carried by the types rather than by runtime data. Example:
                    /// inside two containers the current state is
                    /// Branch&lt;Branch&lt;Branch&gt;&gt;, and each Close peels off one layer.
                    /// </summary>
                    public static class Nodes
                    {
                        /// <summary>
                        /// Empty common base. It serves only as the constraint on N, so that any
                        /// grammar state can be a return target.
                        /// </summary>
                        public abstract class Node
                        {}

                        /// <summary>
                        /// Outermost level. Container steps into Branch&lt;Branch&gt; and Value
                        /// into Value&lt;Branch&gt;, and Create ends the sentence; there is no
                        /// Close here because nothing encloses this level.
                        /// </summary>
                        public abstract class Branch
                            : Nodes.Node
                            , Sections.IBranch<Branch<Branch>>
                            , Sections.IValueName<Value<Branch>>
                            , Sections.ICreate
                        {
                            /// <summary>
                            /// Both overloads open a child level: the unnamed one for an anonymous
                            /// container, the other carrying a name for lookup by string.
                            /// </summary>
                            public abstract Branch<Branch> Container();
                            public abstract Branch<Branch> Container(string name);
                            public abstract Value<Branch> Value();
                            public abstract Value<Branch> Value(string name);
                            /// <summary>
                            /// Produces the finished tree as an INode. It is declared only on this
                            /// outermost state, so a chain with unclosed containers cannot reach
                            /// it.
                            /// </summary>
                            public abstract INode Create();
                        }

                        /// <summary>
                        /// Nested level under state N. Container wraps this state one level deeper
                        /// and Close returns N. There is no Create, so a sentence whose type still
                        /// reads Branch&lt;...&gt; must be closed further before it can finish.
                        /// </summary>
                        public abstract class Branch<N>
                            : Node
                            , Sections.IBranch<Branch<Branch<N>>>
                            , Sections.IValueName<Value<Branch<N>>>
                            , Sections.IClose<N>
                            where N : Nodes.Node
                        {
                            public abstract Branch<Branch<N>> Container();
                            public abstract Branch<Branch<N>> Container(string name);
                            public abstract Value<Branch<N>> Value();
                            public abstract Value<Branch<N>> Value(string name);
                            /// <summary>
                            /// Pops one nesting level. Example: after Container("a").Container("b")
                            /// the state is Branch&lt;Branch&gt;, and Close yields Branch, on which
                            /// Create is available again.
                            /// </summary>
                            public abstract N Close();
                        }

                        /// <summary>
                        /// State after a value has been named. Each typed terminal records a
                        /// non-null value and returns N, the container the value was opened in.
                        /// Array and Nullable switch into modifier states instead of ending the
                        /// step.
                        /// </summary>
                        public abstract class Value<N>
                            : Node
                            , Sections.IValue<N>
                            , Sections.IShortValue<N>
                            , Sections.IIntValue<N>
                            , Sections.IFloatValue<N>
                            , Sections.IDoubleValue<N>
                            , Sections.IStringValue<N>
                            , Sections.IBoolValue<N>
                            , Sections.ISByteValue<N>
                            , Sections.IByteValue<N>
                            , Sections.IUShortValue<N>
                            , Sections.IUIntValue<N>
                            , Sections.ILongValue<N>
                            , Sections.IULongValue<N>
                            , Sections.ITimeSpanValue<N>
                            , Sections.IDateTimeValue<N>
                            , Sections.ICharValue<N>
                            , Sections.IArrayName<ValueArray<N>>
                            , Sections.INullable<NullableValue<N>>
                            where N : Nodes.Node
                        {
                            /// <summary>
                            /// The terminals here take plain value types or a string. An absent
                            /// value is expressed by first stepping through Nullable(), which
                            /// offers T? arguments and parameterless forms.
                            /// </summary>
                            public abstract N Bool(bool value);
                            public abstract N Char(char value);
                            public abstract N Byte(byte value);
                            public abstract N SByte(sbyte value);
                            public abstract N Short(short value);
                            public abstract N UShort(ushort value);
                            public abstract N Int(int value);
                            public abstract N UInt(uint value);
                            public abstract N Long(long value);
                            public abstract N ULong(ulong value);
                            public abstract N Float(float value);
                            public abstract N Double(double value);
                            public abstract N TimeSpan(TimeSpan value);
                            public abstract N DateTime(DateTime value);
                            public abstract N String(string value);
                            /// <summary>
                            /// Array comes before any Nullable modifier here, so the next state
                            /// takes whole arrays of non-null elements.
                            /// </summary>
                            public abstract ValueArray<N> Array();
                            /// <summary>
                            /// Nullable comes first here, so the next state accepts T? values, and
                            /// a later Array step would make the array reference, not its elements,
                            /// nullable.
                            /// </summary>
                            public abstract NullableValue<N> Nullable();
                        }

                        /// <summary>
                        /// State for a value that may be absent. Every type has two forms: one
                        /// takes a T? argument, and one is parameterless and inherited from the
                        /// field interfaces, naming the type without a value. Array steps into
                        /// ValueArrayNullable.
                        /// </summary>
                        public abstract class NullableValue<N>
                            : Node
                            , Sections.INullableValue<N>
                            , Sections.INullableShortValue<N>
                            , Sections.IShort<N>
                            , Sections.INullableIntValue<N>
                            , Sections.IInt<N>
                            , Sections.INullableFloatValue<N>
                            , Sections.IFloat<N>
                            , Sections.INullableDoubleValue<N>
                            , Sections.IDouble<N>
                            , Sections.INullableStringValue<N>
                            , Sections.IString<N>
                            , Sections.INullableBoolValue<N>
                            , Sections.IBool<N>
                            , Sections.INullableSByteValue<N>
                            , Sections.ISByte<N>
                            , Sections.INullableByteValue<N>
                            , Sections.IByte<N>
                            , Sections.INullableUShortValue<N>
                            , Sections.IUShort<N>
                            , Sections.INullableUIntValue<N>
                            , Sections.IUInt<N>
                            , Sections.INullableLongValue<N>
                            , Sections.ILong<N>
                            , Sections.INullableULongValue<N>
                            , Sections.IULong<N>
                            , Sections.INullableTimeSpanValue<N>
                            , Sections.ITimeSpan<N>
                            , Sections.INullableDateTimeValue<N>
                            , Sections.IDateTime<N>
                            , Sections.INullableCharValue<N>
                            , Sections.IChar<N>
                            , Sections.IArrayName<ValueArrayNullable<N>>
                            where N : Nodes.Node
                        {
                            // Bool(bool?) carries a value that may be null. Bool() supplies only
                            // the type, as in the Value("f1").Nullable().Bool() step of the sample
                            // chain; the same pairing repeats for each type below.
                            public abstract N Bool(bool? value);
                            public abstract N Bool();
                            public abstract N Byte(byte? value);
                            public abstract N Byte();
                            public abstract N Char(char? value);
                            public abstract N Char();
                            public abstract N DateTime(DateTime? value);
                            public abstract N DateTime();
                            public abstract N Double(double? value);
                            public abstract N Double();
                            public abstract N Float(float? value);
                            public abstract N Float();
                            public abstract N Int(int? value);
                            public abstract N Int();
                            public abstract N Long(long? value);
                            public abstract N Long();
                            public abstract N SByte(sbyte? value);
                            public abstract N SByte();
                            public abstract N Short(short? value);
                            public abstract N Short();
                            public abstract N String(string? value);
                            public abstract N String();
                            public abstract N TimeSpan(TimeSpan? value);
                            public abstract N TimeSpan();
                            public abstract N UInt(uint? value);
                            public abstract N UInt();
                            public abstract N ULong(ulong? value);
                            public abstract N ULong();
                            public abstract N UShort(ushort? value);
                            public abstract N UShort();
                            // Reached as Nullable().Array(); the resulting state lets the array
                            // reference be absent while its elements stay non-nullable.
                            public abstract ValueArrayNullable<N> Array();
                        }

                        /// <summary>
                        /// State for arrays whose elements are non-null. No parameterless form
                        /// exists, so an array must be given, and Nullable moves to
                        /// element-nullable arrays. Which part may be null therefore depends on
                        /// whether Nullable comes before or after Array.
                        /// </summary>
                        public abstract class ValueArray<N>
                            : Node
                            , Sections.IArray<N>
                            , Sections.IShortArray<N>
                            , Sections.IIntArray<N>
                            , Sections.IFloatArray<N>
                            , Sections.IDoubleArray<N>
                            , Sections.IStringArray<N>
                            , Sections.IBoolArray<N>
                            , Sections.ISByteArray<N>
                            , Sections.IByteArray<N>
                            , Sections.IUShortArray<N>
                            , Sections.IUIntArray<N>
                            , Sections.ILongArray<N>
                            , Sections.IULongArray<N>
                            , Sections.ITimeSpanArray<N>
                            , Sections.IDateTimeArray<N>
                            , Sections.ICharArray<N>
                            , Sections.INullable<ValueNullableArray<N>>
                            where N : Nodes.Node
                        {
                            public abstract N Bool(bool[] value);
                            public abstract N Byte(byte[] value);
                            public abstract N Char(char[] value);
                            public abstract N DateTime(DateTime[] value);
                            public abstract N Double(double[] value);
                            public abstract N Float(float[] value);
                            public abstract N Int(int[] value);
                            public abstract N Long(long[] value);
                            public abstract N SByte(sbyte[] value);
                            public abstract N Short(short[] value);
                            public abstract N String(string[] value);
                            public abstract N TimeSpan(System.TimeSpan[] value);
                            public abstract N UInt(uint[] value);
                            public abstract N ULong(ulong[] value);
                            public abstract N UShort(ushort[] value);
                            /// <summary>
                            /// Reached as Array().Nullable(); switches the element type to T? while
                            /// the array argument itself keeps a non-nullable type.
                            /// </summary>
                            public abstract ValueNullableArray<N> Nullable();
                        }

                        /// <summary>
                        /// Final state for arrays of nullable elements, such as new int?[3] with
                        /// every slot null. There is no parameterless form and no further modifier,
                        /// so each terminal takes a T?[] and returns N.
                        /// </summary>
                        public abstract class ValueNullableArray<N>
                            : Node
                            , Sections.INullableArray<N>
                            , Sections.IShortNullableArray<N>
                            , Sections.IIntNullableArray<N>
                            , Sections.IFloatNullableArray<N>
                            , Sections.IDoubleNullableArray<N>
                            , Sections.IStringNullableArray<N>
                            , Sections.IBoolNullableArray<N>
                            , Sections.ISByteNullableArray<N>
                            , Sections.IByteNullableArray<N>
                            , Sections.IUShortNullableArray<N>
                            , Sections.IUIntNullableArray<N>
                            , Sections.ILongNullableArray<N>
                            , Sections.IULongNullableArray<N>
                            , Sections.ITimeSpanNullableArray<N>
                            , Sections.IDateTimeNullableArray<N>
                            , Sections.ICharNullableArray<N>
                            where N : Nodes.Node
                        {
                            public abstract N Bool(bool?[] value);
                            public abstract N Byte(byte?[] value);
                            public abstract N Char(char?[] value);
                            public abstract N DateTime(DateTime?[] value);
                            public abstract N Double(double?[] value);
                            public abstract N Float(float?[] value);
                            public abstract N Int(int?[] value);
                            public abstract N Long(long?[] value);
                            public abstract N SByte(sbyte?[] value);
                            public abstract N Short(short?[] value);
                            public abstract N String(string?[] value);
                            public abstract N TimeSpan(TimeSpan?[] value);
                            public abstract N UInt(uint?[] value);
                            public abstract N ULong(ulong?[] value);
                            public abstract N UShort(ushort?[] value);
                        }

                        /// <summary>
                        /// State for an array that may itself be absent. Each type offers a T[]
                        /// terminal and a parameterless one, the latter inherited from the field
                        /// interfaces. Nullable moves on to the state where both the array and its
                        /// elements may be null.
                        /// </summary>
                        public abstract class ValueArrayNullable<N>
                            : Node
                            , Sections.IArrayNullable<N>
                            , Sections.IShortArrayNullable<N>
                            , Sections.IShort<N>
                            , Sections.IIntArrayNullable<N>
                            , Sections.IInt<N>
                            , Sections.IFloatArrayNullable<N>
                            , Sections.IFloat<N>
                            , Sections.IDoubleArrayNullable<N>
                            , Sections.IDouble<N>
                            , Sections.IStringArrayNullable<N>
                            , Sections.IString<N>
                            , Sections.IBoolArrayNullable<N>
                            , Sections.IBool<N>
                            , Sections.ISByteArrayNullable<N>
                            , Sections.ISByte<N>
                            , Sections.IByteArrayNullable<N>
                            , Sections.IByte<N>
                            , Sections.IUShortArrayNullable<N>
                            , Sections.IUShort<N>
                            , Sections.IUIntArrayNullable<N>
                            , Sections.IUInt<N>
                            , Sections.ILongArrayNullable<N>
                            , Sections.ILong<N>
                            , Sections.IULongArrayNullable<N>
                            , Sections.IULong<N>
                            , Sections.ITimeSpanArrayNullable<N>
                            , Sections.ITimeSpan<N>
                            , Sections.IDateTimeArrayNullable<N>
                            , Sections.IDateTime<N>
                            , Sections.ICharArrayNullable<N>
                            , Sections.IChar<N>
                            , Sections.INullable<ValueNullableArrayNullable<N>>
                            where N : Nodes.Node
                        {
                            public abstract N Bool(bool[] value);
                            public abstract N Bool();
                            public abstract N Byte(byte[] value);
                            public abstract N Byte();
                            public abstract N Char(char[] value);
                            public abstract N Char();
                            public abstract N DateTime(DateTime[] value);
                            public abstract N DateTime();
                            public abstract N Double(double[] value);
                            public abstract N Double();
                            public abstract N Float(float[] value);
                            public abstract N Float();
                            public abstract N Int(int[] value);
                            public abstract N Int();
                            public abstract N Long(long[] value);
                            public abstract N Long();
                            public abstract N SByte(sbyte[] value);
                            public abstract N SByte();
                            public abstract N Short(short[] value);
                            public abstract N Short();
                            public abstract N String(string[] value);
                            public abstract N String();
                            public abstract N TimeSpan(TimeSpan[] value);
                            public abstract N TimeSpan();
                            public abstract N UInt(uint[] value);
                            public abstract N UInt();
                            public abstract N ULong(ulong[] value);
                            public abstract N ULong();
                            public abstract N UShort(ushort[] value);
                            public abstract N UShort();
                            // Completes the chain Nullable().Array().Nullable(); the array
                            // reference and each element may then be null.
                            public abstract ValueNullableArrayNullable<N> Nullable();
                        }

                        /// <summary>
                        /// Final state where both the array and its elements may be null. It offers
                        /// a T?[] terminal and a parameterless form for each type, and no modifier
                        /// follows.
                        /// </summary>
                        public abstract class ValueNullableArrayNullable<N>
                            : Node
                            , Sections.INullableArrayNullable<N>
                            , Sections.IShortNullableArrayNullable<N>
                            , Sections.IShort<N>
                            , Sections.IIntNullableArrayNullable<N>
                            , Sections.IInt<N>
                            , Sections.IFloatNullableArrayNullable<N>
                            , Sections.IFloat<N>
                            , Sections.IDoubleNullableArrayNullable<N>
                            , Sections.IDouble<N>
                            , Sections.IStringNullableArrayNullable<N>
                            , Sections.IString<N>
                            , Sections.IBoolNullableArrayNullable<N>
                            , Sections.IBool<N>
                            , Sections.ISByteNullableArrayNullable<N>
                            , Sections.ISByte<N>
                            , Sections.IByteNullableArrayNullable<N>
                            , Sections.IByte<N>
                            , Sections.IUShortNullableArrayNullable<N>
                            , Sections.IUShort<N>
                            , Sections.IUIntNullableArrayNullable<N>
                            , Sections.IUInt<N>
                            , Sections.ILongNullableArrayNullable<N>
                            , Sections.ILong<N>
                            , Sections.IULongNullableArrayNullable<N>
                            , Sections.IULong<N>
                            , Sections.ITimeSpanNullableArrayNullable<N>
                            , Sections.ITimeSpan<N>
                            , Sections.IDateTimeNullableArrayNullable<N>
                            , Sections.IDateTime<N>
                            , Sections.ICharNullableArrayNullable<N>
                            , Sections.IChar<N>
                            where N : Nodes.Node
                        {
                            public abstract N Bool(bool?[] value);
                            public abstract N Bool();
                            public abstract N Byte(byte?[] value);
                            public abstract N Byte();
                            public abstract N Char(char?[] value);
                            public abstract N Char();
                            public abstract N DateTime(DateTime?[] value);
                            public abstract N DateTime();
                            public abstract N Double(double?[] value);
                            public abstract N Double();
                            public abstract N Float(float?[] value);
                            public abstract N Float();
                            public abstract N Int(int?[] value);
                            public abstract N Int();
                            public abstract N Long(long?[] value);
                            public abstract N Long();
                            public abstract N SByte(sbyte?[] value);
                            public abstract N SByte();
                            public abstract N Short(short?[] value);
                            public abstract N Short();
                            public abstract N String(string?[] value);
                            public abstract N String();
                            public abstract N TimeSpan(TimeSpan?[] value);
                            public abstract N TimeSpan();
                            public abstract N UInt(uint?[] value);
                            public abstract N UInt();
                            public abstract N ULong(ulong?[] value);
                            public abstract N ULong();
                            public abstract N UShort(ushort?[] value);
                            public abstract N UShort();
                        }
                    }
                    
                    public static partial class Sections
                    {
                        //  Sections Generic

                        public interface IBranch<Node>
                            where Node : Nodes.Node
                        {
                            /// <summary>
                            /// Inside every Sections interface the type parameter is called Node
                            /// and shadows the Nodes.Node class, which is why the constraints spell
                            /// out Nodes.Node. Container() opens an unnamed child and
                            /// Container(name) a named one; both return the state that applies
                            /// inside that child.
                            /// </summary>
                            Node Container();
                            Node Container(string name);
                        }
                        
                        public interface IValueName<Node>
                            where Node : Nodes.Node
                        {
                            /// <summary>
                            /// Value() starts an unnamed value and Value(name) a named one; the
                            /// returned state then chooses the type and any modifiers.
                            /// </summary>
                            Node Value();
                            Node Value(string name);
                        }

                        public interface IArrayName<Node>
                            where Node : Nodes.Node
                        {
                            /// <summary>
                            /// Applies the array modifier. The returned state depends on whether
                            /// Nullable was applied before, which is why each implementer names its
                            /// own target state.
                            /// </summary>
                            Node Array();
                        }

                        public interface IClose<Node>
                        {
                            /// <summary>
                            /// Declared without a constraint, unlike the other sections; the N of
                            /// Branch&lt;N&gt; is constrained anyway, so every Close still lands on
                            /// a grammar state.
                            /// </summary>
                            Node Close();
                        }

                        public interface ICreate
                        {
                            /// <summary>
                            /// Ends a sentence and yields the tree as an INode; only the outermost
                            /// Branch implements this section.
                            /// </summary>
                            INode Create();
                        }

                        public interface INullable<Node>
                            where Node : Nodes.Node
                        {
                            /// <summary>
                            /// Applies the nullable modifier. It targets value nullability before
                            /// Array, and element nullability after Array.
                            /// </summary>
                            Node Nullable();
                        }

                        //  Sections Value

                        public interface IBoolValue<Node>
                            where Node : Nodes.Node
                        {
                            /// <summary>
                            /// The I*Value sections offer one terminal taking a non-null value. The
                            /// INullable*Value sections add a T? overload and inherit the
                            /// parameterless form from the matching field section, so NullableValue
                            /// exposes both forms for every type.
                            /// </summary>
                            Node Bool(bool value);
                        }
                        
                        /// <summary>
                        /// Inherits Bool() from IBool, so a single implementer supplies both the
                        /// valued and the type-only terminal.
                        /// </summary>
                        public interface INullableBoolValue<Node>
                            : IBool<Node>
                            where Node : Nodes.Node
                        {
                            Node Bool(bool? value);
                        }

                        public interface IByteValue<Node>
                            where Node : Nodes.Node
                        {
                            Node Byte(byte value);
                        }

                        public interface INullableByteValue<Node>
                            : IByte<Node>
                            where Node : Nodes.Node
                        {
                            Node Byte(byte? value);
                        }

                        public interface ICharValue<Node>
                            where Node : Nodes.Node
                        {
                            Node Char(char value);
                        }
                     
                        public interface INullableCharValue<Node>
                            : IChar<Node>
                            where Node : Nodes.Node
                        {
                            Node Char(char? value);
                        }

                        public interface IDateTimeValue<Node>
                            where Node : Nodes.Node
                        {
                            Node DateTime(DateTime value);
                        }

                        public interface INullableDateTimeValue<Node>
                            : IDateTime<Node>
                            where Node : Nodes.Node
                        {
                            Node DateTime(DateTime? value);
                        }

                        public interface IDoubleValue<Node>
                            where Node : Nodes.Node
                        {
                            Node Double(double value);
                        }

                        public interface INullableDoubleValue<Node>
                            : IDouble<Node>
                            where Node : Nodes.Node
                        {
                            Node Double(double? value);
                        }

                        public interface IFloatValue<Node>
                            where Node : Nodes.Node
                        {
                            Node Float(float value);
                        }

                        public interface INullableFloatValue<Node>
                            : IFloat<Node>
                            where Node : Nodes.Node
                        {
                            Node Float(float? value);
                        }

                        public interface IIntValue<Node>
                            where Node : Nodes.Node
                        {
                            Node Int(int value);
                        }

                        public interface INullableIntValue<Node>
                            : IInt<Node>
                            where Node : Nodes.Node
                        {
                            Node Int(int? value);
                        }

                        public interface ILongValue<Node>
                            where Node : Nodes.Node
                        {
                            Node Long(long value);
                        }

                        public interface INullableLongValue<Node>
                            : ILong<Node>
                            where Node : Nodes.Node
                        {
                            Node Long(long? value);
                        }

                        public interface ISByteValue<Node>
                            where Node : Nodes.Node
                        {
                            Node SByte(sbyte value);
                        }

                        public interface INullableSByteValue<Node>
                            : ISByte<Node>
                            where Node : Nodes.Node
                        {
                            Node SByte(sbyte? value);
                        }

                        public interface IShortValue<Node>
                            where Node : Nodes.Node
                        {
                            Node Short(short value);
                        }

                        public interface INullableShortValue<Node>
                            : IShort<Node>
                            where Node : Nodes.Node
                        {
                            Node Short(short? value);
                        }

                        public interface IStringValue<Node>
                            where Node : Nodes.Node
                        {
                            Node String(string value);
                        }

                        public interface INullableStringValue<Node>
                            : IString<Node>
                            where Node : Nodes.Node
                        {
                            Node String(string? value);
                        }

                        public interface ITimeSpanValue<Node>
                            where Node : Nodes.Node
                        {
                            Node TimeSpan(TimeSpan value);
                        }

                        public interface INullableTimeSpanValue<Node>
                            : ITimeSpan<Node>
                            where Node : Nodes.Node
                        {
                            Node TimeSpan(TimeSpan? value);
                        }

                        public interface IUIntValue<Node>
                            where Node : Nodes.Node
                        {
                            Node UInt(uint value);
                        }

                        public interface INullableUIntValue<Node>
                            : IUInt<Node>
                            where Node : Nodes.Node
                        {
                            Node UInt(uint? value);
                        }

                        public interface IULongValue<Node>
                            where Node : Nodes.Node
                        {
                            Node ULong(ulong value);
                        }

                        public interface INullableULongValue<Node>
                            : IULong<Node>
                            where Node : Nodes.Node
                        {
                            Node ULong(ulong? value);
                        }

                        public interface IUShortValue<Node>
                            where Node : Nodes.Node
                        {
                            Node UShort(ushort value);
                        }

                        public interface INullableUShortValue<Node>
                            : IUShort<Node>
                            where Node : Nodes.Node
                        {
                            Node UShort(ushort? value);
                        }

                        //  Sections Array

                        public interface IBoolArray<Node>
                            where Node : Nodes.Node
                        {
                            /// <summary>
                            /// Array sections come in four shapes per element type. I*Array takes
                            /// T[], I*NullableArray takes T?[], I*ArrayNullable takes T[] plus a
                            /// parameterless form, and I*NullableArrayNullable takes T?[] plus a
                            /// parameterless form. The parameterless form comes from the field
                            /// sections.
                            /// </summary>
                            Node Bool(bool[] value);
                        }
                        
                        /// <summary>
                        /// Element-nullable array, for example new bool?[3]; there is no
                        /// parameterless form, so an array must always be supplied.
                        /// </summary>
                        public interface IBoolNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Bool(bool?[] value);
                        }

                        /// <summary>
                        /// Array that may be absent: the parameterless Bool() from IBool stands for
                        /// "no array", while Bool(bool[]) supplies one.
                        /// </summary>
                        public interface IBoolArrayNullable<Node>
                            : IBool<Node>
                            where Node : Nodes.Node
                        {
                            Node Bool(bool[] value);
                        }
                        
                        /// <summary>
                        /// Both modifiers: a bool?[] may be given, or the parameterless form may be
                        /// used for an absent array.
                        /// </summary>
                        public interface IBoolNullableArrayNullable<Node>
                            : IBool<Node>
                            where Node : Nodes.Node
                        {
                            Node Bool(bool?[] value);
                        }

                        public interface IByteArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Byte(byte[] value);
                        }
                        public interface IByteNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Byte(byte?[] value);
                        }

                        public interface IByteArrayNullable<Node>
                            : IByte<Node>
                            where Node : Nodes.Node
                        {
                            Node Byte(byte[] value);
                        }
                        public interface IByteNullableArrayNullable<Node>
                            : IByte<Node>
                            where Node : Nodes.Node
                        {
                            Node Byte(byte?[] value);
                        }

                        public interface ICharArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Char(char[] value);
                        }

                        public interface ICharNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Char(char?[] value);
                        }

                        public interface ICharArrayNullable<Node>
                            : IChar<Node>
                            where Node : Nodes.Node
                        {
                            Node Char(char[] value);
                        }
                        
                        public interface ICharNullableArrayNullable<Node>
                            : IChar<Node>
                            where Node : Nodes.Node
                        {
                            Node Char(char?[] value);
                        }

                        public interface IDateTimeArray<Node>
                            where Node : Nodes.Node
                        {
                            Node DateTime(DateTime[] value);
                        }

                        public interface IDateTimeNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node DateTime(DateTime?[] value);
                        }

                        public interface IDateTimeArrayNullable<Node>
                            : IDateTime<Node>
                            where Node : Nodes.Node
                        {
                            Node DateTime(DateTime[] value);
                        }

                        public interface IDateTimeNullableArrayNullable<Node>
                            : IDateTime<Node>
                            where Node : Nodes.Node
                        {
                            Node DateTime(DateTime?[] value);
                        }

                        public interface IDoubleArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Double(double[] value);
                        }
                        
                        public interface IDoubleNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Double(double?[] value);
                        }

                        public interface IDoubleArrayNullable<Node>
                            : IDouble<Node>
                            where Node : Nodes.Node
                        {
                            Node Double(double[] value);
                        }
                        
                        public interface IDoubleNullableArrayNullable<Node>
                            : IDouble<Node>
                            where Node : Nodes.Node
                        {
                            Node Double(double?[] value);
                        }

                        public interface IFloatArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Float(float[] value);
                        }
                        public interface IFloatNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Float(float?[] value);
                        }

                        public interface IFloatArrayNullable<Node>
                            : IFloat<Node>
                            where Node : Nodes.Node
                        {
                            Node Float(float[] value);
                        }
                        public interface IFloatNullableArrayNullable<Node>
                            : IFloat<Node>
                            where Node : Nodes.Node
                        {
                            Node Float(float?[] value);
                        }

                        public interface IIntArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Int(int[] value);
                        }

                        public interface IIntNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Int(int?[] value);
                        }

                        public interface IIntArrayNullable<Node>
                            : IInt<Node>
                            where Node : Nodes.Node
                        {
                            Node Int(int[] value);
                        }

                        public interface IIntNullableArrayNullable<Node>
                            : IInt<Node>
                            where Node : Nodes.Node
                        {
                            Node Int(int?[] value);
                        }

                        public interface ILongArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Long(long[] value);
                        }

                        public interface ILongNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Long(long?[] value);
                        }

                        public interface ILongArrayNullable<Node>
                            : ILong<Node>
                            where Node : Nodes.Node
                        {
                            Node Long(long[] value);
                        }

                        public interface ILongNullableArrayNullable<Node>
                            : ILong<Node>
                            where Node : Nodes.Node
                        {
                            Node Long(long?[] value);
                        }

                        public interface ISByteArray<Node>
                            where Node : Nodes.Node
                        {
                            Node SByte(sbyte[] value);
                        }

                        public interface ISByteNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node SByte(sbyte?[] value);
                        }

                        public interface ISByteArrayNullable<Node>
                            : ISByte<Node>
                            where Node : Nodes.Node
                        {
                            Node SByte(sbyte[] value);
                        }

                        public interface ISByteNullableArrayNullable<Node>
                            : ISByte<Node>
                            where Node : Nodes.Node
                        {
                            Node SByte(sbyte?[] value);
                        }

                        public interface IShortArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Short(short[] value);
                        }

                        public interface IShortNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node Short(short?[] value);
                        }

                        public interface IShortArrayNullable<Node>
                            : IShort<Node>
                            where Node : Nodes.Node
                        {
                            Node Short(short[] value);
                        }
                        
                        public interface IShortNullableArrayNullable<Node>
                            : IShort<Node>
                            where Node : Nodes.Node
                        {
                            Node Short(short?[] value);
                        }

                        public interface IStringArray<Node>
                            where Node : Nodes.Node
                        {
                            Node String(string[] value);
                        }

                        public interface IStringNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node String(string?[] value);
                        }

                        public interface IStringArrayNullable<Node>
                            : IString<Node>
                            where Node : Nodes.Node
                        {
                            Node String(string[] value);
                        }

                        public interface IStringNullableArrayNullable<Node>
                            : IString<Node>
                            where Node : Nodes.Node
                        {
                            Node String(string?[] value);
                        }

                        public interface ITimeSpanArray<Node>
                            where Node : Nodes.Node
                        {
                            Node TimeSpan(TimeSpan[] value);
                        }

                        public interface ITimeSpanNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node TimeSpan(TimeSpan?[] value);
                        }

                        public interface ITimeSpanArrayNullable<Node>
                            : ITimeSpan<Node>
                            where Node : Nodes.Node
                        {
                            Node TimeSpan(TimeSpan[] value);
                        }

                        public interface ITimeSpanNullableArrayNullable<Node>
                            : ITimeSpan<Node>
                            where Node : Nodes.Node
                        {
                            Node TimeSpan(TimeSpan?[] value);
                        }

                        public interface IUIntArray<Node>
                            where Node : Nodes.Node
                        {
                            Node UInt(uint[] value);
                        }

                        public interface IUIntNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node UInt(uint?[] value);
                        }

                        public interface IUIntArrayNullable<Node>
                            : IUInt<Node>
                            where Node : Nodes.Node
                        {
                            Node UInt(uint[] value);
                        }

                        public interface IUIntNullableArrayNullable<Node>
                            : IUInt<Node>
                            where Node : Nodes.Node
                        {
                            Node UInt(uint?[] value);
                        }

                        public interface IULongArray<Node>
                            where Node : Nodes.Node
                        {
                            Node ULong(ulong[] value);
                        }

                        public interface IULongNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node ULong(ulong?[] value);
                        }

                        public interface IULongArrayNullable<Node>
                            : IULong<Node>
                            where Node : Nodes.Node
                        {
                            Node ULong(ulong[] value);
                        }

                        public interface IULongNullableArrayNullable<Node>
                            : IULong<Node>
                            where Node : Nodes.Node
                        {
                            Node ULong(ulong?[] value);
                        }

                        public interface IUShortArray<Node>
                            where Node : Nodes.Node
                        {
                            Node UShort(ushort[] value);
                        }

                        public interface IUShortNullableArray<Node>
                            where Node : Nodes.Node
                        {
                            Node UShort(ushort?[] value);
                        }

                        public interface IUShortArrayNullable<Node>
                            : IUShort<Node>
                            where Node : Nodes.Node
                        {
                            Node UShort(ushort[] value);
                        }

                        public interface IUShortNullableArrayNullable<Node>
                            : IUShort<Node>
                            where Node : Nodes.Node
                        {
                            Node UShort(ushort?[] value);
                        }

                        //  Sections Fields 

                        #pragma warning disable SA1313 // Parameter names should begin with lower-case letter
                        #pragma warning disable SA1201 // Elements should appear in the correct order

                        public interface IBool<Node>
                            where Node : Nodes.Node
                        {
                            /// <summary>
                            /// Field sections hold the type-only, parameterless terminals. Only the
                            /// nullable value and nullable array states inherit them, so the Value
                            /// and ValueArray states, whose values cannot be absent, never offer a
                            /// terminal without a value.
                            /// </summary>
                            Node Bool();
                        }

                        public interface IByte<Node>
                            where Node : Nodes.Node
                        {
                            Node Byte();
                        }

                        public interface IChar<Node>
                            where Node : Nodes.Node
                        {
                            Node Char();
                        }

                        public interface IDateTime<Node>
                            where Node : Nodes.Node
                        {
                            Node DateTime();
                        }

                        public interface IDouble<Node>
                            where Node : Nodes.Node
                        {
                            Node Double();
                        }

                        public interface IFloat<Node>
                            where Node : Nodes.Node
                        {
                            Node Float();
                        }

                        public interface IInt<Node>
                            where Node : Nodes.Node
                        {
                            Node Int();
                        }

                        public interface ILong<Node>
                            where Node : Nodes.Node
                        {
                            Node Long();
                        }

                        public interface ISByte<Node>
                            where Node : Nodes.Node
                        {
                            Node SByte();
                        }

                        public interface IShort<Node>
                            where Node : Nodes.Node
                        {
                            Node Short();
                        }

                        public interface IString<Node>
                            where Node : Nodes.Node
                        {
                            Node String();
                        }

                        public interface ITimeSpan<Node>
                            where Node : Nodes.Node
                        {
                            Node TimeSpan();
                        }

                        public interface IUInt<Node>
                            where Node : Nodes.Node
                        {
                            Node UInt();
                        }

                        public interface IULong<Node>
                            where Node : Nodes.Node
                        {
                            Node ULong();
                        }

                        public interface IUShort<Node>
                            where Node : Nodes.Node
                        {
                            Node UShort();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Key for looking up children. An int becomes an Id token and a string a Name token
        /// through the implicit operators, so callers write node[0] or node["f1"]. Register
        /// switches on Token.Id versus Token.Name, and a token of any other subclass throws
        /// SwitchExpressionException there.
        /// </summary>
        public abstract class Token
        {
            /// <summary>
            /// Example: node[2] builds an Id token whose Value is 2, and Register resolves it
            /// directly in its id dictionary.
            /// </summary>
            public static implicit operator Token(int id) => new imp.Id(id);
            /// <summary>
            /// A null string also converts, giving a Name token whose Value is null. Dictionary
            /// lookups with a null key throw ArgumentNullException, so such a token fails in
            /// Contains and in the indexer.
            /// </summary>
            public static implicit operator Token(string name) => new imp.Name(name);

            /// <summary>
            /// Public abstract so that Register can pattern-match on the token kind, while the
            /// concrete classes stay private behind the implicit operators.
            /// </summary>
            public abstract class Id : Token
            {
                public abstract int Value { get; }
            }
            public abstract class Name : Token
            {
                public abstract string Value { get; }
            }

            /// <summary>
            /// Private concrete tokens. Outside code obtains them only through the implicit
            /// conversions above.
            /// </summary>
            private static class imp
            {
                public class Id : Token.Id
                {
                    /// <summary>
                    /// Stores the id as given; no range check happens here, and a negative or
                    /// unused id simply misses in the Register later.
                    /// </summary>
                    public Id(int id) => Value = id;
                    public override int Value { get; }
                }

                public class Name : Token.Name
                {
                    /// <summary>
                    /// Stores the name as given, including null; lookups compare it through the
                    /// name dictionary's default string equality.
                    /// </summary>
                    public Name(string name) => Value = name;
                    public override string Value { get; }
                }
            }
        }

        /// <summary>
        /// Forwards INode members to a held node, so subclasses can add behaviour around an
        /// existing tree. Replicate and TryGetType are not forwarded: calls through INode get the
        /// interface defaults, so a Wrapper throws NotSupportedException on Replicate and reports
        /// no type, whatever the wrapped node supports.
        /// </summary>
        public abstract class Wrapper : INode
        {
            private readonly INode _Node;

            /// <summary>
            /// Stores the node as given; every member dereferences it, so a null node surfaces as
            /// NullReferenceException on first use rather than here.
            /// </summary>
            public Wrapper(INode node) => _Node = node;

            public int             Id    => _Node.Id;
            public string          Name  => _Node.Name;
            public bool            Contains(Token id) => _Node.Contains(id);
            public int             Count => _Node.Count;
            public INode           this[Token id] => _Node[id];
            public object          Get() => _Node.Get();
            public T               Get<T>() => _Node.Get<T>();
            public bool            TryGet<T>([NotNullWhen(true)] out T value) => _Node.TryGet<T>(out value);
            public bool            TryGetName(out string name) => _Node.TryGetName(out name);
            public bool            Is<T>([NotNullWhen(true)] out INode<T> node) => _Node.Is<T>(out node);
            public INode<T>        As<T>() => _Node.As<T>();
            public IEnumerator<INode>   GetEnumerator() => _Node.GetEnumerator();
            /// <summary>
            /// The non-generic enumerator casts this to IEnumerable&lt;INode&gt; and so goes
            /// through the generic member above, which yields the wrapped node's children.
            /// </summary>
            IEnumerator IEnumerable.    GetEnumerator() => ((IEnumerable<INode>)this).GetEnumerator();
        }
        
        /// <summary>
        /// State shared by Value&lt;T&gt; and Container: a nullable id and a label. Fields are
        /// internal so that the container's set-once Id and private Name setter can write them
        /// directly.
        /// </summary>
        protected internal abstract class Node
        {
            /// <summary>
            /// Null means the node has not been placed in a parent yet. Container's Id setter
            /// accepts a value only while this is null, which makes each branch attachable once.
            /// </summary>
            internal int?  _Id;
            /// <summary>
            /// Starts as the empty string rather than null, so Name never returns null unless a
            /// caller passes null explicitly.
            /// </summary>
            internal string  _Label = string.Empty;

            /// <summary>
            /// Used by branches: the id stays null until Append assigns one.
            /// </summary>
            protected Node() {}
         
            /// <summary>
            /// Used by roots (id 0) and by every node created through Register, which passes the
            /// slot it has just reserved.
            /// </summary>
            protected Node(int id) => _Id = id;

            /// <summary>
            /// Init-only setter, usable in object initialisers such as new Value&lt;T&gt;(id,
            /// value) { Label = name } and from derived constructors, but not after construction.
            /// </summary>
            public string Label { init => _Label = value; }
        }

        [DebuggerTypeProxy(typeof(Value<>.NodeDebugView))]
        [DebuggerDisplay(       "{_Value, nq}"
                       , Name = "{DebugName, nq}"
                       , Type = "{DebugType, nq}"
                       )]

        protected partial class Value<T>
            : Node
            , INode<T>
        {
            /// <summary>
            /// Holds the payload; Set replaces it in place, and Get and INode&lt;T&gt;.Value read
            /// it back.
            /// </summary>
            private T _Value = default!;

            /// <summary>
            /// Every leaf gets an id at construction, and Register passes the slot it reserved, so
            /// reading Id on a leaf does not fail the way an unattached branch's does.
            /// </summary>
            public Value(int id, T value)
                : base(id) => _Value = value;

            /// <summary>
            /// Delegates to Get&lt;string&gt;, so the debugger and string interpolation show the
            /// value in whatever string form that conversion produces.
            /// </summary>
            public override string ToString() => Get<string>();
            /// <summary>
            /// Overwrites the value without touching id or label. A later Replicate copies whatever
            /// value is current at that moment.
            /// </summary>
            public void Set(T value) => _Value = value;

            /// <summary>
            /// Debugger label for the node. Example: id 3 labelled f1 shows "[3] {f1}", because the
            /// tripled braces in the interpolation produce literal braces around the name; an
            /// unlabelled node shows just "[3]".
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string DebugName
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(Name))
                        return $"[{Id}]";

                    return $"[{Id}] {{{Name}}}";
                }
            }

            /// <summary>
            /// Cached per closed generic type; DebugType inspects it to unwrap Nullable&lt;T&gt;.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Type ValueType => typeof(T);

            /// <summary>
            /// Debugger type label. Example: for T = int? the definition test matches
            /// Nullable&lt;&gt;, so the result is "Int32" plus '?', giving "Int32?". For T = int or
            /// T = string the plain Name is returned: "Int32" or "String".
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string DebugType
            {
                get
                {
                    if  ( !ValueType.IsGenericType
                        || ValueType.GetGenericTypeDefinition() != typeof(Nullable<>)
                        )
                        return ValueType.Name;

                    return ValueType.GetGenericArguments()[0].Name + '?';
                }
            }

            /// <summary>
            /// The null-forgiving read is backed by the constructor, which always sets the id.
            /// </summary>
            public int Id   => _Id!.Value;
            public string Name => _Label;

            /// <summary>
            /// Leaves have no children, so every lookup answers false and Count is 0.
            /// </summary>
            public bool               Contains(INode.Token id)       => false;
            public int                Count => 0;
            /// <summary>
            /// Any indexing of a leaf throws InvalidOperationException rather than
            /// KeyNotFoundException, which lets callers tell a leaf apart from a missing child.
            /// </summary>
            public INode              this[INode.Token id]           => throw new InvalidOperationException();
            /// <summary>
            /// Boxes the value; for a nullable T with no value, boxing produces null.
            /// </summary>
            public object             Get()                          => _Value!;
            /// <summary>
            /// Assigns the label to the out parameter first and then tests it, so a blank label
            /// still comes back in name alongside the false result.
            /// </summary>
            public bool               TryGetName(out string name) => !string.IsNullOrWhiteSpace(name = _Label);
            /// <summary>
            /// True only if this leaf implements INode&lt;Other&gt;. Example: a Value&lt;int?&gt;
            /// matches Is&lt;int?&gt;, but not Is&lt;int&gt;.
            /// </summary>
            public bool               Is<Other>([NotNullWhen(true)] out INode<Other> node) => (node = this as INode<Other>) is not null;
            /// <summary>
            /// Returns null instead of throwing when the cast fails; GetValues relies on AllOf
            /// having checked the same cast beforehand.
            /// </summary>
            public INode<Other>       As<Other>() => (this as INode<Other>)!;

            /// <summary>
            /// Always true, because typeof(T) is never null; Parser, however, matches the typed
            /// leaves before it asks for a type at all.
            /// </summary>
            public bool TryGetType([NotNullWhen(true)] out Type type)
            {
                return (type = typeof(T)) is not null;
            }

            /// <summary>
            /// Explicit implementation: the typed value is reached only through INode&lt;T&gt;,
            /// which is how Replicate and Parser read it after their type switches.
            /// </summary>
            T             INode<T>.Value => _Value;
            /// <summary>
            /// Leaves enumerate as empty, so a Parser that falls back to container handling for an
            /// unrecognised leaf type visits no children.
            /// </summary>
            IEnumerator<INode> IEnumerable<INode>.GetEnumerator() => Enumerable.Empty<INode>().GetEnumerator();
            IEnumerator IEnumerable.                              GetEnumerator() => ((IEnumerable<INode>)this).GetEnumerator();

            /// <summary>
            /// Debugger view listing only id, name and boxed value, instead of the raw fields.
            /// </summary>
            private class NodeDebugView
            {
                private readonly INode _Node;
                public NodeDebugView(INode node) => _Node = node;
                public int Id => _Node.Id;
                public string Name => _Node.Name;
                public object Value => _Node.Get();
            }
        }
        
        [DebuggerTypeProxy(typeof(Container.ContainerDebugView))]
        [DebuggerDisplay(       "{Get(), nq}"
                       , Name = "{DebugName, nq}"
                       )]
        protected internal partial class Container
            : Node
            , INode
        {
            /// <summary>
            /// Optional declared element type. It is null for an untyped container, copied by
            /// Replicate, reported by TryGetType, required to be null by TryGetSingle, and required
            /// to be set by IsEmptyOf.
            /// </summary>
            private          Type?    _Type;

            /// <summary>
            /// Same "[id] {name}" format as for leaves. Reading Id on an unattached branch throws
            /// inside the debugger display, so such a branch shows an evaluation error instead of a
            /// label.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string DebugName
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(Name))
                        return $"[{Id}]";

                    return $"[{Id}] {{{Name}}}";
                }
            }

            /// <summary>
            /// Owns this container's children and their id and name maps; every append goes through
            /// it, so ids stay dense from 0.
            /// </summary>
            private readonly Register _Register = new();

            /// <summary>
            /// Constructors that take an id serve roots and the children created by
            /// AppendContainer; the others leave _Id null for later attachment.
            /// </summary>
            private Container(int id, Type? type = null)
                : base(id)
                => _Type = type;

            /// <summary>
            /// Chains to the id constructor and then sets the label through the init-only Label
            /// setter.
            /// </summary>
            private Container(int id, string name, Type? type = null)
                : this(id, type)
                => Label = name;

            /// <summary>
            /// Leaves the id unset; the only way to give such a container an id is Append or
            /// Append(name, ...) on a parent.
            /// </summary>
            private Container(Type? type = null)
                => _Type = type;

            private Container(string name, Type? type = null)
                : this(type)
                => Label = name;

            /// <summary>
            /// Roots always get id 0 and, with it, a permanently fixed id.
            /// </summary>
            public static INode.Container CreateRoot()                             => new(0, null);
            public static INode.Container CreateRoot(Type type)                    => new(0, type);
            public static INode.Container CreateRoot(string name)                  => new(0, name, null);
            public static INode.Container CreateRoot(string name, Type type)       => new(0, name, type);
            /// <summary>
            /// Branches get no id and must be attached with Append before their Id can be read.
            /// </summary>
            public static INode.Container CreateBranch()                           => new(null);
            public static INode.Container CreateBranch(Type type)                  => new(type);
            public static INode.Container CreateBranch(string name)                => new(name, null);
            public static INode.Container CreateBranch(string name, Type type)     => new(name, type);

            
            /// <summary>
            /// Same string form as for leaves: the result of Get&lt;string&gt;.
            /// </summary>
            public override string ToString() => Get<string>();

            /// <summary>
            /// The factory receives the slot that Register reserves, which equals the child count
            /// before the add. Example: on a container with two children, AppendValue(5) creates a
            /// Value&lt;int&gt; with id 2 and returns it as INode&lt;int&gt;.
            /// </summary>
            public INode<T>            AppendValue<T>(T value)
                => _Register.Add(_ => new Value<T>(_, value));
            /// <summary>
            /// Sets both the leaf's label and the Register's name entry. A name already in use
            /// makes the name dictionary throw ArgumentException; by then the leaf has already been
            /// stored under its new id and Count has grown.
            /// </summary>
            public INode<T>            AppendValue<T>(string name, T value)
                => _Register.Add(name, _ => new Value<T>(_, value) { Label = name });

            /// <summary>
            /// The child is created with its id already set, so it never needs Append; the child
            /// container is returned so that callers can fill it.
            /// </summary>
            public INode.Container AppendContainer(Type? type = null)
                => _Register.Add(_ => new Container(_, type));
            /// <summary>
            /// Same as above, with typeof(T) recorded as the child's declared element type.
            /// </summary>
            public INode.Container AppendContainer<T>()
                => _Register.Add(_ => new Container(_, typeof(T)));
            /// <summary>
            /// Named child container: the name is stored on the child as its label and in this
            /// Register for lookup by string.
            /// </summary>
            public INode.Container AppendContainer(string name, Type? type = null)
                => _Register.Add(name, _ => new Container(_, name, type));
            public INode.Container AppendContainer<T>(string name)
                => _Register.Add(name, _ => new Container(_, name, typeof(T)));
            /// <summary>
            /// Adds each element as an unnamed Value&lt;T&gt; to this container and returns this
            /// container, not a new one. Example: AppendContainer(1, 2, 3) on an empty container
            /// adds three Value&lt;int&gt; leaves with ids 0, 1 and 2.
            /// </summary>
            public INode.Container AppendContainer<T>(params T[] values) { foreach (var value in values) _Register.Add(_ => new Value<T>(_, value)); return this; }
            /// <summary>
            /// Attaches an existing branch, using its own label as lookup name when it is not
            /// blank. The id is assigned inside the factory, which runs before the index insert, so
            /// a branch that already has an id, such as a root or a branch appended before, throws
            /// InvalidOperationException and leaves this Register unchanged.
            /// </summary>
            public INode.Container Append(INode.Container branch)
            {
                if (branch.TryGetName(out var name))
                    return _Register.Add(name, _ => { branch.Id = _; return branch;});
                else
                    return _Register.Add(_ => { branch.Id = _; return branch; });
            }
            /// <summary>
            /// Like Append, but the given name replaces the branch's own label and is used for
            /// lookup. The id is still set once only, so a branch cannot be placed under two
            /// parents.
            /// </summary>
            public INode.Container Append(string name, INode.Container branch)
                => _Register.Add(name,  _ => { branch.Id = _; branch.Name = name; return branch; });

            /// <summary>
            /// Set-once id: the getter throws while the id is unset, and the private setter throws
            /// once it is set, so a container's id can change from null to a value exactly one
            /// time.
            /// </summary>
            public int     Id     { get => _Id    ?? throw new InvalidOperationException();      private set => _Id    = _Id    is null    ? value        : throw new InvalidOperationException();  }
            /// <summary>
            /// Private setter, so only Append(name, branch) can rename a container after it has
            /// been constructed.
            /// </summary>
            public string  Name   { get => _Label;                                                private set => _Label = value; }

            /// <summary>
            /// These members forward to Register, so Token handling, KeyNotFoundException for
            /// unknown keys and the count all come from there.
            /// </summary>
            public bool               Contains(INode.Token id)               => _Register.Contains(id);
            public int                Count                                  => _Register.Count;
            public INode              this[INode.Token id]                   => _Register[id];

            /// <summary>
            /// An empty container gives an empty object array. Otherwise the result comes from
            /// Get&lt;object&gt;, so any exception that conversion raises propagates to the caller
            /// here.
            /// </summary>
            public object             Get()                                  => _Register.Count <= 0 ? Array.Empty<object>() : Get<object>()!;
            /// <summary>
            /// Returns false for an empty container, for a null result, and for any exception
            /// thrown by Get&lt;Other&gt;, which the catch-all swallows so that the caller sees
            /// only the boolean.
            /// </summary>
            public virtual bool       TryGet<Other>([NotNullWhen(true)] out Other value)
            {
                try
                {
                    value = _Register.Count <= 0 ? default! : Get<Other>()!;
                    return _Register.Count > 0 && value is not null;
                }
                catch  
                {
                    value = default!;
                    return false;
                }
            }
            /// <summary>
            /// Same rule as for leaves: the label is assigned to name first, and true means it is
            /// non-blank.
            /// </summary>
            public bool               TryGetName(out string name) => !string.IsNullOrWhiteSpace(name = _Label);
            /// <summary>
            /// Casts the container itself to INode&lt;T&gt;; the result is true only when the
            /// container implements that typed interface.
            /// </summary>
            public bool               Is<T>([NotNullWhen(true)] out INode<T> node) => (node = this as INode<T>) is not null;
            public INode<T>           As<T>() => (this as INode<T>)!;

            /// <summary>
            /// Deep copy into a new branch. It keeps the name and the declared type, re-creates
            /// each leaf with its current value and name, and replicates child containers
            /// recursively. A child of any other node type throws SwitchExpressionException.
            /// </summary>
            public INode              Replicate()
            {
                // The copy is always a branch, even when the source is a root, so its Id throws
                // until the copy is appended somewhere. It copies the label only when that label
                // is non-blank.
                var container = TryGetName(out var name)
                    ? _Type is null ? INode.CreateBranch(name) : INode.CreateBranch(name, _Type)
                    : _Type is null ? INode.CreateBranch()     : INode.CreateBranch(_Type)
                    ;
                // Children are re-added in the Register's enumeration order, and the copy hands
                // out fresh ids from 0 in that order.
                foreach (var node in _Register)
                {
                    // Named and unnamed children go through separate switches, so a child keeps
                    // both its lookup name and its label in the copy. Nested containers are
                    // replicated first and then attached with Append, which assigns their ids in
                    // the new parent.
                    INode appended =
                        node.TryGetName(out var index)
                        ? node switch
                          {
                              INode<short>         x => container.AppendValue<short>(index, x.Value),
                              INode<short?>        x => container.AppendValue<short?>(index, x.Value),
                              INode<int>           x => container.AppendValue<int>(index, x.Value),
                              INode<int?>          x => container.AppendValue<int?>(index, x.Value),
                              INode<float>         x => container.AppendValue<float>(index, x.Value),
                              INode<float?>        x => container.AppendValue<float?>(index, x.Value),
                              INode<double>        x => container.AppendValue<double>(index, x.Value),
                              INode<double?>       x => container.AppendValue<double?>(index, x.Value),
                              INode<string>        x => container.AppendValue<string>(index, x.Value),
                              INode<bool>          x => container.AppendValue<bool>(index, x.Value),
                              INode<bool?>         x => container.AppendValue<bool?>(index, x.Value),
                              INode<sbyte>         x => container.AppendValue<sbyte>(index, x.Value),
                              INode<sbyte?>        x => container.AppendValue<sbyte?>(index, x.Value),
                              INode<byte>          x => container.AppendValue<byte>(index, x.Value),
                              INode<byte?>         x => container.AppendValue<byte?>(index, x.Value),
                              INode<ushort>        x => container.AppendValue<ushort>(index, x.Value),
                              INode<ushort?>       x => container.AppendValue<ushort?>(index, x.Value),
                              INode<uint>          x => container.AppendValue<uint>(index, x.Value),
                              INode<uint?>         x => container.AppendValue<uint?>(index, x.Value),
                              INode<long>          x => container.AppendValue<long>(index, x.Value),
                              INode<long?>         x => container.AppendValue<long?>(index, x.Value),
                              INode<ulong>         x => container.AppendValue<ulong>(index, x.Value),
                              INode<ulong?>        x => container.AppendValue<ulong?>(index, x.Value),
                              INode<TimeSpan>      x => container.AppendValue<TimeSpan>(index, x.Value),
                              INode<TimeSpan?>     x => container.AppendValue<TimeSpan?>(index, x.Value),
                              INode<DateTime>      x => container.AppendValue<DateTime>(index, x.Value),
                              INode<DateTime?>     x => container.AppendValue<DateTime?>(index, x.Value),
                              INode<char>          x => container.AppendValue<char>(index, x.Value),
                              INode<char?>         x => container.AppendValue<char?>(index, x.Value),
                              INode.Container      x => container.Append(index, (x.Replicate() as INode.Container)!),
                              _ => throw new SwitchExpressionException(node)
                          }
                          : node switch
                          {
                              INode<short>         x => container.AppendValue<short>(x.Value),
                              INode<short?>        x => container.AppendValue<short?>(x.Value),
                              INode<int>           x => container.AppendValue<int>(x.Value),
                              INode<int?>          x => container.AppendValue<int?>(x.Value),
                              INode<float>         x => container.AppendValue<float>(x.Value),
                              INode<float?>        x => container.AppendValue<float?>(x.Value),
                              INode<double>        x => container.AppendValue<double>(x.Value),
                              INode<double?>       x => container.AppendValue<double?>(x.Value),
                              INode<string>        x => container.AppendValue<string>(x.Value),
                              INode<bool>          x => container.AppendValue<bool>(x.Value),
                              INode<bool?>         x => container.AppendValue<bool?>(x.Value),
                              INode<sbyte>         x => container.AppendValue<sbyte>(x.Value),
                              INode<sbyte?>        x => container.AppendValue<sbyte?>(x.Value),
                              INode<byte>          x => container.AppendValue<byte>(x.Value),
                              INode<byte?>         x => container.AppendValue<byte?>(x.Value),
                              INode<ushort>        x => container.AppendValue<ushort>(x.Value),
                              INode<ushort?>       x => container.AppendValue<ushort?>(x.Value),
                              INode<uint>          x => container.AppendValue<uint>(x.Value),
                              INode<uint?>         x => container.AppendValue<uint?>(x.Value),
                              INode<long>          x => container.AppendValue<long>(x.Value),
                              INode<long?>         x => container.AppendValue<long?>(x.Value),
                              INode<ulong>         x => container.AppendValue<ulong>(x.Value),
                              INode<ulong?>        x => container.AppendValue<ulong?>(x.Value),
                              INode<TimeSpan>      x => container.AppendValue<TimeSpan>(x.Value),
                              INode<TimeSpan?>     x => container.AppendValue<TimeSpan?>(x.Value),
                              INode<DateTime>      x => container.AppendValue<DateTime>(x.Value),
                              INode<DateTime?>     x => container.AppendValue<DateTime?>(x.Value),
                              INode<char>          x => container.AppendValue<char>(x.Value),
                              INode<char?>         x => container.AppendValue<char?>(x.Value),
                              INode.Container      x => container.Append((x.Replicate() as INode.Container)!),
                              _ => throw new SwitchExpressionException(node)
                          }
                       ;
                }
                // Returned as INode. Nested calls cast it back to INode.Container before appending
                // the copy.
                return container;
            }

            /// <summary>
            /// True exactly when a declared type was given at construction; the null-forgiving
            /// assignment only satisfies the nullable annotation.
            /// </summary>
            public bool TryGetType([NotNullWhen(true)] out Type type) => (type = _Type!) is not null;

            /// <summary>
            /// Children come from Register's enumerator, so Parser and Replicate see them in the
            /// same order.
            /// </summary>
            public IEnumerator<INode>   GetEnumerator() => _Register.GetEnumerator();
            IEnumerator IEnumerable.    GetEnumerator() => ((IEnumerable<INode>)this).GetEnumerator();

            /// <summary>
            /// Compares runtime types against the first child. Value&lt;int&gt; and
            /// Value&lt;int?&gt; count as different. For an empty Register, Any is false before
            /// First is ever called, so the result is false instead of an exception.
            /// </summary>
            private bool IsMixed<Other>()
                => _Register.Any( node => node.GetType() != _Register.First().GetType());

            /// <summary>
            /// Succeeds only for an untyped container with exactly one child whose untyped value is
            /// an Other. A null payload fails the pattern, so the result is false with a default
            /// value.
            /// </summary>
            private bool TryGetSingle<Other>([NotNullWhen(true)] out Other value)
                => (value = _Type is null && _Register.Count == 1 && _Register[0].Get<object>() is Other cast ? cast : default!)
                    is not null;

            /// <summary>
            /// Collects each child's untyped value in Register order; a child whose
            /// Get&lt;object&gt; throws stops the whole call.
            /// </summary>
            private object[] GetObjects<Other>()
                => _Register.Select(node => node.Get<object>()!)
                            .ToArray();

            /// <summary>
            /// True when every child is an INode&lt;T&gt;. For an empty container, All returns
            /// true.
            /// </summary>
            private bool AllOf<Other, T>()
                => _Register.All(node => node.Is<T>(out _))
                ;

            /// <summary>
            /// Reads each child through As&lt;T&gt;. A child that is not INode&lt;T&gt; gives null
            /// there, and the .Value access throws NullReferenceException; AllOf tests the same
            /// condition.
            /// </summary>
            private T[] GetValues<Other, T>()
                => _Register.Select(node => node.As<T>().Value)
                            .ToArray();

            /// <summary>
            /// True only for a container that declares exactly T and has no children. Example: a
            /// branch created with typeof(int) and nothing appended gives true for T = int and
            /// false for T = int?.
            /// </summary>
            private bool IsEmptyOf<Other, T>()
                => _Type is not null                                    //  Type is given (could be anything)
                && !_Register.Any()
                && _Type == typeof(T)
                ;

            /// <summary>
            /// Shows the children directly under the container in the debugger; RootHidden hides
            /// the intermediate array node.
            /// </summary>
            private class ContainerDebugView
            {
                private readonly INode.Container _Container;
                public          ContainerDebugView(INode.Container container) => _Container = container;
                [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
                public          INode[] Nodes => _Container.AsEnumerable().ToArray();
            }

            /// <summary>
            /// Two maps: id to node for storage, and name to id for named lookups. Ids are the
            /// insertion count at the moment of adding, and nothing here removes entries, so they
            /// run 0, 1, 2 and so on without gaps.
            /// </summary>
            protected class Register
                : IEnumerable<INode>
            {
                /// <summary>
                /// Keyed by the dense ids; Count and enumeration both come from this map.
                /// </summary>
                private readonly Dictionary<int   , INode>   _Index = new();
                /// <summary>
                /// Only named children appear here. Several ids may be unnamed, but one name maps
                /// to exactly one id, because Dictionary.Add rejects duplicates.
                /// </summary>
                private readonly Dictionary<string, int>   _Name  = new();

                #region Adding

                /// <summary>
                /// Reserves id = current count, lets the factory build the node with that id, then
                /// stores it. If the factory throws, nothing is stored and the same id is offered
                /// again on the next add.
                /// </summary>
                private int Add<T>(Func<int, T> factory, out T node)
                    where T : INode
                {
                    var id = _Index.Count;
                    _Index.Add(id, node = factory(id));
                    return id;
                }
                /// <summary>
                /// Unnamed add; the node can still be reached by its id token.
                /// </summary>
                public T Add<T>(Func<int, T> factory)
                    where T : INode
                {
                    Add(factory, out var node);
                    return node;
                }
                /// <summary>
                /// The id entry is written before the name entry. A duplicate name therefore throws
                /// ArgumentException after the node has been stored by id, leaving it reachable by
                /// id but not by the name.
                /// </summary>
                public T Add<T>(string name, Func<int, T> factory)
                    where T : INode
                {
                    _Name.Add(name, Add(factory, out var node));
                    return node;
                }

                #endregion
                #region Indexing

                /// <summary>
                /// Looks up the node by id, so an unknown id throws KeyNotFoundException, then
                /// checks that its declared type is exactly _T. A Wrapper fails here, because it
                /// reports no type.
                /// </summary>
                private bool Contains<T, _T>(int id) => _Index[id].TryGetType(out var type) && type == typeof(_T);
                /// <summary>
                /// Compares labels with the invariant culture, a culture-sensitive comparison
                /// rather than an ordinal one.
                /// </summary>
                private bool Contains<T>(int id, string name) => _Index[id].TryGetName(out var other) && string.Equals(other, name, StringComparison.InvariantCulture);
                /// <summary>
                /// Requires both the exact type and a matching name on the same slot.
                /// </summary>
                private bool Contains<T, _T>(int id, string name) => Contains<T, _T>(id) && Contains<T>(id, name);
                internal static bool Contains<T, _T>(Type type) => type == typeof(_T);
                /// <summary>
                /// True if the type equals either argument. Example: with _T1 = int and _T2 = int?,
                /// both typeof(int) and typeof(int?) match.
                /// </summary>
                internal static bool Contains<T, _T1, _T2>(Type type) => Contains<T, _T1>(type) || Contains<T, _T2>(type);

                #endregion

                /// <summary>
                /// Picks the dictionary by token kind: ids are tested directly, names against the
                /// name map.
                /// </summary>
                public bool Contains(INode.Token id) => id switch
                    {
                        INode.Token.Id   cast => _Index.ContainsKey(cast.Value),
                        INode.Token.Name cast => _Name .ContainsKey(cast.Value),
                        _ => throw new SwitchExpressionException(id)
                    };
                /// <summary>
                /// Names resolve in two steps, name to id and id to node. Either lookup throws
                /// KeyNotFoundException when the key is missing.
                /// </summary>
                public INode this[INode.Token id] => id switch
                    {
                        INode.Token.Id   cast => _Index[cast.Value],
                        INode.Token.Name cast => _Index[_Name[cast.Value]],
                        _ => throw new SwitchExpressionException(id)
                    };

                /// <summary>
                /// Equals the next id to be handed out, because ids are assigned densely from 0.
                /// </summary>
                public int              Count => _Index.Count;

                /// <summary>
                /// The dictionary's value enumerator is boxed and cast to the generic interface
                /// that it implements.
                /// </summary>
                public IEnumerator<INode> GetEnumerator() => (IEnumerator<INode>)_Index.Values.GetEnumerator();
                IEnumerator IEnumerable.  GetEnumerator() => ((IEnumerable<INode>)this).GetEnumerator();
                
                /// <summary>
                /// Combines a clock time and an optional offset. With a non-zero offset the ticks
                /// are read as local time at that offset: 10:00 with +02:00 becomes 10:00+02:00,
                /// which is 08:00 UTC. DateTime.MinValue and MaxValue map directly to the
                /// DateTimeOffset limits, because shifting them by an offset would fall outside the
                /// range that DateTimeOffset accepts.
                /// </summary>
                internal static DateTimeOffset    UTC<T   >((DateTime Time, TimeSpan? Offset) tuple) => tuple.Offset is not null && tuple.Offset != TimeSpan.Zero
                                                                                                      ? tuple.Time == DateTime.MinValue ? DateTimeOffset.MinValue
                                                                                                      : tuple.Time == DateTime.MaxValue ? DateTimeOffset.MaxValue
                                                                                                      : new DateTimeOffset(tuple.Time.Ticks, tuple.Offset.Value)
                                                                                                      : new DateTimeOffset(tuple.Time);
                /// <summary>
                /// Returns the stored clock time unchanged, ignoring the offset.
                /// </summary>
                internal static DateTime          Local<T >((DateTime Time, TimeSpan? Offset) tuple) => tuple.Time;
                /// <summary>
                /// Example: a null offset gives TimeSpan.Zero, while OffsetOrNull below keeps the
                /// null.
                /// </summary>
                internal static TimeSpan          Offset<T>((DateTime Time, TimeSpan? Offset) tuple) => tuple.Offset ?? TimeSpan.Zero;
                internal static TimeSpan?         OffsetOrNull<T>((DateTime Time, TimeSpan? Offset) tuple) => tuple.Offset;
            }
        }

        /// <summary>
        /// Depth-first visitor. Subclasses implement the callbacks, and Parse drives them: each
        /// typed leaf raises one Value call, and each other node raises EnterContainer, then the
        /// calls for its children, then LeaveContainer, so enter and leave calls always come in
        /// nested pairs.
        /// </summary>
        public abstract class Parser
        {
            /// <summary>
            /// Four overloads cover every mix of optional name and declared type. Parse chooses by
            /// TryGetName and TryGetType, so a blank label arrives as no name.
            /// </summary>
            protected abstract void EnterContainer(int level, int id, int count);
            protected abstract void EnterContainer(int level, int id, int count, Type type);
            protected abstract void EnterContainer(int level, int id, int count, string name);
            protected abstract void EnterContainer(int level, int id, int count, string name, Type type);
            /// <summary>
            /// Called after all children of the container most recently entered, which lets
            /// implementations keep a stack matching EnterContainer.
            /// </summary>
            protected abstract void LeaveContainer();
            /// <summary>
            /// Each value type has a plain and a nullable overload, each with and without a name.
            /// The name overload is used only when the leaf's label is non-blank. Level is the
            /// depth, id is the slot within the parent, and count is the number of children the
            /// parent holds.
            /// </summary>
            protected abstract void Value(int level, int id, int count, short value);
            protected abstract void Value(int level, int id, int count, short value, string name);
            protected abstract void Value(int level, int id, int count, short? value);
            protected abstract void Value(int level, int id, int count, short? value, string name);
            protected abstract void Value(int level, int id, int count, int value);
            protected abstract void Value(int level, int id, int count, int value, string name);
            protected abstract void Value(int level, int id, int count, int? value);
            protected abstract void Value(int level, int id, int count, int? value, string name);
            protected abstract void Value(int level, int id, int count, float value);
            protected abstract void Value(int level, int id, int count, float value, string name);
            protected abstract void Value(int level, int id, int count, float? value);
            protected abstract void Value(int level, int id, int count, float? value, string name);
            protected abstract void Value(int level, int id, int count, double value);
            protected abstract void Value(int level, int id, int count, double value, string name);
            protected abstract void Value(int level, int id, int count, double? value);
            protected abstract void Value(int level, int id, int count, double? value, string name);
            protected abstract void Value(int level, int id, int count, string value);
            protected abstract void Value(int level, int id, int count, string value, string name);
            protected abstract void Value(int level, int id, int count, bool value);
            protected abstract void Value(int level, int id, int count, bool value, string name);
            protected abstract void Value(int level, int id, int count, bool? value);
            protected abstract void Value(int level, int id, int count, bool? value, string name);
            protected abstract void Value(int level, int id, int count, sbyte value);
            protected abstract void Value(int level, int id, int count, sbyte value, string name);
            protected abstract void Value(int level, int id, int count, sbyte? value);
            protected abstract void Value(int level, int id, int count, sbyte? value, string name);
            protected abstract void Value(int level, int id, int count, byte value);
            protected abstract void Value(int level, int id, int count, byte value, string name);
            protected abstract void Value(int level, int id, int count, byte? value);
            protected abstract void Value(int level, int id, int count, byte? value, string name);
            protected abstract void Value(int level, int id, int count, ushort value);
            protected abstract void Value(int level, int id, int count, ushort value, string name);
            protected abstract void Value(int level, int id, int count, ushort? value);
            protected abstract void Value(int level, int id, int count, ushort? value, string name);
            protected abstract void Value(int level, int id, int count, uint value);
            protected abstract void Value(int level, int id, int count, uint value, string name);
            protected abstract void Value(int level, int id, int count, uint? value);
            protected abstract void Value(int level, int id, int count, uint? value, string name);
            protected abstract void Value(int level, int id, int count, long value);
            protected abstract void Value(int level, int id, int count, long value, string name);
            protected abstract void Value(int level, int id, int count, long? value);
            protected abstract void Value(int level, int id, int count, long? value, string name);
            protected abstract void Value(int level, int id, int count, ulong value);
            protected abstract void Value(int level, int id, int count, ulong value, string name);
            protected abstract void Value(int level, int id, int count, ulong? value);
            protected abstract void Value(int level, int id, int count, ulong? value, string name);
            protected abstract void Value(int level, int id, int count, TimeSpan value);
            protected abstract void Value(int level, int id, int count, TimeSpan value, string name);
            protected abstract void Value(int level, int id, int count, TimeSpan? value);
            protected abstract void Value(int level, int id, int count, TimeSpan? value, string name);
            protected abstract void Value(int level, int id, int count, DateTime value);
            protected abstract void Value(int level, int id, int count, DateTime value, string name);
            protected abstract void Value(int level, int id, int count, DateTime? value);
            protected abstract void Value(int level, int id, int count, DateTime? value, string name);
            protected abstract void Value(int level, int id, int count, char value);
            protected abstract void Value(int level, int id, int count, char value, string name);
            protected abstract void Value(int level, int id, int count, char? value);
            protected abstract void Value(int level, int id, int count, char? value, string name);
            /// <summary>
            /// The caller supplies level, id and count for the starting node. Example: a root
            /// parsed with level 0 that has two leaves produces EnterContainer at level 0, then
            /// Value calls at level 1 with ids 0 and 1 and count 2, then LeaveContainer.
            /// </summary>
            protected void Parse(INode node, int level, int id, int count)
            {
                // Type patterns over INode<T>: leaves of the listed types take a case, and
                // anything else, including containers, wrappers and leaves of unlisted types,
                // takes the default branch.
                switch (node)
                {
                    // Pattern order matters only for nodes implementing several INode<T>; a
                    // Value<short> matches this case and no other.
                    case INode<short         > x:        if (node.TryGetName(out var _short         ))  Value(level, id, count,  x.Value                   , _short         );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<short?        > x:        if (node.TryGetName(out var r_short        ))  Value(level, id, count,  x.Value                   , r_short        );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<int           > x:        if (node.TryGetName(out var _int           ))  Value(level, id, count,  x.Value                   , _int           );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<int?          > x:        if (node.TryGetName(out var r_int          ))  Value(level, id, count,  x.Value                   , r_int          );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<float         > x:        if (node.TryGetName(out var _float         ))  Value(level, id, count,  x.Value                   , _float         );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<float?        > x:        if (node.TryGetName(out var r_float        ))  Value(level, id, count,  x.Value                   , r_float        );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<double        > x:        if (node.TryGetName(out var _double        ))  Value(level, id, count,  x.Value                   , _double        );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<double?       > x:        if (node.TryGetName(out var r_double       ))  Value(level, id, count,  x.Value                   , r_double       );   else     Value(level, id, count,  x.Value                   );  break;
                    // A string leaf whose boxed value is null is reported through the string
                    // overloads with an explicitly typed null, with or without its name. Non-null
                    // strings follow the same name-or-not split as the other types.
                    case INode<string        > x:        if((x.Get() is null)                 && node.TryGetName(out var @null  ))  Value(level, id, count,  default(string)!            , @null          );   else
                                                         if((x.Get() is null)                                                   )  Value(level, id, count,  default(string)!            );   else
                                                         if (node.TryGetName(out var _string                      ))              Value(level, id, count,  x.Value                   , _string        );   else
                                                                                                                                      Value(level, id, count,  x.Value                   );   break;
                    case INode<bool          > x:        if (node.TryGetName(out var _bool          ))  Value(level, id, count,  x.Value                   , _bool          );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<bool?         > x:        if (node.TryGetName(out var r_bool         ))  Value(level, id, count,  x.Value                   , r_bool         );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<sbyte         > x:        if (node.TryGetName(out var _sbyte         ))  Value(level, id, count,  x.Value                   , _sbyte         );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<sbyte?        > x:        if (node.TryGetName(out var r_sbyte        ))  Value(level, id, count,  x.Value                   , r_sbyte        );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<byte          > x:        if (node.TryGetName(out var _byte          ))  Value(level, id, count,  x.Value                   , _byte          );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<byte?         > x:        if (node.TryGetName(out var r_byte         ))  Value(level, id, count,  x.Value                   , r_byte         );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<ushort        > x:        if (node.TryGetName(out var _ushort        ))  Value(level, id, count,  x.Value                   , _ushort        );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<ushort?       > x:        if (node.TryGetName(out var r_ushort       ))  Value(level, id, count,  x.Value                   , r_ushort       );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<uint          > x:        if (node.TryGetName(out var _uint          ))  Value(level, id, count,  x.Value                   , _uint          );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<uint?         > x:        if (node.TryGetName(out var r_uint         ))  Value(level, id, count,  x.Value                   , r_uint         );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<long          > x:        if (node.TryGetName(out var _long          ))  Value(level, id, count,  x.Value                   , _long          );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<long?         > x:        if (node.TryGetName(out var r_long         ))  Value(level, id, count,  x.Value                   , r_long         );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<ulong         > x:        if (node.TryGetName(out var _ulong         ))  Value(level, id, count,  x.Value                   , _ulong         );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<ulong?        > x:        if (node.TryGetName(out var r_ulong        ))  Value(level, id, count,  x.Value                   , r_ulong        );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<TimeSpan      > x:        if (node.TryGetName(out var _TimeSpan      ))  Value(level, id, count,  x.Value                   , _TimeSpan      );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<TimeSpan?     > x:        if (node.TryGetName(out var r_TimeSpan     ))  Value(level, id, count,  x.Value                   , r_TimeSpan     );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<DateTime      > x:        if (node.TryGetName(out var _DateTime      ))  Value(level, id, count,  x.Value                   , _DateTime      );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<DateTime?     > x:        if (node.TryGetName(out var r_DateTime     ))  Value(level, id, count,  x.Value                   , r_DateTime     );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<char          > x:        if (node.TryGetName(out var _char          ))  Value(level, id, count,  x.Value                   , _char          );   else     Value(level, id, count,  x.Value                   );  break;
                    case INode<char?         > x:        if (node.TryGetName(out var r_char         ))  Value(level, id, count,  x.Value                   , r_char         );   else     Value(level, id, count,  x.Value                   );  break;
                    // Treats the node as a container. A Value<decimal> also lands here: TryGetType
                    // reports decimal, EnterContainer is called with that type, no children are
                    // enumerated, and LeaveContainer follows at once.
                    default:
                        // Picks the EnterContainer overload from the two optional parts. Example:
                        // a named untyped branch "b" calls the name-only overload, and an unnamed
                        // root without a type calls the bare overload.
                        if (node.TryGetName(out var only_name))
                            if (node.TryGetType(out var type))
                                EnterContainer(level, id, count, only_name, type);
                            else
                                EnterContainer(level, id, count, only_name);
                        else
                            if (node.TryGetType(out var only_type))
                                EnterContainer(level, id, count, only_type);
                            else
                                EnterContainer(level, id, count);

                        // Children are visited in enumeration order, one level deeper. Each child
                        // passes its own Id and its parent's Count, so every sibling reports the
                        // same count.
                        foreach (var child in node)
                            Parse(child, level + 1, child.Id, node.Count);                       
                        // Runs after the last child's callbacks, closing the matching
                        // EnterContainer. An exception in a child callback skips it.
                        LeaveContainer();

                        break;
                }
            }
        }
    }
}

/*
 * Renders an INode hierarchy as indented text with box-drawing branches, one line per container or
 * value. ToTree builds a private Tree whose constructor runs the inherited Parse, which calls back
 * EnterContainer, Value and LeaveContainer, and each callback appends to one shared StringBuilder.
 * Two stacks carry state between callbacks: prefix segments that draw the vertical rails, and the
 * path of names or ids handed to the optional converter. Every EnterContainer must be paired with
 * a LeaveContainer, because that call pops both stacks. Named string values that match a sensitive
 * label are masked, but only when no converter is supplied.
 */
using static Cyleno.DM.Requester.Authorization.Authorization;

using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Cyleno.DM.Requester.Interaction;

/// <summary>
/// Helper methods for converting <see cref="INode"/> object to more readable string.
/// </summary>
public static class NodeExtensions
{
    #region fields

    #region properties

    /// <summary>
    /// Labels checked against value names: a named string value whose name contains any of them is
    /// masked when no converter is supplied.
    /// </summary>
    private static readonly String[] _SensitiveNames = [ Public.Label.User.Password, Public.Label.User.Token ];
    /// <summary>
    /// Text written in place of a masked value; it still goes through ValueToString, so a
    /// multi-line mask would be framed like any other string.
    /// </summary>
    private static readonly String _SensitiveMask    = Public.Label.User.PasswordMask;

    #endregion

    #region methods

    /// <summary>
    /// Substring test that ignores case, so any name that merely contains a label also matches, not
    /// only an exact name.
    /// </summary>
    private static Boolean IsSensitive(String name)
    {
        return Array.Exists(_SensitiveNames, sensitive => name.Contains(sensitive, StringComparison.OrdinalIgnoreCase));
    }

    #endregion

    #endregion

    #region methods

    /// <summary>
    /// Converts <see cref="INode"/> to tree-like string.
    /// </summary>
    /// <param name="node"> <see cref="INode"/> instance. </param>
    /// <returns>
    /// Tree-like string.
    /// </returns>
    public static String ToTree(this INode node)
    {
        // Uses the identity converter, so named sensitive strings show the mask instead of their
        // value.
        return new Tree(node).ToString();
    }

    /// <summary>
    /// Converts <see cref="INode"/> to tree-like string.
    /// </summary>
    /// <param name="node">      <see cref="INode"/> instance. </param>
    /// <param name="converter"> Node value node converter. First argument is relatove node path, second is original value. </param>
    /// <returns>
    /// Tree-like string.
    /// </returns>
    public static String ToTree(this INode node, Func<String[], String, String> converter)
    {
        // With a converter, masking is off. The converter receives the root-first path of
        // container and value names or ids, plus the already formatted value text (for example
        // "null", or a framed multi-line block), and its return value is written as is.
        return new Tree(node, converter).ToString();
    }

    #endregion

    #region class

    /// <summary>
    /// Parsing runs inside the constructor, so a Tree is fully rendered once it is built and
    /// ToString only returns the accumulated text. Each instance is single-use, because its builder
    /// and stacks are never reset.
    /// </summary>
    private class Tree : INode.Parser
    {
        #region static classes

        /// <summary>
        /// Box-drawing characters used to render the tree.
        /// </summary>
        private static class Symbol
        {
            #region static properties

            public static readonly Char   _r_l   = '─';
            public static readonly Char   u_d_   = '│';
            public static readonly Char   urd_   = '├';
            public static readonly Char   ur__   = '└';
            public static readonly Char   _rd_   = '┌';
            public static readonly Char   Rur__  = '╰';
            public static readonly Char   R_rd_  = '╭';
            public static readonly Char   Du_d_  = '┆';
            /// <summary>
            /// Written for null strings and for nullable values without a value.
            /// </summary>
            public static readonly String _Null  = "null";
            /// <summary>
            /// Empty segment used as the root's prefix and as the stem lead at level 0, so a
            /// level-0 value gets only "─ ".
            /// </summary>
            public static readonly String _Indent = String.Empty;

            #endregion
        }

        #endregion

        #region fields

        /// <summary>
        /// Receives every line in callback order; earlier lines are never rewritten.
        /// </summary>
        private readonly StringBuilder _Builder = new StringBuilder();

        /// <summary>
        /// Called for each value with its path and formatted text; the default returns the text
        /// unchanged.
        /// </summary>
        private readonly Func<String[], String, String> _Converter;
        /// <summary>
        /// Set only by the converter constructor, before Parse runs, so the masking decision is
        /// fixed for the whole render.
        /// </summary>
        private          Boolean _ConverterSpecifed;

        /// <summary>
        /// One segment per open container, pushed on entry and popped in LeaveContainer; joined
        /// root-first, the segments form the indentation of every line below that container.
        /// </summary>
        private readonly Stack<String> _Prefix = new Stack<String>();
        /// <summary>
        /// Holds the ids or names of open containers, plus the current value's own entry while it
        /// is written; reversed, it gives the root-first path for the converter.
        /// </summary>
        private readonly Stack<String> _Path = new Stack<String>();

        #endregion

        #region constructors

        /// <summary>
        /// Field initializers run before this body, so the builder and stacks already exist when
        /// Parse starts calling back.
        /// </summary>
        public Tree(INode root)
        {
            _Converter = (path, value) => value;
            Parse(root, 0, 0, 1);
        }

        public Tree(INode root, Func<String[], String, String> converter)
        {
            _Converter = converter;
            _ConverterSpecifed = true;
            Parse(root, 0, 0, 1);
        }

        #endregion

        #region methods

        /// <summary>
        /// A non-last child leaves a rail "│  " for its descendants, the last child leaves three
        /// spaces so the rail stops below it, and the root adds nothing. For example, id 2 of count
        /// 3 pushes three spaces, while id 0 of count 3 pushes "│  ".
        /// </summary>
        private void AppendPrefix(Int32 level, Int32 id, Int32 count) => _Prefix.Push(level != 0 ? $"{(count - 1 == id ? " " : Symbol.u_d_)}  " : Symbol._Indent);

        /// <summary>
        /// Stack enumeration is top-first, so Reverse puts the root segment first. For example, a
        /// stack holding the root's empty segment, then "│  ", then three spaces gives "│     ".
        /// </summary>
        private String GetPrefix() => _Prefix.Reverse().Aggregate(new StringBuilder(), (builder, part) => builder.Append(part)).ToString();

        /// <summary>
        /// The root gives "─ ", the last sibling "└─ " and any other sibling "├─ ".
        /// </summary>
        private static String GetStem(Int32 level, Int32 id, Int32 count) => $"{(level == 0 ? Symbol._Indent : count - 1 == id ? Symbol.ur__ : Symbol.urd_)}{Symbol._r_l} ";

        /// <summary>
        /// Display names for value and container types. A type missing here makes the indexer throw
        /// KeyNotFoundException during rendering, so a new Value overload also needs an entry.
        /// </summary>
        private static readonly Dictionary<Type, String> _Convertion = new Dictionary<Type, String>
        {
            [typeof(Double)]    = "double",
            [typeof(Double?)]   = "double?",
            [typeof(Single)]    = "float",
            [typeof(Single?)]   = "float?",
            [typeof(Int32)]     = "int",
            [typeof(Int32?)]    = "int?",
            [typeof(Int64)]     = "long",
            [typeof(Int64?)]    = "long?",
            [typeof(UInt32)]    = "uint",
            [typeof(UInt32?)]   = "uint?",
            [typeof(UInt64)]    = "ulong",
            [typeof(UInt64?)]   = "ulong?",
            [typeof(Boolean)]   = "bool",
            [typeof(Boolean?)]  = "bool?",
            [typeof(String)]    = "string",
            [typeof(Int16)]     = "short",
            [typeof(Int16?)]    = "short?",
            [typeof(UInt16)]    = "ushort",
            [typeof(UInt16?)]   = "ushort?",
            [typeof(SByte)]     = "sbyte",
            [typeof(SByte?)]    = "sbyte?",
            [typeof(Byte)]      = "byte",
            [typeof(Byte?)]     = "byte?",
            [typeof(Char)]      = "Char",
            [typeof(Char?)]     = "char?",
            [typeof(DateTime)]  = "DateTime",
            [typeof(DateTime?)] = "DateTime?",
            [typeof(TimeSpan)]  = "TimeSpan",
            [typeof(TimeSpan?)] = "TimeSpan?"
        };

        private void AppendPath(String name) => _Path.Push(name);
        /// <summary>
        /// Level-0 lines skip prefix and stem, so the root container is printed as its bare label.
        /// </summary>
        private void AppendLine(Int32 level, Int32 id, Int32 count, String name) => (level == 0 ? _Builder : _Builder.Append(GetPrefix()).Append(GetStem(level, id, count))).AppendLine(name);

        /// <summary>
        /// Each overload writes the header line before pushing, so the header uses the parent's
        /// prefix while its children use the extended one. Unnamed containers put their id in the
        /// path; named ones put their name.
        /// </summary>
        private void ContainerToLine(Int32 level, Int32 id, Int32 count) { AppendLine(level, id, count, $"{id}"); AppendPrefix(level, id, count); AppendPath($"{id}"); }
        private void ContainerToLine(Int32 level, Int32 id, Int32 count, Type type) { AppendLine(level, id, count, $"{id} : {_Convertion[type]}"); AppendPrefix(level, id, count); AppendPath($"{id}"); }
        /// <summary>
        /// For level 1, id 1, count 2 and name b under the root, this writes "└─ 1 { b }" and
        /// pushes three spaces, so that container's children start with "   ".
        /// </summary>
        private void ContainerToLine(Int32 level, Int32 id, Int32 count, String name) { AppendLine(level, id, count, $"{id} {{ {name} }}"); AppendPrefix(level, id, count); AppendPath(name); }
        private void ContainerToLine(Int32 level, Int32 id, Int32 count, String name, Type type) { AppendLine(level, id, count, $"{id} {{ {name} }} : {_Convertion[type]}"); AppendPrefix(level, id, count); AppendPath(name); }

        /// <summary>
        /// Never returns null, which the null-forgiving use in ValueToLine relies on.
        /// </summary>
        private static String ValueToString<T>(T value) where T : struct => value.ToString() ?? Symbol._Null;

        private static String ValueToString<T>(T? value) where T : struct => value.HasValue ? value.Value.ToString() ?? Symbol._Null : Symbol._Null;

        /// <summary>
        /// Single-line strings pass through unchanged. Multi-line strings become a framed block
        /// that starts with a newline, so the block begins on its own line.
        /// </summary>
        private String ValueToString(String? value)
        {
            if (value == null)
                return Symbol._Null;
            // Splits only on the exact Environment.NewLine sequence; any other line break stays
            // inside a line.
            var Array = value.Split(Environment.NewLine, StringSplitOptions.None);
            // Each line is drawn under the enclosing container's prefix plus a rail: the first
            // line with "┌─ ", the last with "└─ " and middle lines with "│  ". For lines a and b
            // under an empty prefix, the result is a newline, "│  ┌─ a", a newline and "│  └─ b".
            return Array == null || Array.Length <= 1
                ? value
                : Array.Select((line, id) =>
                             id == 0
                                 ? $"{Symbol._rd_}{Symbol._r_l} {line}"
                                 : id == Array.Length - 1
                                     ? $"{Symbol.ur__}{Symbol._r_l} {line}"
                                     : $"{Symbol.u_d_}  {line}")
                       .Aggregate(new StringBuilder(), (builder, line) => builder.Append($"{Environment.NewLine}{GetPrefix()}{Symbol.u_d_}  {line}"), builder => builder.ToString());
        }



        /// <summary>
        /// Writes one value line as prefix, stem, id, optional "{ name }", then type and text.
        /// Single-line values read like "int : 5". A multi-line block starts with a newline, so the
        /// type comes first as " : string" and the block follows on its own lines.
        /// </summary>
        private void ValueToLine<T>(Int32 level, Int32 id, Int32 count, String? value, String? name = null)
        {
            // Pushed so the converter's path ends with this value's own name or id; it is popped
            // again below to keep the stack balanced.
            AppendPath(name ?? $"{id}");

            // Unlike container headers, values always get prefix and stem, even at level 0. For
            // level 1, id 0, count 2, name a and Int32 5 under the root, the line is "├─ 0 { a }
            // int : 5", and the converter path ends with "a".
            _Builder.Append(GetPrefix())
                    .Append(GetStem(level, id, count))
                    .Append($"{id} ")
                    .Append(name == null ? String.Empty : "{ " + name + " } ")
                    .Append(value!.StartsWith(Environment.NewLine) ? 
                                " : " + _Convertion[typeof(T)] + _Converter.Invoke(_Path.Reverse().ToArray(), value) : 
                                _Convertion[typeof(T)] + " : " + _Converter.Invoke(_Path.Reverse().ToArray(), value))
                    .AppendLine();

            _Path.Pop();
        }

        #region override

        /// <summary>
        /// Container callbacks from the base parser; each of them must be matched by one
        /// LeaveContainer call.
        /// </summary>
        protected override void EnterContainer(Int32 level, Int32 id, Int32 count) => ContainerToLine(level, id, count);
        protected override void EnterContainer(Int32 level, Int32 id, Int32 count, Type type) => ContainerToLine(level, id, count, type);
        protected override void EnterContainer(Int32 level, Int32 id, Int32 count, String name) => ContainerToLine(level, id, count, name);
        protected override void EnterContainer(Int32 level, Int32 id, Int32 count, String name, Type type) => ContainerToLine(level, id, count, name, type);
        protected override void Value(Int32 level, Int32 id, Int32 count, Int16 value) => ValueToLine<Int16>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Int16 value, String name) => ValueToLine<Int16>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Int16? value) => ValueToLine<Int16?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Int16? value, String name) => ValueToLine<Int16?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Int32 value) => ValueToLine<Int32>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Int32 value, String name) => ValueToLine<Int32>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Int32? value) => ValueToLine<Int32?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Int32? value, String name) => ValueToLine<Int32?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Single value) => ValueToLine<Single>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Single value, String name) => ValueToLine<Single>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Single? value) => ValueToLine<Single?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Single? value, String name) => ValueToLine<Single?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Double value) => ValueToLine<Double>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Double value, String name) => ValueToLine<Double>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Double? value) => ValueToLine<Double?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Double? value, String name) => ValueToLine<Double?>(level, id, count, ValueToString(value), name);
        /// <summary>
        /// Unnamed strings are never masked, because there is no name to test.
        /// </summary>
        protected override void Value(Int32 level, Int32 id, Int32 count, String? value) => ValueToLine<String>(level, id, count, ValueToString(value));

        /// <summary>
        /// Masking applies only to named strings, and only without a converter; when a converter is
        /// supplied, it receives the real value.
        /// </summary>
        protected override void Value(Int32 level, Int32 id, Int32 count, String? value, String name) => ValueToLine<String>(level, id, count, IsSensitive(name) && !_ConverterSpecifed
                                                                                              ? ValueToString(_SensitiveMask)
                                                                                              : ValueToString(value), name);

        protected override void Value(Int32 level, Int32 id, Int32 count, Boolean value) => ValueToLine<Boolean>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Boolean value, String name) => ValueToLine<Boolean>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Boolean? value) => ValueToLine<Boolean?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Boolean? value, String name) => ValueToLine<Boolean?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, SByte value) => ValueToLine<SByte>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, SByte value, String name) => ValueToLine<SByte>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, SByte? value) => ValueToLine<SByte?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, SByte? value, String name) => ValueToLine<SByte?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Byte value) => ValueToLine<Byte>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Byte value, String name) => ValueToLine<Byte>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Byte? value) => ValueToLine<Byte?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Byte? value, String name) => ValueToLine<Byte?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt16 value) => ValueToLine<UInt16>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt16 value, String name) => ValueToLine<UInt16>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt16? value) => ValueToLine<UInt16?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt16? value, String name) => ValueToLine<UInt16?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt32 value) => ValueToLine<UInt32>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt32 value, String name) => ValueToLine<UInt32>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt32? value) => ValueToLine<UInt32?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt32? value, String name) => ValueToLine<UInt32?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Int64 value) => ValueToLine<Int64>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Int64 value, String name) => ValueToLine<Int64>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Int64? value) => ValueToLine<Int64?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Int64? value, String name) => ValueToLine<Int64?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt64 value) => ValueToLine<UInt64>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt64 value, String name) => ValueToLine<UInt64>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt64? value) => ValueToLine<UInt64?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, UInt64? value, String name) => ValueToLine<UInt64?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, TimeSpan value) => ValueToLine<TimeSpan>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, TimeSpan value, String name) => ValueToLine<TimeSpan>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, TimeSpan? value) => ValueToLine<TimeSpan?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, TimeSpan? value, String name) => ValueToLine<TimeSpan?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, DateTime value) => ValueToLine<DateTime>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, DateTime value, String name) => ValueToLine<DateTime>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, DateTime? value) => ValueToLine<DateTime?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, DateTime? value, String name) => ValueToLine<DateTime?>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Char value) => ValueToLine<Char>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Char value, String name) => ValueToLine<Char>(level, id, count, ValueToString(value), name);
        protected override void Value(Int32 level, Int32 id, Int32 count, Char? value) => ValueToLine<Char?>(level, id, count, ValueToString(value));
        protected override void Value(Int32 level, Int32 id, Int32 count, Char? value, String name) => ValueToLine<Char?>(level, id, count, ValueToString(value), name);
        /// <summary>
        /// Pops both stacks, restoring the parent's indentation and path. A call without a matching
        /// EnterContainer throws on an empty stack, and a missing call leaves later lines misdrawn.
        /// </summary>
        protected override void LeaveContainer() { _Prefix.Pop(); _Path.Pop(); }

        #endregion

        #region object

        /// <summary>
        /// Returns the text built during construction; repeated calls give the same string.
        /// </summary>
        public override String ToString() => _Builder.ToString();

        #endregion

        #endregion
    }

    #endregion
}

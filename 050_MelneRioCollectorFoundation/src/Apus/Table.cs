/*
 * Builds table queries through a fluent chain of node types whose methods only permit legal
 * orders. Function comes first, then an optional Class, then Select, then an optional Scale, which
 * needs both a lower and an upper bound in either order, then an optional explicit filter, with
 * Call available at several stops. Every node in one chain shares a single Core created by the
 * table's CreateCore. Each step writes its setting into that Core and returns the next node, and
 * Call hands the Core back to the table's Apply to get the records. The node types are abstract,
 * the private imp classes implement them, and the section interfaces name each step.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Table 
{
    /// <summary>
    /// Derived tables supply the per-query state through CreateCore and run it through Apply; the
    /// chains shown reach Apply through Core.Apply.
    /// </summary>
    protected abstract Core CreateCore();
    protected abstract Task<IEnumerable<Record>> Apply(Core core);

    public abstract UInt32 Id { get; }
    public abstract String Name { get; }

    /// <summary>
    /// Accumulates one chain's settings and keeps the table that created it. That is how Apply can
    /// pass the Core back to the same table.
    /// </summary>
    protected abstract class Core
    {
        readonly Table _Table;

        [NotNull]
        public abstract void SetClass(String value);

        [NotNull]
        public abstract void SetScale(String value);

        [NotNull]
        public abstract void SetLower<T>(T value);

        [NotNull]
        public abstract void SetUpper<T>(T value);

        [NotNull]
        public abstract void SetExplicitFilter(String value);

        public Core([NotNull] Table table)
        {
            _Table = table;
        }

        [NotNull]
        public Task<IEnumerable<Record>> Apply()
        {
            // Delegates to the owning table's protected Apply and passes this Core, so the table
            // reads back whatever the chain has set.
            return _Table.Apply(this);
        }
    }

    public static class node
    {
        /// <summary>
        /// Base of every chain step; it holds the shared Core and offers the setters that write
        /// into it.
        /// </summary>
        public abstract class Node
        {
            private readonly Table.Core _Core;

            private Node(Table.Core core)
            {
                _Core = core;
            }

            /// <summary>
            /// Starts a new chain by asking the table for a fresh Core.
            /// </summary>
            protected Node([NotNull] Table table) :
                this(table.CreateCore())
            {
            }

            /// <summary>
            /// Continues an existing chain by sharing the previous node's Core, so all later steps
            /// write into the same query. Branching from an earlier node also writes into that one
            /// Core.
            /// </summary>
            protected Node([NotNull] Table.node.Node node) :
                this(node._Core)
            {
            }

            /// <summary>
            /// Each setter writes one value into the shared Core and returns the node passed in, so
            /// an override can record a value and move to the next node in one expression.
            /// </summary>
            [NotNull]
            protected N SetClass<N>([NotNull] String value, [NotNull] N node) where N : Table.node.Node
            {
                _Core.SetClass(value);
                return node;
            }

            [NotNull]
            protected N SetScale<N>([NotNull] String value, [NotNull] N node) where N : Table.node.Node
            {
                _Core.SetScale(value);
                return node;
            }

            [NotNull]
            protected N SetLower<T, N>(T value, [NotNull] N node) where N : Table.node.Node
            {
                _Core.SetLower<T>(value);
                return node;
            }

            [NotNull]
            protected N SetUpper<T, N>(T value, [NotNull] N node) where N : Table.node.Node
            {
                _Core.SetUpper<T>(value);
                return node;
            }

            [NotNull]
            protected N SetExplicitFilter<N>([NotNull] String value, [NotNull] N node) where N : Table.node.Node
            {
                _Core.SetExplicitFilter(value);
                return node;
            }

            [ItemNotNull]
            [NotNull]
            protected Task<IEnumerable<Record>> DoApply()
            {
                return _Core.Apply();
            }
        }

        /// <summary>
        /// The entry node. It can call straight away, choose a class, or select without a class.
        /// </summary>
        public abstract class Function :
            Node,
            section.Call,
            section.Class<node.Class>,
            section.Select<Where>
        {
            [ItemNotNull]
            [NotNull]
            public abstract Task<IEnumerable<Record>> Call();

            [NotNull]
            public abstract Class Class([NotNull] String name);

            [NotNull]
            public abstract Where Select();

            protected Function([NotNull] Table table) :
                base(table)
            {
            }
        }

        /// <summary>
        /// Reached after a class is set; only Call or Select follow.
        /// </summary>
        public abstract class Class :
            Node,
            section.Call,
            section.Select<Where>
        {
            [ItemNotNull]
            [NotNull]
            public abstract Task<IEnumerable<Record>> Call();

            [NotNull]
            public abstract Where Select();

            public Class([NotNull] Node node) :
                base(node)
            {
            }
        }

        /// <summary>
        /// Reached after Select, which records nothing. It can call, choose a scale, or jump to a
        /// final explicit filter.
        /// </summary>
        public abstract class Where :
            Node,
            section.Call,
            section.Scale<Scale>,
            section.Filter<Final>
        {
            [ItemNotNull]
            [NotNull]
            public abstract Task<IEnumerable<Record>> Call();

            [NotNull]
            public abstract Scale Scale([NotNull] String name);

            [NotNull]
            public abstract Final Explicit([NotNull] String filter);

            public Where([NotNull] Node node) :
                base(node)
            {
            }
        }

        /// <summary>
        /// Bounds here are typed as Object; As&lt;T&gt; switches the chain to typed bounds before
        /// either bound is set.
        /// </summary>
        public abstract class Scale :
            Node,
            section.Lower<Lower<Object>, Object>,
            section.Upper<Upper<Object>, Object>
        {
            [NotNull]
            public abstract Lower<Object> Lower([NotNull] Object value);

            [NotNull]
            public abstract Upper<Object> Upper([NotNull] Object value);

            /// <summary>
            /// Records nothing on the Core; it only changes the type that the following bound calls
            /// accept.
            /// </summary>
            [NotNull]
            public abstract Scale<T> As<T>();

            public Scale([NotNull] Node node) : base(node)
            {
            }
        }

        /// <summary>
        /// Same step as Scale, but the bound values are typed as T.
        /// </summary>
        public abstract class Scale<T> :
            Node,
            section.Lower<Lower<T>, T>,
            section.Upper<Upper<T>, T>
        {
            [NotNull]
            public abstract Lower<T> Lower([NotNull] T value);

            [NotNull]
            public abstract Upper<T> Upper([NotNull] T value);

            protected Scale([NotNull] Node node) : base(node)
            {
            }
        }

        /// <summary>
        /// Has no Call, so a chain that sets a lower bound must also set an upper bound before it
        /// can run.
        /// </summary>
        public abstract class Lower<T> :
            Node,
            section.Upper<Range, T>
        {
            [NotNull]
            public abstract Range Upper([NotNull] T value);

            protected Lower([NotNull] Node node) : base(node)
            {
            }
        }

        /// <summary>
        /// Mirror of Lower: after an upper bound, a lower bound is required before the chain can
        /// run.
        /// </summary>
        public abstract class Upper<T> :
            Node,
            section.Lower<Range, T>
        {
            [NotNull]
            public abstract Range Lower([NotNull] T value);

            protected Upper([NotNull] Node node) : base(node)
            {
            }
        }

        /// <summary>
        /// Both bounds are set. The chain can run now or add a final explicit filter.
        /// </summary>
        public abstract class Range :
            Node,
            section.Call,
            section.Filter<Final>
        {
            [ItemNotNull]
            [NotNull]
            public abstract Task<IEnumerable<Record>> Call();

            [NotNull]
            public abstract Final Explicit([NotNull] String filter);

            protected Range([NotNull] Node node) : base(node)
            {
            }
        }

        /// <summary>
        /// The last step; only Call remains.
        /// </summary>
        public abstract class Final :
            Node,
            section.Call
        {
            [ItemNotNull]
            [NotNull]
            public abstract Task<IEnumerable<Record>> Call();

            protected Final([NotNull] Node node) : base(node)
            {
            }
        }
    }

    /// <summary>
    /// The concrete nodes returned by the chain. Each one forwards to the shared helpers and passes
    /// itself as the base of the next node.
    /// </summary>
    private static class imp
    {
        public class Function : node.Function
        {
            public Function(Table table) : base(table)
            {
            }

            public override Task<IEnumerable<Record>> Call()
            {
                return DoApply();
            }

            public override node.Class Class(string name)
            {
                // The new Class node is built before SetClass runs, which is harmless because both
                // nodes share the same Core.
                return SetClass(name, new imp.Class(this));
            }

            public override node.Where Select()
            {
                // Select only advances the chain; nothing is written to the Core.
                return new imp.Where(this);
            }
        }

        public class Class : node.Class
        {
            public Class([NotNull] node.Node node) : base(node)
            {
            }

            public override Task<IEnumerable<Record>> Call()
            {
                return DoApply();
            }

            public override node.Where Select()
            {
                return new imp.Where(this);
            }
        }

        public class Where : node.Where
        {
            public Where([NotNull] node.Node node) : base(node)
            {
            }

            public override Task<IEnumerable<Record>> Call()
            {
                return DoApply();
            }

            public override node.Scale Scale(string name)
            {
                return SetScale(name, new imp.Scale(this));
            }

            public override node.Final Explicit(string filter)
            {
                return SetExplicitFilter(filter, new imp.Final(this));
            }
        }

        public class Scale : node.Scale
        {
            public Scale([NotNull] node.Node node) : base(node)
            {
            }

            public override node.Lower<object> Lower(object value)
            {
                // T is inferred as Object here, so the untyped path uses the same SetLower as the
                // typed one.
                return SetLower(value, new imp.Lower<object>(this));
            }

            public override node.Upper<object> Upper(object value)
            {
                return SetUpper(value, new imp.Upper<object>(this));
            }

            public override node.Scale<T> As<T>()
            {
                return new imp.Scale<T>(this);
            }
        }

        public class Scale<T> : node.Scale<T>
        {
            public Scale([NotNull] node.Node node) : base(node)
            {
            }

            public override node.Lower<T> Lower(T value)
            {
                return SetLower(value, new imp.Lower<T>(this));
            }

            public override node.Upper<T> Upper(T value)
            {
                return SetUpper(value, new imp.Upper<T>(this));
            }
        }

        public class Lower<T> : node.Lower<T>
        {
            public Lower([NotNull] node.Node node) : base(node)
            {
            }

            public override node.Range Upper(T value)
            {
                // After the lower bound, setting the upper bound completes the range.
                return SetUpper(value, new imp.Range(this));
            }
        }

        public class Upper<T> : node.Upper<T>
        {
            public Upper([NotNull] node.Node node) : base(node)
            {
            }

            public override node.Range Lower(T value)
            {
                return SetLower(value, new imp.Range(this));
            }
        }

        public class Range : node.Range
        {
            public Range([NotNull] node.Node node) : base(node)
            {
            }

            public override Task<IEnumerable<Record>> Call()
            {
                return DoApply();
            }

            public override node.Final Explicit(string filter)
            {
                return SetExplicitFilter(filter, new imp.Final(this));
            }
        }

        public class Final : node.Final
        {
            public Final([NotNull] node.Node node) : base(node)
            {
            }

            public override Task<IEnumerable<Record>> Call()
            {
                return DoApply();
            }
        }
    }

    /// <summary>
    /// One interface per chain step. The generic Node parameter names the node type that step
    /// returns, which is what restricts the order in which a chain can be written.
    /// </summary>
    public static class section
    {
        public interface Call
        {
            Task<IEnumerable<Record>> Call();
        }

        public interface Class<Node> where Node : Table.node.Node
        {
            Node Class(String name);
        }

        public interface Filter<Node> where Node : Table.node.Node
        {
            Node Explicit(String filter);
        }

        public interface Lower<Node, T> where Node : Table.node.Node
        {
            Node Lower(T value);
        }

        public interface Scale<Node> where Node : Table.node.Node
        {
            Node Scale(String name);
        }

        public interface Select<Node> where Node : Table.node.Node
        {
            Node Select();
        }

        public interface Upper<Node, T> where Node : Table.node.Node
        {
            Node Upper(T value);
        }
    }

    /// <summary>
    /// Each call starts an independent chain with its own new Core. For example,
    /// Function().Class("c").Select().Scale("s").As&lt;Int32&gt;().Lower(1).Upper(5).Call() records
    /// the class, the scale and the bounds 1 and 5 on one Core, then applies it.
    /// </summary>
    public Table.node.Function Function()
    {
        return new imp.Function(this);
    }
}

/*
 * Models a tabular response as rows and columns joined by fields, with each column pointing into a
 * tree of scopes. ScopeCollection resolves a lookup string in three steps: first as a scope name,
 * then as a numeric id, then as a backslash path. Root collections accept `.\` and `\` paths. Node
 * collections accept `\` and also `..\`, which is resolved in the parent. A Response enumerates
 * its rows. Empty is one shared response with nothing in it, and GetFactory and GetFactory2 return
 * Factory instances from the Management and gRPC connection namespaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC;
using MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Response : IEnumerable<Response.Row>
{
    /// <summary>
    /// Backs the shared Empty response. All three collections start empty, and the scope collection
    /// is a root, so only root path forms are accepted.
    /// </summary>
    protected class ResponseEmpty : Response
    {
        public override RowCollection Rows { get; } = new RowCollection();
        public override ColumnCollection Columns { get; } = new ColumnCollection();
        public override ScopeCollection Scopes { get; } = new ScopeCollectionRoot();
    }

    public enum FactoryState
    {
        Uninitialized,
        Initialized,
        Ready
    }

    public abstract class ScopeCollection : IEnumerable<Scope>
    {
        /// <summary>
        /// The path syntax is built from these constants: _Root is `.\`, _RelativeUp is `..\` and
        /// _RelativeDown is `\`. Segments are always separated by backslashes.
        /// </summary>
        protected static readonly Char _Point = '.';
        protected static readonly Char _Slash = '\\';
        protected static readonly String _Root = $"{_Point}{_Slash}";
        protected static readonly String _RelativeUp = $"{_Point}{_Point}{_Slash}";
        protected static readonly String _RelativeDown = $"{_Slash}";

        /// <summary>
        /// Holds a private copy of the id-to-scope map passed to the constructor.
        /// </summary>
        protected readonly Dictionary<UInt32, Scope> _Scopes;
        /// <summary>
        /// Maps the Name of every INamedScope entry to its id, so a name lookup always ends in the
        /// id table.
        /// </summary>
        protected readonly Dictionary<String, UInt32> _NamedScopes;

        protected abstract Scope ByPath(String path);

        /// <summary>
        /// Drops everything up to the first backslash, takes the next segment as the head, and
        /// looks the rest up in the head's child scopes. If the rest still contains a backslash, it
        /// is re-prefixed with `\` so the child treats it as a relative-down path. For example,
        /// `.\a\b\c` gives the head "a" and the rest `\b\c`, and the child resolves that as
        /// ["b"].Scopes["c"]. The path needs a head and at least one further segment; with a single
        /// segment, IndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
        /// </summary>
        protected static Scope Get(ScopeCollection scopes, String path)
        {
            String _Crop(String f) => f.Substring(f.IndexOf(_Slash) + 1);
            String _Trim(String i) => _RelativeDown + i;
            String _Branch(String branch) => branch.IndexOf(_Slash) < 0 ? branch : _Trim(branch);

            String tail = _Crop(path);
            String head = tail.Remove(tail.IndexOf(_Slash));
            return scopes[head].Scopes[_Branch(_Crop(tail))];
        }

        /// <summary>
        /// Copies the given dictionary, so later changes to the caller's map do not show here. Two
        /// named scopes that share a Name make ToDictionary throw ArgumentException.
        /// </summary>
        protected ScopeCollection(IDictionary<UInt32, Scope> ids)
        {
            _Scopes = new Dictionary<UInt32, Scope>(ids);

            _NamedScopes = _Scopes.Where(pair => pair.Value is INamedScope).ToDictionary(
                pair => ((INamedScope) pair.Value).Name,
                pair => pair.Key
            );
        }

        public Scope this[UInt32 id]
        {
            get
            {
                // An unknown id throws KeyNotFoundException instead of returning null.
                if (!_Scopes.ContainsKey(id))
                    throw new KeyNotFoundException("todo");

                return _Scopes[id];
            }
        }

        public Scope this[String id]
        {
            get
            {
                // A matching name always wins. For example, a scope named "5" shadows id 5.
                // Otherwise a numeric string such as "12" is read as an id and throws if that id
                // is absent. Any other string is handed to the subclass's ByPath.
                if (!_NamedScopes.ContainsKey(id))
                    return UInt32.TryParse(id, out UInt32 uid) ? this[uid] : ByPath(id);

                return _Scopes[_NamedScopes[id]];
            }
        }

        public IEnumerator<Scope> GetEnumerator() =>
            ((IEnumerable<Scope>) _Scopes.Values).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() =>
            ((IEnumerable) _Scopes.Values).GetEnumerator();
    }

    protected class ScopeCollectionRoot : ScopeCollection
    {
        public ScopeCollectionRoot() :
            this(new Dictionary<UInt32, Scope>())
        {
        }

        public ScopeCollectionRoot(IDictionary<UInt32, Scope> ids) :
            base(ids)
        {
        }

        protected override Scope ByPath(String path)
        {
            // `.\` and `\` both resolve downward from this root. For example, `\a\b` gives
            // this["a"].Scopes["b"].
            if (path.StartsWith(_Root) || path.StartsWith(_RelativeDown))
                return Get(this, path);

            // A root has no parent, so an upward path is rejected.
            if (path.StartsWith(_RelativeUp))
                throw new NotSupportedException($"The relative upgoing path '{path}' is not supported in a root scope.");

            throw new NotSupportedException($"The path '{path}' is not supported.");
        }
    }

    protected class ScopeCollectionNode : ScopeCollection
    {
        protected readonly ScopeCollection _Parent;

        public ScopeCollectionNode(IDictionary<UInt32, Scope> ids, ScopeCollection parent) :
            base(ids)
        {
            _Parent = parent;
        }

        protected override Scope ByPath(String path)
        {
            // A node only accepts relative paths, so the full root form is rejected here.
            if (path.StartsWith(_Root))
                throw new NotSupportedException($"The full path '{path}' is not supported in the node scope.");

            // Moves one level up, and the parent resolves the rest. For example, `..\a\b` becomes
            // _Parent["a"].Scopes["b"].
            if (path.StartsWith(_RelativeUp))
                return Get(_Parent, path);

            if (path.StartsWith(_RelativeDown))
                return Get(this, path);

            throw new NotSupportedException($"The path '{path}' is not supported.");
        }
    }

    public interface INamedScope
    {
        String Name { get; }
    }

    protected interface IField
    {
        void SetRow(Row row);
        void SetColumn(Column column);
    }

    /// <summary>
    /// The indexers and Insert return a Factory, so configuration calls chain until Build produces
    /// the Response. State reports a FactoryState value, and Reset is declared next to them.
    /// </summary>
    public abstract class Factory
    {
        public abstract Factory this[Object property, Object value] { get; }
        public abstract Factory this[Object @switch] { get; }

        public abstract FactoryState State { get; }

        public abstract Factory Insert(Object portion);

        public abstract Response Build();

        public abstract void Reset();
    }

    public abstract RowCollection Rows { get; }
    public abstract ColumnCollection Columns { get; }
    public abstract ScopeCollection Scopes { get; }

    /// <summary>
    /// Every read returns the same instance, which has no rows, columns or scopes.
    /// </summary>
    public static Response Empty { get; } = new ResponseEmpty();

    /// <summary>
    /// Each call creates a new factory. The two methods differ only in which connection namespace's
    /// Response.Factory they build.
    /// </summary>
    public static Factory GetFactory() =>
        new Local.Connection.Management.Response.Factory();

    public static Factory GetFactory2() =>
        new Local.Connection.gRPC.Response.Factory();

    public abstract class Row
    {
        public abstract UInt32 Id { get; }
        public abstract FieldCollection Fields { get; }
        public abstract Object? this[String id] { get; }
    }

    public abstract class Column
    {
        public abstract UInt32 Id { get; }
        public abstract FieldCollection Fields { get; }
        public abstract Scope Scope { get; }
    }

    public abstract class FieldValue
    {
        public abstract Type Type { get; }
        public abstract Object? Get();
        public abstract T? Get<T>();
    }

    public abstract class Field
    {
        public abstract UInt32 Id { get; }
        public abstract Row Row { get; }
        public abstract Column Column { get; }
        public abstract FieldValue? Value { get; }
    }

    public abstract class Scope
    {
        /// <summary>
        /// Each child's SetParent runs while this scope is still inside the base constructor, so an
        /// override sees a parent whose derived constructor has not run yet.
        /// </summary>
        protected Scope(IEnumerable<Scope> scopes)
        {
            foreach (Scope scope in scopes)
                scope.SetParent(this);
        }

        protected abstract void SetParent(Scope parent);
        public abstract UInt32 Id { get; }
        public abstract String Path { get; }
        public abstract ScopeCollection Scopes { get; }
    }

    public abstract class Subscope : Scope
    {
        protected Subscope(IEnumerable<Scope> scopes) : base(scopes)
        {
        }

        public abstract Scope Parent { get; }
    }

    public class RowCollection : IEnumerable<Row>
    {
        private readonly List<Row> _Rows;

        public RowCollection() :
            this(Enumerable.Empty<Row>())
        {
        }

        public RowCollection(IEnumerable<Row> rows)
        {
            // Copies the incoming sequence into a list, so the collection keeps the rows as they
            // were at construction; the column and field collections do the same.
            _Rows = new List<Row>(rows);
        }

        public IEnumerator<Row> GetEnumerator() =>
            ((IEnumerable<Row>) _Rows).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() =>
            ((IEnumerable) _Rows).GetEnumerator();
    }

    public class ColumnCollection : IEnumerable<Column>
    {
        private readonly List<Column> _Columns;

        public ColumnCollection() :
            this(Enumerable.Empty<Column>())
        {
        }

        public ColumnCollection(IEnumerable<Column> columns)
        {
            _Columns = new List<Column>(columns);
        }

        public IEnumerator<Column> GetEnumerator() =>
            ((IEnumerable<Column>) _Columns).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() =>
            ((IEnumerable) _Columns).GetEnumerator();
    }

    public class FieldCollection : IEnumerable<Field>
    {
        private readonly List<Field> _Fields;

        public FieldCollection(IEnumerable<Field> fields)
        {
            _Fields = new List<Field>(fields);
        }

        public IEnumerator<Field> GetEnumerator() =>
            ((IEnumerable<Field>) _Fields).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() =>
            ((IEnumerable) _Fields).GetEnumerator();
    }

    /// <summary>
    /// Enumerating a Response walks its Rows, so a foreach over a response yields Row objects.
    /// </summary>
    public IEnumerator<Row> GetEnumerator() =>
        ((IEnumerable<Row>) Rows).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() =>
        ((IEnumerable) Rows).GetEnumerator();
}

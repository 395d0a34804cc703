/*
 * Turns a stream of protobuf messages into a tabular Apus response. The Factory is configured with
 * a class name and a column map. Once both are set, it builds a scope tree of root, class subscope
 * and one terminal subscope per column. Each Insert then flattens one message into property values
 * and appends one field per mapped column as a new row. Build wraps the result in a Response,
 * where each Field object is reachable from both its Row and its Column, and rows expose values by
 * the column scopes' names.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Google.Protobuf;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
    internal class Response : Apus.Response
    {
        private readonly Apus.Response.Scope _Root;

        private readonly Apus.Response.RowCollection _Rows;

        private readonly Apus.Response.ColumnCollection _Columns;

        public Response(
            Apus.Response.Scope root,
            Dictionary<uint, Tuple<List<Apus.Response.Field>, Apus.Response.Scope>> columns,
            Dictionary<uint, List<Apus.Response.Field>> rows)
        {
            _Root = root;
            // SetRow and SetColumn run inside these Select projections, so a field gets its
            // back-references only when the collections enumerate the sequences. The factory puts
            // the same Field object in a row list and in a column list.
            _Rows = new Apus.Response.RowCollection(rows.Select(pair => new Row(pair.Key, pair.Value)));
            _Columns = new Apus.Response.ColumnCollection(columns.Select(pair => new Column(pair.Key, pair.Value.Item1, pair.Value.Item2)));
        }

        public override Apus.Response.RowCollection Rows => _Rows;

        public override Apus.Response.ColumnCollection Columns => _Columns;

        public override Apus.Response.ScopeCollection Scopes => _Root.Scopes;

        public class Factory : Apus.Response.Factory
        {
            private FactoryState _State;

            private String _Class = default(String);

            /// <summary>
            /// Maps each column key to a message property name. That name chooses the value for the
            /// column and also names its terminal scope.
            /// </summary>
            private IDictionary<UInt32, String> _Map = default(IDictionary<UInt32, String>);

            private Apus.Response.Scope _Root = default(Apus.Response.Scope);

            private Dictionary<UInt32, Tuple<List<Apus.Response.Field>, Apus.Response.Scope>> _Columns = default(Dictionary<UInt32, Tuple<List<Apus.Response.Field>, Apus.Response.Scope>>);

            private Dictionary<UInt32, List<Apus.Response.Field>> _Rows = default(Dictionary<UInt32, List<Apus.Response.Field>>);

            /// <summary>
            /// The id of the next row. It is also the base that is added to each column key to form
            /// the field ids.
            /// </summary>
            private UInt32 _Id = default(UInt32);

            public Factory() { }

            /// <summary>
            /// Accepts only "Class" and "Map". Any other key, or a value of the wrong type, throws
            /// NotSupportedException. The getter returns the factory itself so that settings can be
            /// chained.
            /// </summary>
            public override Apus.Response.Factory this[Object property, Object value]
            {
                get
                {

                    // Rebuilds the scope tree and empties the columns and rows. Setting Class or
                    // Map again after rows were inserted therefore discards those rows.
                    void _Initialize()
                    {
                        // Column scopes start at 2 because the root uses id 0 and the class
                        // subscope uses id 1. For example, the map {0: "Name", 1: "Size"} gives
                        // terminal scopes 2 and 3 under scope 1.
                        const UInt32 Shift = 0x02;

                        var Terminals = _Map.ToDictionary(
                            pair => pair.Key + Shift,
                            pair => (Apus.Response.Scope)new Subscope(pair.Key + Shift, pair.Value)
                        );

                        _Root = new Scope(new Dictionary<UInt32, Apus.Response.Scope>()
                        {
                            [0x01] = new Subscope(0x01, _Class, Terminals)
                        });
                        // Columns keep the unshifted key. Each starts with an empty field list and
                        // the terminal scope at key + 2.
                        _Columns = _Map.ToDictionary(
                            pair => pair.Key,
                            pair => new Tuple<List<Apus.Response.Field>, Apus.Response.Scope>(new List<Apus.Response.Field>(), Terminals[pair.Key + Shift])
                        );
                        _Rows = new Dictionary<UInt32, List<Apus.Response.Field>>();

                        _Id = default(UInt32);

                        _State = FactoryState.Initialized;
                    }

                    switch (property)
                    {
                        case "Class":
                            if (value is String Class)
                            {
                                _Class = Class;
                            }
                            else
                            {
                                throw new NotSupportedException("todo");
                            }
                            break;
                        case "Map":
                            if (value is IDictionary<UInt32, String> Map)
                            {
                                _Map = Map;
                            }
                            else if (value is IEnumerable<String> Names)
                            {
                                // A plain name list is numbered by position, so ["Name", "Size"]
                                // becomes {0: "Name", 1: "Size"}.
                                _Map = Names.Select((name, id) => new
                                {
                                    Id = Convert.ToUInt32(id),
                                    Name = name
                                }).ToDictionary(pair => pair.Id, pair => pair.Name);
                            }
                            else
                            {
                                throw new NotSupportedException("todo");
                            }
                            break;
                        default:
                            throw new NotSupportedException("todo");
                    }

                    // Initialization waits until both settings are present, in either order. It
                    // runs again whenever either one is set while the other is present.
                    if (_Class != null && _Map != null)
                    {
                        _Initialize();
                    }

                    return this;
                }
            }

            public override Apus.Response.Factory this[Object @switch]
            {
                get
                {
                    throw new NotSupportedException("todo");
                }
            }

            public override FactoryState State
            {
                get
                {
                    return _State;
                }
            }

            /// <summary>
            /// Class and Map must already be set, because this method reads _Map and writes to
            /// _Columns and _Rows. The portion must be a protobuf IMessage, or the cast throws
            /// InvalidCastException.
            /// </summary>
            public override Apus.Response.Factory Insert(Object portion)
            {
                var msg = (IMessage)portion;
                // keyMsg is null when the message has no field named "key" or when that field's
                // value is not a message.
                var keyMsg = msg.Descriptor.FindFieldByName("key")?.Accessor.GetValue(msg) as IMessage;

                // For a keyed message, the key message's fields come first in declaration order.
                // The outer message's fields follow in field-number order, minus the
                // lowest-numbered field. Each value is read from whichever message declares the
                // field. Keys are protobuf property names (instance_id becomes InstanceId), and a
                // name that appears in both messages makes ToDictionary throw.
                var fields = (keyMsg?.Descriptor.Fields.InDeclarationOrder()
                    .Concat(msg.Descriptor.Fields.InFieldNumberOrder().Skip(0x01)) ??
                    msg.Descriptor.Fields.InFieldNumberOrder())
                    .ToDictionary(
                        field => field.PropertyName,
                        field => field.ContainingType == msg.Descriptor
                            ? field.Accessor.GetValue(msg)
                            : field.Accessor.GetValue(keyMsg));

                if (keyMsg != null)
                {
                    // Picks the first declared key field whose proto name ends in "id", or
                    // otherwise the first declared field.
                    var key = keyMsg.Descriptor.Fields.InDeclarationOrder().FirstOrDefault(f => f.Name.EndsWith("id")) ?? keyMsg.Descriptor.Fields.InDeclarationOrder().First();
                    var className = msg.Descriptor.Name;
                    var keyName = key.PropertyName;
                    var keyValue = key.Accessor.GetValue(keyMsg).ToString();
                    // For example, message Process with key instance_id = 42 gives
                    // Process.InstanceId="42". A key such as pid, with property name Pid, does not
                    // start with "instance", so the path becomes just Process.
                    var keyId = $"{className}.{keyName}=\"{keyValue}\"";
                    if (!keyName.StartsWith("instance", StringComparison.OrdinalIgnoreCase))
                    {
                        keyId = className;
                    }
                    // Both names get the same value. Add throws if the message already had a
                    // property with either name.
                    fields.Add("__PATH", keyId);
                    fields.Add("__RELPATH", keyId);
                }
                else if (_Map.Count == 1 && _Map[0x00] == "ReturnValue")
                {
                    // A map with the single column ReturnValue at key 0 takes its value from the
                    // message's Result property.
                    fields.Add("ReturnValue", fields["Result"]);
                }

                // Each field id is _Id plus the column key. With keys 0 and 1, row 0 gets ids 0
                // and 1 and row 1 gets ids 1 and 2. A mapped name that is missing from the message
                // throws KeyNotFoundException.
                var values = _Map.ToDictionary(
                    pair => pair.Key,
                    pair => (Apus.Response.Field)new Field(_Id + pair.Key, fields[pair.Value]));

                foreach (var pair in values)
                {
                    _Columns[pair.Key].Item1.Add(pair.Value);
                }

                _Rows.Add(_Id, values.Values.ToList());

                // The first insert makes the factory Ready, so Build returns data as soon as one
                // row exists.
                if (_Id == 0x00)
                {
                    _State = FactoryState.Ready;
                }

                _Id++;

                return this;
            }

            /// <summary>
            /// Returns Apus.Response.Empty until a row has been inserted, which includes the time
            /// after Reset or after reinitialization.
            /// </summary>
            public override Apus.Response Build()
            {
                if (_State != FactoryState.Ready)
                {
                    return Apus.Response.Empty;
                }

                return new Response(_Root, _Columns, _Rows);
            }

            /// <summary>
            /// Returns the factory to its unconfigured state. Class and Map must both be set again
            /// before the next Insert.
            /// </summary>
            public override void Reset()
            {
                _Class = default(String);

                _Map = default(IDictionary<UInt32, String>);

                _Root = default(Apus.Response.Scope);

                _Columns = default(Dictionary<UInt32, Tuple<List<Apus.Response.Field>, Apus.Response.Scope>>);

                _Rows = default(Dictionary<UInt32, List<Apus.Response.Field>>);

                _Id = default(UInt32);

                _State = FactoryState.Uninitialized;
            }
        }

        private class Row : Apus.Response.Row
        {
            private readonly UInt32 _Id;

            private readonly Apus.Response.FieldCollection _Fields;

            private readonly Lazy<Dictionary<String, Object>> _Values;

            public Row(UInt32 id, IEnumerable<Apus.Response.Field> fields)
            {
                _Id = id;
                _Fields = new Apus.Response.FieldCollection(fields.Select(field =>
                {
                    (field as IField).SetRow(this);
                    return field;
                }));
                // The name-to-value map behind the indexer. It includes only fields whose column
                // scope is named, and it is built on first use because field.Column is assigned
                // during Column construction, which happens after the rows. Duplicate column names
                // throw on that first use.
                _Values = new Lazy<Dictionary<String, Object>>(() => _Fields
                    .Where(field => field.Column.Scope is INamedScope)
                    .ToDictionary(
                        field => (field.Column.Scope as INamedScope).Name,
                        field => field.Value.Get()));
            }

            public override UInt32 Id => _Id;

            public override Apus.Response.FieldCollection Fields => _Fields;

            /// <summary>
            /// A name that is not in the map throws KeyNotFoundException.
            /// </summary>
            public override Object this[String id] => _Values.Value[id];
        }

        private class Column : Apus.Response.Column
        {
            private readonly UInt32 _Id;

            private readonly Apus.Response.FieldCollection _Fields;

            private readonly Apus.Response.Scope _Scope;

            public Column(UInt32 id, IEnumerable<Apus.Response.Field> fields, Apus.Response.Scope scope)
            {
                _Id = id;
                _Fields = new Apus.Response.FieldCollection(fields.Select(field =>
                {
                    (field as IField).SetColumn(this);
                    return field;
                }));
                _Scope = scope;
            }

            public override UInt32 Id => _Id;

            public override Apus.Response.FieldCollection Fields => _Fields;

            public override Apus.Response.Scope Scope => _Scope;
        }

        /// <summary>
        /// A single cell. Row and Column start null and are assigned through the explicit IField
        /// methods while the row and column collections are built.
        /// </summary>
        private class Field : Apus.Response.Field, IField
        {
            private readonly UInt32 _Id;

            private readonly Apus.Response.FieldValue _Value;

            private Apus.Response.Row _Row;

            private Apus.Response.Column _Column;

            public Field(UInt32 id, Object value)
            {
                _Id = id;
                _Value = new FieldValue(value);
            }

            public override UInt32 Id => _Id;

            public override Apus.Response.Row Row => _Row;

            public override Apus.Response.Column Column => _Column;

            public override Apus.Response.FieldValue Value => _Value;

            void IField.SetColumn(Apus.Response.Column column)
            {
                _Column = column;
            }

            void IField.SetRow(Apus.Response.Row row)
            {
                _Row = row;
            }
        }

        private class FieldValue : Apus.Response.FieldValue
        {
            private readonly Object _Value;

            public FieldValue(Object value)
            {
                _Value = value;
            }

            /// <summary>
            /// Reports the runtime type of the stored value, so it needs a non-null value.
            /// </summary>
            public override Type Type => _Value.GetType();

            public override Object Get()
            {
                return _Value;
            }

            public override T Get<T>()
            {
                // This is a plain cast, so a boxed value unboxes only to its exact type. A stored
                // UInt32 read as Int64 throws InvalidCastException.
                return (T)_Value;
            }
        }

        /// <summary>
        /// The root of the scope tree, with fixed id 0 and path ".". Its child collection is built
        /// lazily.
        /// </summary>
        private class Scope : Apus.Response.Scope
        {
            private readonly Lazy<Apus.Response.ScopeCollection> _Scopes;

            public Scope(IDictionary<UInt32, Apus.Response.Scope> scopes) : base(scopes.Values)
            {
                _Scopes = new Lazy<Apus.Response.ScopeCollection>(() => new ScopeCollectionRoot(scopes));
            }

            /// <summary>
            /// The root has no parent, so any attempt to assign one throws.
            /// </summary>
            protected override void SetParent(Apus.Response.Scope parent)
            {
                throw new NotImplementedException("Not supported for the root scope.");
            }

            public override UInt32 Id => 0x00;

            public override String Path => ".";

            public override Apus.Response.ScopeCollection Scopes => _Scopes.Value;
        }

        /// <summary>
        /// A named scope, used for the class node and for each column. Its Name is the key that Row
        /// uses for lookups.
        /// </summary>
        private class Subscope : Apus.Response.Subscope, INamedScope
        {
            private readonly UInt32 _Id;

            private readonly String _Name;

            private readonly Lazy<Apus.Response.ScopeCollection> _Scopes;

            private Apus.Response.Scope _Parent;

            public Subscope(UInt32 id, String name) : this(id, name, new Dictionary<UInt32, Apus.Response.Scope>()) { }

            public Subscope(UInt32 id, String name, IDictionary<UInt32, Apus.Response.Scope> scopes) : base(scopes.Values)
            {
                _Id = id;
                _Name = name;
                // Built lazily because it reads the parent's Scopes, so SetParent must have run
                // before the first access.
                _Scopes = new Lazy<Apus.Response.ScopeCollection>(() => new ScopeCollectionNode(scopes, _Parent.Scopes));
            }

            /// <summary>
            /// Accepts a parent only once. A second assignment throws InvalidOperationException.
            /// </summary>
            protected override void SetParent(Apus.Response.Scope parent)
            {
                if (_Parent == null)
                {
                    _Parent = parent;
                    return;
                }

                throw new InvalidOperationException("todo");
            }

            public override UInt32 Id => _Id;

            /// <summary>
            /// For example, column Size under class Process gives .\Process\Size.
            /// </summary>
            public override String Path => _Parent.Path + @"\" + _Name;

            public override Apus.Response.ScopeCollection Scopes => _Scopes.Value;

            public override Apus.Response.Scope Parent => _Parent;

            public String Name => _Name;
        }
    }
}

/*
 * Turns WMI objects (ManagementBaseObject) or Unit records into a table in which each value is a
 * Field shared by one row and one column, and each column is tied to a named scope in a
 * three-level scope tree. The nested Factory is set up through its two-argument indexer with a
 * class name and a property map. Once both are set, it builds the scope tree and one empty field
 * list per column, and its state becomes Initialized. Each Insert adds one row with one field per
 * map entry, and the first Insert marks the factory Ready. Build wraps the collected dictionaries
 * in a Response, whose Row and Column constructors link every Field to its row and column; Reset
 * clears everything, so the factory must be set up again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Interaction;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{

/// <summary>
/// Read-only result over the data a Factory collected; Scopes is delegated to the root scope rather
/// than stored separately.
/// </summary>
internal class Response
    : Foundation.Apus.Response
{
    #region Fields

    private readonly Foundation.Apus.Response.Scope _Root;
    private readonly RowCollection _Rows;
    private readonly ColumnCollection _Columns;

    #endregion

    #region Constructors and destructors

    public Response(Foundation.Apus.Response.Scope root, Dictionary<uint, Tuple<List<Foundation.Apus.Response.Field>, Foundation.Apus.Response.Scope>> columns, Dictionary<uint, List<Foundation.Apus.Response.Field>> rows)
    {
        _Root = root;
        // Rows are built before columns, so while each Row is constructed its fields have no
        // Column yet; this is why Row computes its name-to-value map lazily, after the column step
        // below has linked them.
        _Rows = new RowCollection(rows.Select(pair => new Row(pair.Key, pair.Value)));
        _Columns = new ColumnCollection(columns.Select(pair => new Column(pair.Key, pair.Value.Item1, pair.Value.Item2)));
    }

    #endregion

    #region Foundation.Apus.Response overrides

    public override RowCollection Rows { get => _Rows; }
    public override ColumnCollection Columns { get => _Columns; }
    public override ScopeCollection Scopes { get => _Root.Scopes; }

    #endregion

    #region Factory implementation

    /// <summary>
    /// The order of use is: set "Class" and "Map" through the indexer (in either order, chainable
    /// because it returns itself), then Insert rows, then Build; Reset returns it to the
    /// unconfigured state.
    /// </summary>
    public class Factory
        : Foundation.Apus.Response.Factory
    {
        #region Fields

        /// <summary>
        /// Moves to Initialized once Class and Map are both set, and to Ready on the first inserted
        /// row; Build produces data only in Ready.
        /// </summary>
        private FactoryState _State;

        // Root
        private string _Class;
        /// <summary>
        /// Each key is a column id, and each value is the property name read from every inserted
        /// object.
        /// </summary>
        private IDictionary<uint, string> _Map;
        private List<ManagementObject> _Objects = new();

        // Response
        private Foundation.Apus.Response.Scope _Root;
        /// <summary>
        /// Column id mapped to that column's fields in insertion order, paired with the terminal
        /// scope that names the column.
        /// </summary>
        private Dictionary<uint, Tuple<List<Foundation.Apus.Response.Field>, Foundation.Apus.Response.Scope>> _Columns;
        /// <summary>
        /// Row id mapped to that row's fields, one per map entry.
        /// </summary>
        private Dictionary<uint, List<Foundation.Apus.Response.Field>> _Rows;
        /// <summary>
        /// Id of the next row; it starts at 0 and increases by one per inserted row.
        /// </summary>
        private uint _Id;

        #endregion

        #region Constructors and destructors

        public Factory()
        {
        }

        #endregion

        #region Foundation.Apus.Response.Factory overrides

        /// <summary>
        /// Setting either property again after both are set runs initialization again, which drops
        /// any rows already inserted and resets the row id.
        /// </summary>
        public override Foundation.Apus.Response.Factory this[object property, object value]
        {
            get
            {
                // Validate property name
                if (property is not string name)
                    throw new NotSupportedException("todo");

                // Setup property value
                switch (name)
                {
                    case "Class":

                        if (value is not string klass)
                            throw new NotSupportedException("todo");
                        _Class = klass;
                        break;

                    case "Map":

                        // A dictionary is kept as the same object. A sequence of names is numbered
                        // by position, so {"Name","Size"} becomes {0:"Name", 1:"Size"}.
                        if (value is IDictionary<uint, string> map)
                            _Map = map;
                        else
                        if (value is IEnumerable<string> source)
                            _Map = source.Select((name, id) => new { Id = Convert.ToUInt32(id), Name = name }).ToDictionary(pair => pair.Id, pair => pair.Name);
                        else
                            throw new NotSupportedException("todo");
                        break;

                    // Unknown property names throw NotSupportedException, as do non-string names
                    // and values of the wrong type above.
                    default:

                        throw new NotSupportedException("todo");
                }

                // Check invariants
                if (_Class != null && _Map != null)
                    _Initialize();

                // Self
                return this;

                // Initializers
                void _Initialize()
                {

                    // Scope ids 0 and 1 are taken by the root and the class subscope, so terminal
                    // ids are map key + 2; keys 0 and 1 become scope ids 2 and 3.
                    const uint Shift = 2;

                    var Terminals = _Map.ToDictionary(pair => pair.Key + Shift, pair => (Foundation.Apus.Response.Scope)new Subscope(pair.Key + Shift, pair.Value));
                    // The tree is the root (id 0, path ".") holding the class subscope (id 1)
                    // holding one terminal per map entry, giving paths such as ".\Cls\Name".
                    _Root = new Scope(new Dictionary<uint, Foundation.Apus.Response.Scope> { [1] = new Subscope(1, _Class, Terminals) });

                    // Each column keeps the map key as its id and takes the terminal at key +
                    // Shift, so column 0 pairs with scope 2 and starts with an empty field list.
                    _Columns = _Map.ToDictionary(pair => pair.Key, pair => new Tuple<List<Foundation.Apus.Response.Field>, Foundation.Apus.Response.Scope>(new(), Terminals[pair.Key + Shift]));
                    _Rows = new Dictionary<uint, List<Foundation.Apus.Response.Field>>();
                    _Id = 0;

                    // Mark factory as initialized
                    _State = FactoryState.Initialized;
                }
            }
        }

        /// <summary>
        /// The single-argument form is not supported and always throws.
        /// </summary>
        public override Foundation.Apus.Response.Factory this[object @switch]
        {
            get
            {
                throw new NotSupportedException("todo");
            }
        }

        public override FactoryState State { get => _State; }

        /// <summary>
        /// A portion of neither handled type adds nothing and still returns this. Inserting before
        /// Map is set makes ToDictionary throw ArgumentNullException on the null map.
        /// </summary>
        public override Foundation.Apus.Response.Factory Insert(object portion)
        {
            // Insert object
            if (portion is ManagementBaseObject o)
            {
                {
                    // A field id is the row id plus the map key, so row 3 with map key 1 gives
                    // field id 4. The value is the object's property named by the map value.
                    var Data = _Map.ToDictionary(pair => pair.Key, pair => new Field(_Id + pair.Key, o[pair.Value]));
                    foreach (var Pair in Data)
                        _Columns[Pair.Key].Item1.Add(Pair.Value);

                    // The row receives the same Field instances that were added to the columns, so
                    // each field can later be reached from both its row and its column.
                    _Rows.Add(_Id, Data.Values.ToList<Foundation.Apus.Response.Field>());

                    // Mark factory as ready
                    if (_Id == 0)
                        _State = FactoryState.Ready;

                    // Advance the response ID.
                    _Id++;
                }
            }

            // Insert object
            if (portion is Unit unit)
            {
                // The properties "Antecedent" and "Dependent" become an object path string built
                // from a reference node. "__PATH" and "__RELPATH" become this object's own path.
                // Any other name is read directly from the unit.
                var Data = _Map.ToDictionary(pair => pair.Key, pair => new Field(_Id + pair.Key, pair.Value == "Antecedent" || pair.Value == "Dependent" ?

                    // Reference extraction
                    ((Func<object>)(() => {

                        // Retrieve node.
                        var Node = unit[pair.Value];

                        //
                        // Takes Reference path and transforms it into regular path.
                        //
                        var Path = Node["Class"].Get<string>();
                        // An empty string means no key has been appended yet, which decides
                        // whether the next key is preceded by a dot or a comma.
                        var Full = string.Empty;

                        // Each path key is appended as Name=Value, the first one after the class
                        // and a dot and later ones after a comma; keys 'A' and 'B' with string
                        // values give "Class.A=\"x\",B=\"y\"".
                        foreach (var Key in Node["Path"])
                        {
                            // String key values are wrapped in double quotes; other values are
                            // written by the interpolation's default formatting.
                            var Value = Key.Get() is string Text ? "\"" + Text + "\"" : Key.Get();
                            if (string.IsNullOrEmpty(Full))
                                Full = $"{Path}.{Key.Name}={Value}";
                            else
                                Full += $",{Key.Name}={Value}";
                        }

                        // A reference with no path keys yields the class followed by "=@", for
                        // example "Cls=@".
                        return string.IsNullOrEmpty(Full) ? $"{Path}=@" : Full;
                    }))()

                    :
                        pair.Value == "__PATH" || pair.Value == "__RELPATH" ?

                        // Object path extraction

                        ((Func<object>)(() => {

                            // The path starts from the factory's configured class, not a class
                            // read from the unit.
                            var Path = _Class;
                            // An InstanceUid gives a keyed path such as "Cls.InstanceUid=\"u\"".
                            // Without one, only the class name checked below gets the "=@" suffix,
                            // and any other class is returned bare.
                            if (unit.Contains("InstanceUid"))
                                Path += $".InstanceUid=\"{unit["InstanceUid"].Get<string>()}\"";
                            else
                            if (Path == "BackupServer")
                                Path += "=@";

                            return Path;
                        }))() :

                        // Simple value
                        unit[pair.Value].Get()));

                // Insert columns
                foreach (var Pair in Data)
                    _Columns[Pair.Key].Item1.Add(Pair.Value);

                _Rows.Add(_Id, Data.Values.ToList<Foundation.Apus.Response.Field>());

                // Mark factory as ready
                if (_Id == 0)
                    _State = FactoryState.Ready;

                // Advance the response ID.
                _Id++;
            }

            // Inserted portion of data is correct.
            return this;
        }

        /// <summary>
        /// Before any row is inserted this returns the shared Empty response. Otherwise it passes
        /// the factory's own dictionaries to the new Response without copying them.
        /// </summary>
        public override Foundation.Apus.Response Build()
        {
            // Check and build factory data
            if (State != FactoryState.Ready)
                return Foundation.Apus.Response.Empty;
            return new Response(_Root, _Columns, _Rows);
        }

        /// <summary>
        /// After Reset, Class and Map must be set again before Insert, and Build returns Empty
        /// until a row is inserted.
        /// </summary>
        public override void Reset()
        {
            _Class = null;
            _Map = null;
            _Objects = null;

            _Root = null;
            _Columns = null;
            _Rows = null;
            _Id = 0;

            _State = FactoryState.Uninitialized;
        }

        #endregion
    }

    #endregion

    #region Row implementation

    /// <summary>
    /// On construction, a row claims each of its fields by setting the field's Row.
    /// </summary>
    private class Row
        : Foundation.Apus.Response.Row
    {
        #region Constructors and destructors

        public Row(uint id, IEnumerable<Foundation.Apus.Response.Field> fields)
        {
            _Id = id;
            _Fields = new(fields.Select(field => { ((IField)field).SetRow(this); return field; }));
            // Maps scope name to value for fields whose column scope is named. In factory data
            // these names are the map values, so duplicate map values make ToDictionary throw on
            // the first lookup.
            _Values = new(() => _Fields.Where(field => field.Column.Scope is INamedScope).ToDictionary(field => ((INamedScope)field.Column.Scope).Name, field => field.Value.Get()));
        }

        #endregion

        #region Fields

        private readonly uint _Id;

        private readonly FieldCollection _Fields;
        private readonly Lazy<Dictionary<string, object>> _Values;

        #endregion

        #region Foundation.Apus.Response.Row overrides

        public override uint Id { get => _Id; }
        public override FieldCollection Fields { get => _Fields; }
        /// <summary>
        /// A name with no matching column throws KeyNotFoundException from the dictionary.
        /// </summary>
        public override object this[string id] { get => _Values.Value[id]; }

        #endregion
    }

    #endregion

    #region Column implementation

    /// <summary>
    /// On construction, a column sets each of its fields' Column and keeps the terminal scope that
    /// names it.
    /// </summary>
    private class Column
        : Foundation.Apus.Response.Column
    {
        #region Constructors and destructors

        public Column(uint id, IEnumerable<Foundation.Apus.Response.Field> fields, Foundation.Apus.Response.Scope scope)
        {
            _Id = id;
            _Fields = new(fields.Select(field => { ((IField)field).SetColumn(this); return field; }));
            _Scope = scope;
        }

        #endregion

        #region Fields

        private readonly uint _Id;

        private readonly FieldCollection _Fields;
        private readonly Foundation.Apus.Response.Scope _Scope;

        #endregion

        #region Foundation.Apus.Response.Column overrides

        public override uint Id { get => _Id; }
        public override FieldCollection Fields { get => _Fields; }
        public override Foundation.Apus.Response.Scope Scope { get => _Scope; }

        #endregion
    }

    #endregion

    #region Field implementation

    /// <summary>
    /// Row and Column stay null until the Row and Column constructors call the IField setters.
    /// </summary>
    private class Field(uint id, object value)
        : Foundation.Apus.Response.Field, IField
    {
        #region Fields

        private readonly uint _Id = id;

        private readonly FieldValue _Value = new(value);

        private Foundation.Apus.Response.Row _Row;
        private Foundation.Apus.Response.Column _Column;

        #endregion

        #region Foundation.Apus.Response.Field overrides

        public override uint Id { get => _Id; }
        public override Foundation.Apus.Response.Row Row { get => _Row; }
        public override Foundation.Apus.Response.Column Column { get => _Column; }
        public override Foundation.Apus.Response.FieldValue Value { get => _Value; }

        #endregion

        #region IField implementation

        /// <summary>
        /// Explicit interface members keep these setters off the public Field surface; the Row and
        /// Column constructors reach them through IField.
        /// </summary>
        void IField.SetColumn(Foundation.Apus.Response.Column column) => _Column = column;
        void IField.SetRow(Foundation.Apus.Response.Row row) => _Row = row;

        #endregion
    }

    #endregion

    #region FieldValue implementation

    private class FieldValue(object value)
        : Foundation.Apus.Response.FieldValue
    {
        #region Fields

        private readonly object _Value = value;

        #endregion

        #region Foundation.Apus.Response.FieldValue overrides

        public override Type Type => _Value.GetType();
        public override object Get() => _Value;
        /// <summary>
        /// Get&lt;T&gt; is a plain cast, so a boxed int read as long throws InvalidCastException.
        /// Type calls GetType on the stored value.
        /// </summary>
        public override T Get<T>() => (T)_Value;

        #endregion
    }

    #endregion

    #region Scope implementation

    /// <summary>
    /// The top of the scope tree, with a fixed id 0 and path "."; its children are the scopes
    /// passed in.
    /// </summary>
    private class Scope(IDictionary<uint, Foundation.Apus.Response.Scope> scopes)
        : Foundation.Apus.Response.Scope(scopes.Values)
    {
        #region Fields

        /// <summary>
        /// The collection is created only on first access.
        /// </summary>
        private readonly Lazy<ScopeCollection> _Scopes = new(() => new ScopeCollectionRoot(scopes));

        #endregion

        #region Foundation.Apus.Response.Scope overrides

        /// <summary>
        /// The root has no parent, so any attempt to set one throws.
        /// </summary>
        protected override void SetParent(Foundation.Apus.Response.Scope parent) => throw new NotImplementedException("Not supported for the root scope.");
        public override uint Id => 0;
        public override string Path => ".";
        public override ScopeCollection Scopes => _Scopes.Value;

        #endregion
    }

    #endregion

    #region Subscope implementation

    /// <summary>
    /// A named scope in the tree; terminals created with the two-argument constructor have no
    /// children.
    /// </summary>
    private class Subscope
        : Foundation.Apus.Response.Subscope, INamedScope
    {
        #region Constructors and destructors

        public Subscope(uint id, string name)
            : this(id, name, new Dictionary<uint, Foundation.Apus.Response.Scope>())
        {
        }

        public Subscope(uint id, string name, IDictionary<uint, Foundation.Apus.Response.Scope> scopes)
            : base(scopes.Values)
        {
            _Id = id;
            _Name = name;
            // This is lazy because _Parent arrives later through SetParent; building the node
            // collection during construction would read Scopes from a null parent.
            _Scopes = new(() => new ScopeCollectionNode(scopes, _Parent.Scopes));
        }

        #endregion

        #region Fields

        private readonly uint _Id;
        private readonly string _Name;

        private readonly Lazy<ScopeCollection> _Scopes;

        private Foundation.Apus.Response.Scope _Parent;

        #endregion

        #region Foundation.Apus.Response.Scope overrides

        /// <summary>
        /// The parent can be set only once; a second call throws InvalidOperationException.
        /// </summary>
        protected override void SetParent(Foundation.Apus.Response.Scope parent)
        {
            if (_Parent == null)
                _Parent = parent;
            else
                throw new InvalidOperationException("todo");
        }

        public override uint Id => _Id;
        /// <summary>
        /// The path joins the parent's path and this name with a backslash: "." plus "Cls" gives
        /// ".\Cls", and a terminal "Name" under it gives ".\Cls\Name".
        /// </summary>
        public override string Path => _Parent.Path + "\\" + _Name;
        public override ScopeCollection Scopes => _Scopes.Value;
        public override Foundation.Apus.Response.Scope Parent => _Parent;

        #endregion

        #region INamedScope implementation

        public string Name => _Name;

        #endregion
    }

    #endregion
}

}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using MelneRio.Collector.Common;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Logging;
using MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection;
using MelneRio.Collector.Storage.Database.Corvus.Record.Request;

namespace MelneRio.Collector.Flesh.WMI
{
    /// <summary>
    /// A collection of a task that fills a class from a WMI query of its data source: every pass (once when it has no
    /// interval, else every interval until stopped) reads the objects, makes a record of each (its members' values,
    /// its key members' values as the key), compares them with the records stored for the collection (GetRecords,
    /// GetRecordValues), stores the changes (StoreRecords) and reports them: added and updated records, as one batch
    /// whose last record says so, and the keys of the records gone. It reads through a data source of its namespace
    /// that its task gives (as the task's user), calls its class's static methods through it, and migrates to another
    /// collection resource.
    /// </summary>
    public class Collection : CollectionItem
    {
        private static readonly XmlSerializer _Keys = new(typeof(StoredKey));

        private readonly Func<string, DataSource> _Sources;
        private ClassItem _Class;
        private CollectionResource _Resource;
        private DataSource _Source;
        private readonly int _Row;
        private readonly object _Guard = new();
        private IReadOnlyList<IRecord> _Records = Array.Empty<IRecord>();
        private CancellationTokenSource _Stop;
        private Task _Loop = Task.CompletedTask;

        /// <param name="sources">The task's data source of a namespace.</param>
        /// <param name="row">The collection's row id in the collector's database, under which its records are stored.</param>
        public Collection(string name, ClassItem @class, CollectionResource resource, Func<string, DataSource> sources, int row)
        {
            Name = name;
            Class = @class.Id;
            (_Class, _Resource, _Sources, _Source, _Row) = (@class, resource, sources, sources(resource.Namespace), row);
            SetState(ECollectionState.Ready, "Collection was deployed");
        }

        public override void Run()
        {
            lock (_Guard)
            {
                if (!_Loop.IsCompleted)
                    return;
                _Stop = new CancellationTokenSource();
                SetState(ECollectionState.Running, "Collection is running");
                var stop = _Stop.Token;
                _Loop = Task.Run(() => Loop(stop));
            }
        }

        public override async Task Stop()
        {
            Task loop;
            lock (_Guard)
            {
                _Stop?.Cancel();
                loop = _Loop;
            }
            SetState(ECollectionState.Stopping, "Collection is stopping");
            await loop;
            SetState(ECollectionState.Stopped, "Collection was stopped");
        }

        /// <summary>
        /// The records of the last pass.
        /// </summary>
        public override IEnumerator GetEnumerator() => _Records.GetEnumerator();

        /// <summary>
        /// The static method of that name of the collection's WMI class (the class it fills); null when WMI knows no
        /// such method of the class.
        /// </summary>
        public override IFieldMethod GetStaticMethod(string method)
        {
            var parameters = _Source.GetMethodParameters(_Class.Name, method);
            return parameters is null ? null : new StaticMethod(() => _Source, _Class.Name, method, parameters) { IsStatic = true };
        }

        /// <summary>
        /// Moves the collection to another collection resource (by name or uid): it takes the resource's name, class,
        /// namespace, query and interval, in the database too (where the resource's uid becomes its origin), and keeps
        /// its stored records, so that its next pass reports only how the resource's objects differ from them. A
        /// running collection runs on with the resource. Migrated gives the resource's uid.
        /// </summary>
        public override void Migrate(string id)
        {
            var element = Right_.Resources.Find<CollectionResource>(id);
            var resource = (CollectionResource)element.Resource;
            var @class = (ClassItem)Right_.Classes[Right_.Resources.Find<ClassResource>(resource.Class).Uid];
            bool running;
            lock (_Guard)
                running = !_Loop.IsCompleted;
            if (running)
                Stop().GetAwaiter().GetResult();
            new Storage.Database.Corvus.Full.Request.Collection.Migrate(_Row, CollectionTask.ToEntity(@class), element.Uid, element.Name) { Storage = Right_.Main }.Perform();
            lock (_Guard)
            {
                if (resource.Namespace != _Resource.Namespace)
                    _Source = _Sources(resource.Namespace);
                (Name, Class, _Class, _Resource) = (element.Name, @class.Id, @class, resource);
            }
            if (!TryEmitMigrated(element.Uid, out var error))
                CollectorLog.Instance.WriteError($"Collection '{Name}': a migration handler failed: {error}");
            if (running)
                Run();
        }

        /// <summary>
        /// The next pass reads as the task's new user.
        /// </summary>
        public override void OnTaskSwitchUser()
        {
            var source = _Sources(_Resource.Namespace);
            lock (_Guard)
                _Source = source;
        }

        /// <summary>
        /// Forgets the stored records, so that the next pass reports every record as added.
        /// </summary>
        public override void Reset(ECollectionResetOptions options)
        {
            var stored = new GetRecordValues(_Row) { Storage = Right_.Main }.Perform();
            new StoreRecords(_Row, Array.Empty<(string, string)>(), Array.Empty<(int, string)>(), stored.Keys) { Storage = Right_.Record }.Perform();
        }

        private async Task Loop(CancellationToken stop)
        {
            try
            {
                do
                {
                    Pass(stop);
                    if (_Resource.Interval <= 0)
                    {
                        SetState(ECollectionState.Ready, "Collection was collected");
                        return;
                    }
                    await Task.Delay(TimeSpan.FromSeconds(_Resource.Interval), stop);
                }
                while (true);
            }
            catch (OperationCanceledException) when (stop.IsCancellationRequested)
            {
            }
        }

        private void Pass(CancellationToken stop)
        {
            TryEmitCollectingStarted(out _);
            try
            {
                DataSource source;
                CollectionResource resource;
                lock (_Guard)
                    (source, resource) = (_Source, _Resource);
                if (!source.IsConnected)
                    source.Connect();
                var current = new Dictionary<string, (BatchRecord Record, string Value)>();
                foreach (IDictionary<string, object> @object in source.ExecQuery(resource.Query, stop))
                {
                    var record = ToRecord(@object);
                    current[Serialize(record.Key)] = (record, Serialize(record));
                }

                var stored = new GetRecords(_Row, typeof(StoredKey), Deserialize) { Storage = Right_.Main }.Perform(stop)
                    .Cast<StoredKey>().ToDictionary(key => Serialize(key.Fields), key => key);
                var values = new GetRecordValues(_Row) { Storage = Right_.Main }.Perform(stop);

                var added = current.Where(record => !stored.ContainsKey(record.Key)).ToList();
                var updated = current.Where(record => stored.TryGetValue(record.Key, out var key) && values[key._Id] != record.Value.Value).ToList();
                var removed = stored.Where(key => !current.ContainsKey(key.Key)).Select(key => key.Value).ToList();

                new StoreRecords(_Row,
                    added.Select(record => (record.Key, record.Value.Value)).ToList(),
                    updated.Select(record => (stored[record.Key]._Id, record.Value.Value)).ToList(),
                    removed.Select(key => key._Id).ToList()) { Storage = Right_.Record }.Perform(stop);
                _Records = current.Values.Select(record => (IRecord)record.Record).ToList();

                var changes = new CompositionSetItem { Class = Class, Records = new List<ICompositionRecord>() };
                var batch = Guid.NewGuid();
                var changed = added.Select(record => (ECompositionRecordKind.Added, record.Value.Record))
                    .Concat(updated.Select(record => (ECompositionRecordKind.Updated, record.Value.Record))).ToList();
                for (var i = 0; i < changed.Count; ++i)
                {
                    var (kind, record) = changed[i];
                    (record.Batch, record.Last) = (batch, i == changed.Count - 1);
                    changes.Records.Add(new CompositionRecordItem { Kind = kind, Value = record });
                }
                foreach (var key in removed)
                    changes.Records.Add(new CompositionRecordItem { Kind = ECompositionRecordKind.Removed, Value = ToKey(key) });
                if (changes.Size > 0 && !TryEmitUpdated(changes, out var error))
                    CollectorLog.Instance.WriteError($"Collection '{Name}': a record handler failed: {error}");
                if (State != ECollectionState.Running)
                    SetState(ECollectionState.Running, "Collection is running");
            }
            catch (OperationCanceledException) when (stop.IsCancellationRequested)
            {
                throw;
            }
            catch (Exception e)
            {
                CollectorLog.Instance.WriteError($"Collection '{Name}' failed to collect: {e}");
                SetState(ECollectionState.Limping, "Collecting failed: " + e.Message);
            }
            finally
            {
                TryEmitCollectingCompleted(out _);
            }
        }

        private BatchRecord ToRecord(IDictionary<string, object> @object)
        {
            // By name, so that a record's stored form does not depend on the order of the class's members.
            var members = _Class.OrderBy(member => member.Name, StringComparer.Ordinal).Select(member => (member, new FieldItem { Name = member.Name, Value = Convert(@object.TryGetValue(member.Name, out var value) ? value : null, member.Type) })).ToList();
            return new BatchRecord
            {
                Key = new KeyItem { Class = Class, Fields = members.Where(field => field.member.isKey).Select(field => (IField)field.Item2).ToList() },
                Fields = members.Select(field => (IField)field.Item2).ToList(),
            };
        }

        private IKey ToKey(StoredKey key) =>
            new KeyItem { Class = Class, Fields = key.Fields.Select(field => (IField)new FieldItem { Name = field.Name, Value = field.Value }).ToList() };

        /// <summary>
        /// WMI's value as the member's type (a DMTF text as a date); a type this does not convert keeps WMI's value.
        /// </summary>
        private static object Convert(object value, EMemberType type) => value is null ? null : type switch
        {
            EMemberType.String => System.Convert.ToString(value, CultureInfo.InvariantCulture),
            EMemberType.Boolean => System.Convert.ToBoolean(value, CultureInfo.InvariantCulture),
            EMemberType.Int => System.Convert.ToInt32(value, CultureInfo.InvariantCulture),
            EMemberType.UInt => System.Convert.ToUInt32(value, CultureInfo.InvariantCulture),
            EMemberType.Long => System.Convert.ToInt64(value, CultureInfo.InvariantCulture),
            EMemberType.Double => System.Convert.ToDouble(value, CultureInfo.InvariantCulture),
            EMemberType.DateTime => value is string dmtf ? ManagementDateTimeConverter.ToDateTime(dmtf) : System.Convert.ToDateTime(value, CultureInfo.InvariantCulture),
            _ => value,
        };

        private static string Serialize(IEnumerable fields) =>
            Serialize(fields.Cast<IField>().Select(field => new StoredField { Name = field.Name, Value = System.Convert.ToString(field.Value, CultureInfo.InvariantCulture) }).ToList());

        private static string Serialize(List<StoredField> fields)
        {
            using var writer = new StringWriter();
            _Keys.Serialize(writer, new StoredKey { Fields = fields });
            return writer.ToString();
        }

        private static object Deserialize(string xml) => _Keys.Deserialize(new StringReader(xml));

        /// <summary>
        /// A record as the 021 service caches it: a batch of a pass, the last of which says so.
        /// </summary>
        private sealed class BatchRecord : RecordItem, IBatchRecord
        {
            public Guid Batch { get; set; }
            public bool Last { get; set; }
        }

        /// <summary>
        /// A stored record: its fields' names and values (as text), and the row id that GetRecords writes in _Id.
        /// </summary>
        [XmlRoot("record")]
        public class StoredKey
        {
            [XmlIgnore]
            public int _Id;

            [XmlElement("field")]
            public List<StoredField> Fields { get; set; } = new();
        }

        public class StoredField
        {
            [XmlAttribute("name")]
            public string Name { get; set; }

            [XmlText]
            public string Value { get; set; }
        }

        private sealed class Right_ : Right
        {
            public static Storage.Storage Main => StorageManager["Main"];
            public static Storage.Storage Record => StorageManager["Record"];
            public static ResourcePool Resources => (ResourcePool)GetResourcePool;
            public static IClassPool Classes => GetClassPool;
        }
    }
}

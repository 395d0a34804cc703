/*
 * A composition is a channel to subscribers of one collection. The collection creates it and calls
 * Send with changed records, which raises Updated on a thread-pool task with a CompositionSet
 * tagged with the collection's id and class. Close raises Closed, so the owning collection stops
 * sending to it. CompositionRecord pairs a change kind with the record it concerns.
 */
namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class CompositionRecord : ICompositionRecord
    {
        public ECompositionRecordKind Kind { get; }
        public object Value { get; }

        public CompositionRecord(ECompositionRecordKind kind, IRecord record)
        {
            Kind = kind;
            // The record is kept as an object in Value.
            Value = record;
        }
    }

    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(ICompositionEvents))]
    public class Composition : IComposition
    {
        private readonly Guid _collectionId;
        private readonly Guid _collectionClass;
        private Serilog.ILogger Log { get; }


        /// <summary>
        /// No size limit is reported.
        /// </summary>
        public int Size => int.MaxValue;

        public event CompositionSetUpdatedDelegate Updated;
        public event Action<Composition> Closed;
        public Guid Id { get; } = Guid.NewGuid();
        public Composition(ICollection collection, Serilog.ILogger log)
        {
            // Property initializers run before the constructor body, so Id is already set for the
            // log context.
            Log = log.ForContext("SourceContext", $"Composition[{Id}] {collection.Name}");
            _collectionId = collection.Id;
            _collectionClass = collection.Class;
        }

        /// <summary>
        /// Returns false without raising anything when Updated has no subscriber. Otherwise it
        /// returns true once the handler has finished. An exception from the handler is logged and
        /// rethrown as InvalidOperationException carrying this composition's Id.
        /// </summary>
        public async Task<bool> Send(IReadOnlyList<ICompositionRecord> list)
        {
            try
            {
                var updatedEvent = Updated;
                if (updatedEvent == null)
                {
                    return false;
                }

                await Task.Run(() =>
                               {
                                   using var logOp = Log.Operation($"Send {list.Count} items", Serilog.Events.LogEventLevel.Debug);
                                   // The set wraps the list it was given, and its Size is that
                                   // list's Count.
                                   updatedEvent(_collectionId, new CompositionSet(_collectionClass, list, list.Count));
                               });
                return true;
            }
            catch (Exception e)
            {
                Log.FunctionError(e);
                throw new InvalidOperationException($"Composition{Id}: {e.Message}", e);
            }
        }

        public void Close()
        {
            var closedEvent = Closed;
            if (closedEvent != null)
            {
                // Blocks the caller until the Closed handlers finish and suppresses their
                // exceptions; CollectionBase.Dispose relies on this while it iterates its
                // compositions.
                Task.Run(() => Log.SuppressException(() => closedEvent(this))).GetAwaiter().GetResult();
            }
        }

        public bool IsCollectingCycleUnified => false;

        /// <summary>
        /// Enumerable view of the records with the class id and count that Updated handlers
        /// receive.
        /// </summary>
        private sealed class CompositionSet : ICompositionSet
        {
            private readonly System.Collections.IEnumerable _records;

            public Guid Class { get; }

            public int Size { get; }

            public CompositionSet(Guid classId, System.Collections.IEnumerable records, int size)
            {
                Class = classId;
                Size = size;
                _records = records;
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return _records.GetEnumerator();
            }
        }
    }
}

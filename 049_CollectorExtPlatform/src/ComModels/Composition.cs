/*
 * Gives subscribers a channel for one collection. Send wraps a record list in a set that carries
 * the collection class and raises Updated. Close raises Closed. Both run the handlers on a
 * thread-pool task and block until the task finishes. Each instance gets a random id, and its Size
 * is fixed at int.MaxValue.
 */
using Collector.ExtPlatform.Extensions;
using Serilog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using MelneRio.Collector;
using Cyleno.StructuredLogging;
using ICollection = MelneRio.Collector.ICollection;

namespace Collector.ExtPlatform.ComModels
{
    [ComSourceInterfaces(typeof(ICompositionEvents))]
    public class Composition : IComposition
    {
        private ILogger Log { get; }

        #region interface IComposition
        public Guid Id { get; } = Guid.NewGuid();

        public int Size { get; } = int.MaxValue;

        public event CompositionSetUpdatedDelegate? Updated;
        public event Action<Composition>? Closed;

        public Composition(ICollection collection, ILogger log)
        {
            Log = log.ForContext(@"SourceContext", @$"Composition[{Id}] {collection.Name}");
            _collectionId = collection.Id;
            _collectionClass = collection.Class;
        }

        /// <summary>
        /// Returns false when no Updated handler is attached, which ComCollectionIncremental treats
        /// as no subscribers. A handler failure surfaces from Wait as an AggregateException, which
        /// is logged and rethrown inside an InvalidOperationException.
        /// </summary>
        public bool Send(IReadOnlyList<ICompositionRecord> list)
        {
            CompositionSetUpdatedDelegate? eventUpdated;
            try
            {
                // Copying the delegate to a local means a handler removed after the null check
                // cannot leave a null to invoke.
                eventUpdated = Updated;
                if (eventUpdated == null)
                    return false;
                Task.Run(() =>
                {
                    using var logOp = Log.Operation(nameof(Send));
                    eventUpdated(_collectionId, new CompositionSet(_collectionClass, list, list.Count));
                }).Wait();
                return true;
            }
            catch(Exception e)
            {
                Log.FunctionError(e, $"{nameof(Send)}");
                throw new InvalidOperationException($"Composition{Id}: {e.Message}", e);
            }
        }

        public void Close()
        {
            Task.Run(() => Log.SuppressException(() => { Closed?.Invoke(this); }, nameof(Close))).Wait();
        }

        public bool IsCollectingCycleUnified => true;
        #endregion
        private readonly Guid _collectionId;
        private readonly Guid _collectionClass;

        /// <summary>
        /// Wraps the caller's list without copying it, and takes Size from the list's count at send
        /// time.
        /// </summary>
        private class CompositionSet : ICompositionSet
        {
            private readonly IEnumerable _records;
            public Guid Class { get; }
            public int Size { get; }

            public CompositionSet(Guid classId, IEnumerable records, int size)
            {
                Class = classId;
                Size = size;
                _records = records;
            }

            public IEnumerator GetEnumerator()
            {
                return _records.GetEnumerator();
            }
        }
    }
}

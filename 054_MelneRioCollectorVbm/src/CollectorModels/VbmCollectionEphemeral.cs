/*
 * Runs a collection cycle that stores no records, so it only tracks state and emits start and
 * finish events. BeginUpdate checks dependencies first, then moves to Collecting; UpdatePartial
 * drops each batch; EndUpdate moves Collecting to Ready. The delete and parent-deletion hooks do
 * nothing because there is nothing to remove.
 */
using System;
using System.Collections.Generic;
using Serilog;
using Serilog.Core;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Vbm.Models;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class VbmCollectionEphemeral : VbmCollectionBase, IVbmCollection
    {
        protected override ILogger Log { get; }

        public VbmCollectionEphemeral(
            string name,
            Guid collectionClassType,
            CollectorConfig config,
            ILogger log)
            : base(Guid.Empty, name, collectionClassType, config)
        {
            // The logger is scoped to the collection name, and a null logger fails construction
            // with ArgumentNullException; the base always gets Guid.Empty as its id.
            Log = (log?.ForSourceContext(name))
                  ?? throw new ArgumentNullException(nameof(log));
        }

        public override Task<bool> BeginUpdate(int apiVersion, CancellationToken cancel)
        {
            ThrowIfDisposed(nameof(BeginUpdate));

            // On failure it returns false with no state change and no started event.
            if (!EnsureDependenciesBeforeBeginUpdate())
                return Task.FromResult(false);

            // SetState is skipped when already Collecting, but the started event below still fires
            // on every successful call.
            if (State != ECollectionState.Collecting)
                SetState(ECollectionState.Collecting, string.Empty);

            EmitCollectingStarted();
            return Task.FromResult(true);
        }

        public override Task UpdatePartial(IReadOnlyCollection<Record> records, CancellationToken cancel)
        {
            ThrowIfDisposed(nameof(UpdatePartial));
            // Records are accepted and discarded; nothing is kept between batches.
            return Task.CompletedTask;
        }

        public override Task EndUpdate(CancellationToken cancel)
        {
            ThrowIfDisposed(nameof(EndUpdate));
            // Dependent collections wait for Ready (EnsureDependenciesBeforeBeginUpdate).
            if (State == ECollectionState.Collecting)
                SetState(ECollectionState.Ready, string.Empty);
            // Fires even when the state was not Collecting.
            EmitCollectingCompleted();
            return Task.CompletedTask;
        }

        public override Task DeleteAllRecords(Guid parentKeyUid, CancellationToken cancel) => Task.CompletedTask;

        public override Task DeleteOutdatedRecords(CancellationToken cancel) => Task.CompletedTask;

        public override Task DeleteOutdatedRecords(Guid parentKeyUid, CancellationToken cancel) => Task.CompletedTask;

        /// <summary>
        /// No extra work is done on state changes.
        /// </summary>
        protected override void OnStateChangedInternal(ECollectionState state, string description) { }

        protected override Task OnParentRecordsDeleted(IVbmCollection collection, IReadOnlyList<DbRecord> records) => Task.CompletedTask;
    }
}

using Microsoft.EntityFrameworkCore;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.CollectorModels;

public partial class VbmCollectionStateful
{
    /// <summary>
    /// An update that ran without error leaves the collection Ready, which is what dependent
    /// collections wait for; Error, Fault or PartialSync set during the update stay.
    /// </summary>
    public override Task EndUpdate(CancellationToken cancel)
    {
        ThrowIfDisposed(nameof(EndUpdate));
        if (State == ECollectionState.Running)
            SetState(ECollectionState.Ready, string.Empty);
        EmitCollectingCompleted();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Every state change is kept on the collection's row, so the state of the last run can be read
    /// from the database.
    /// </summary>
    protected override void OnStateChangedInternal(ECollectionState state, string description)
    {
        Log.SuppressException(() =>
        {
            using var dbContext = new CollectorDbContext(Config, Log);
            var dbCol = dbContext.Collections.FirstOrDefault(c => c.CollectionId == Id);
            if (dbCol == null)
                return;
            dbCol.State = state;
            dbCol.StateDescription = description ?? string.Empty;
            dbContext.SaveChanges();
        });
    }
}

using System.Data;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.Vbm.Models;

namespace MelneRio.Collector.Vbm.CollectorModels;

public partial class VbmCollectionStateful
{
    public string TableName
    {
        get
        {
            // Each read builds a new context just to look up DbRecord's mapped table; the
            // null-forgiving operators assume DbRecord is mapped.
            using var dbContext = new CollectorDbContext(Config, Log);
            return dbContext.Model.FindEntityType(typeof(DbRecord))!.GetTableName()!;
        }
    }

    public Task SaveRecords(IEnumerable<Record> items, CancellationToken cancel) => SaveRecords(items, null, cancel);

    public async Task SaveRecords(IEnumerable<Record>? items, string? sql, CancellationToken cancel)
    {
        // Null items count as none, and no records means no partial update.
        var records = items?.ToList() ?? [];
        if (records.Count > 0)
            await UpdatePartial(records, cancel);
        // With no SQL there is nothing more to run, and the lock is not taken.
        if (sql == null)
            return;

        await _lock.WaitAsync(cancel);
        try
        {
            await using var dbContext = new CollectorDbContext(Config, Log);
            // The SQL runs under the collection's lock with a HostId parameter, the host of the
            // task owning this collection. FirstAsync throws if the collection has no row.
            var hostId = await dbContext.Collections.Where(c => c.CollectionId == Id).Select(c => c.Task.HostId).FirstAsync(cancel);
            await dbContext.Database.ExecuteSqlRawAsync(sql,
                [CollectorStoredProcedureHelper.MakeParameter("HostId", SqlDbType.UniqueIdentifier, hostId)], cancel);
        }
        finally
        {
            _lock.Release();
        }
    }
}

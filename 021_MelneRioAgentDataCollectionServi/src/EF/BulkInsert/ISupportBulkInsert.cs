/*
 * Declares a read-only BulkInsertMeta property for types that support bulk insert.
 */
namespace MelneRio.Agent.DataCollectionService.EF.BulkInsert;

public interface ISupportBulkInsert
{
    BulkInsertMeta BulkInsertMeta { get; }
}

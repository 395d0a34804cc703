namespace MelneRio.Agent.DataCollectionService.EF.BulkInsert;

/// <summary>
/// What a bulk insert writes for one entity: the table, and per column a getter of the current value.
/// </summary>
public class BulkInsertMeta
{
    public string RelationName { get; init; }

    public Dictionary<string, Func<object>> ColumnValuesGetters { get; init; }
}

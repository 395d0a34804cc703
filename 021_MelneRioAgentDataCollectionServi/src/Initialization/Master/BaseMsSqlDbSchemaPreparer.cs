using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF;

namespace MelneRio.Agent.DataCollectionService.Initialization.Master;

/// <summary>
/// Before the migrations create the tables, creates each database schema the context's tables live in (other than
/// dbo, which every database has) when it is missing.
/// </summary>
public class BaseMsSqlDbSchemaPreparer : IDbSchemaPreparer
{
    public async Task PrepareSchemaAsync(DbContext context)
    {
        var schemas = context.Model.GetEntityTypes()
                             .Select(entity => entity.GetSchema() ?? context.Model.GetDefaultSchema())
                             .Where(schema => !string.IsNullOrEmpty(schema) && schema != "dbo")
                             .Distinct();

        foreach (var schema in schemas)
        {
            await context.Database.ExecuteSqlAsync(
                $"IF SCHEMA_ID({schema}) IS NULL EXEC(N'CREATE SCHEMA ' + QUOTENAME({schema}))");
        }
    }
}

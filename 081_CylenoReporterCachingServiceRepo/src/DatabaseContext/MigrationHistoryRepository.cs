/*
 * Moves the Npgsql migrations history table into the "reporting_cache" schema by overriding the
 * schema that the base history repository uses when it creates and reads that table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Internal;
using Npgsql.EntityFrameworkCore.PostgreSQL.Migrations.Internal;
using Cyleno.Reporter.CachingService.Repository.Extensions;

namespace Cyleno.Reporter.CachingService.Repository.DatabaseContext;

internal class MigrationHistoryRepository : NpgsqlHistoryRepository
{
    public MigrationHistoryRepository(HistoryRepositoryDependencies dependencies) : base(dependencies) { }

    protected override string TableSchema => "reporting_cache";
}

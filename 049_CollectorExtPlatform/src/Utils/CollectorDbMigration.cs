/*
 * Prepares the collector database at startup. It opens a context from the given config and skips
 * all checks for the in-memory provider. Otherwise it confirms that the database exists and
 * accepts a connection, then applies each migration not yet recorded as applied, one target at a
 * time. The config is stored in the static field only on that relational path. A failing migration
 * is logged and rethrown, so no later migration is attempted.
 */
namespace Collector.ExtPlatform.Utils;

using System;
using System.Linq;
using Interfaces.Database;
using Foundation;
using Serilog;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage;
using Cyleno.StructuredLogging;

public static class CollectorDbMigration
{
	public const string CollectorDbDefaultSchema = ConstantsExtPlatform.DbSchema;
	public static readonly ILogger Log = LogProvider.GetLogger(null, null, 1);

	public static CollectorConfig? Config;

	/// <summary>
	/// Проверка на то, что требуется применить миграцию настроек
	/// Если требуется- применить её.
	/// </summary>
	public static void CheckDatabase(CollectorConfig config)
	{
		using var checkOperation = Log.Operation($"Check DB");
		using var ctx = new CollectorDbContext(config, Log);
		// The provider name is compared, ignoring case, with the assembly name of the in-memory
		// provider; that provider has no migrations, so the method returns before Config is set.
		if (string.Equals(ctx.Database.ProviderName,
			    typeof(Microsoft.EntityFrameworkCore.Storage.InMemoryDatabaseRoot).Assembly!.GetName()!.Name,
			    StringComparison.OrdinalIgnoreCase))
		{
			Log.Info($"Using {ctx.Database.ProviderName}");
			return;
		}

		Config = config;
		CheckConnection(ctx);

		var migrator = ctx.GetService<IMigrator>();
		var migrationIds = ctx.Database.GetMigrations().ToList();
		var migrationEntries = ctx.Database.GetAppliedMigrations().ToList();
		// Except keeps the order of the defined migrations, so targets are applied in that order.
		var unappliedId = migrationIds.Except(migrationEntries);

		foreach (var migration in unappliedId)
			using (var migrationOperation =
			       Log.Operation($"Applying migration '{migration}'"))
				try
				{
					migrator.Migrate(migration);
				}
				catch (Exception ex)
				{
					// For SQL errors, the server procedure name and line number are added to the
					// logged message.
					if (ex is SqlException sqlEx)
						Log.Error(
							$"{sqlEx.GetType().Name} - {sqlEx.Message?.TrimEnd('.')}:{sqlEx.Procedure} {sqlEx.LineNumber}",
							ex);
					else
						Log.Error(ex);

					throw;
				}
	}

	/// <summary>
	/// Подключиться к бд и проверить её доступность
	/// </summary>
	private static void CheckConnection(CollectorDbContext dbContext)
	{
		var connection = dbContext.Database.GetDbConnection();
		Log.Info($"Using database '{connection.Database}' on: '{connection.DataSource}'");
		try
		{
			// A missing database is reported as an error here rather than created.
			if (!dbContext.GetService<IRelationalDatabaseCreator>().Exists())
				throw new Exception($"Database '{connection.Database}' is not exists on '{connection.DataSource}'");
			connection.Open();
			Log.Info($"Database version: '{connection.ServerVersion}'");
		}
		catch (Exception ex)
		{
			Log.Error(ex);
			throw;
		}
	}
}

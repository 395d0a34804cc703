/*
 * Checks the ReporterDbContext model and its migrations without a database. Contexts are built on
 * the SQL Server provider with an unreachable connection string, so only model building, query
 * translation and script generation happen. The raw SQL in SchedulerMigration is read with regular
 * expressions, and one of its expressions is rewritten and evaluated in in-memory SQLite. The
 * crypted-string converter, the priority queueing of DbRequestsScheduling with a cap of one
 * connection, and SqlScriptSplitter are also tested.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Converters;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Migrations;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Enums;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Reporter.Tests;

public class ReporterEntitiesTests
{
	// SQL Server is not on these machines: the model and the SQL are built, no connection is opened.
	private static ReporterDbContext NewContext(DbPriority priority = DbPriority.Normal) =>
		new(priority, new DbContextOptionsBuilder<ReporterDbContext>()
			.UseSqlServer("Server=unreachable;Database=Reporter;User ID=u;Password=p").Options);

	[Fact]
	public void Model_builds_with_the_keys_and_conversions_the_code_declares()
	{
		using var context = NewContext();
		var model = context.Model;

		var job = model.FindEntityType(typeof(BpJob))!;
		// The key order Uid then BpServerId matches the join checked in the query test below.
		Assert.Equal(new[] { "Uid", "BpServerId" }, job.FindPrimaryKey()!.Properties.Select(p => p.Name));
		Assert.Equal("monitor", job.GetSchema());

		var protectedVm = model.FindEntityType(typeof(DynamicProtectedVmEntity))!;
		Assert.Equal(new[] { "VmUidInVbr", "BackupServerId" }, protectedVm.FindPrimaryKey()!.Properties.Select(p => p.Name));

		var session = model.FindEntityType(typeof(TaskSession))!;
		// Single also requires that TaskSession has exactly one foreign key to TaskBase.
		var toTask = session.GetForeignKeys().Single(fk => fk.PrincipalEntityType.ClrType == typeof(TaskBase));
		Assert.Equal(DeleteBehavior.Cascade, toTask.DeleteBehavior);

		var mailServer = model.FindEntityType(typeof(DbEmailSettingsServer))!;
		// Assert.Same checks that the property uses the shared Default instance itself.
		Assert.Same(CryptedStringConverter.Default, mailServer.FindProperty(nameof(DbEmailSettingsServer.SmtpPassword))!.GetValueConverter());
		Assert.Equal("EMailSettingsServers", mailServer.GetTableName());

		// EventLogView has no key. The query test shows it reads from TaskSession joined to Task.
		Assert.Null(model.FindEntityType(typeof(EventLogView))!.FindPrimaryKey());
	}

	[Fact]
	public void Migration_chain_generates_its_script_and_creates_the_public_access_tables_before_they_are_altered()
	{
		using var context = NewContext();
		var migrator = context.GetService<IMigrator>();
		var script = new StringBuilder();
		// A null start makes the first script run from an empty database.
		string previous = null;
		// One migration after another, as ReporterMigration.CheckDatabase migrates an empty database.
		// DefinitionDataSetsMigration reads the stored definitions from the live database while it builds its steps.
		foreach (var migration in context.Database.GetMigrations())
		{
			// The skipped migration still becomes previous, so the next script starts after it.
			if (!migration.EndsWith("_DefinitionDataSetsMigration"))
				script.Append(migrator.GenerateScript(previous, migration));
			previous = migration;
		}

		var sql = script.ToString();
		foreach (var table in new[] { "DashboardPublicAccess", "ReportPublicAccess" })
		{
			var created = sql.IndexOf($"CREATE TABLE [reporter].[{table}]", StringComparison.Ordinal);
			// created must be 0 or more and no greater than the ALTER position. If there is no
			// ALTER, IndexOf returns -1, the range is empty and the test fails; a CREATE at 100
			// with an ALTER at 500 passes.
			Assert.InRange(created, 0, sql.IndexOf($"ALTER TABLE [reporter].[{table}]", StringComparison.Ordinal));
		}
		// From is later than to here, so this is the rollback script, and it must drop the table.
		Assert.Contains("DROP TABLE [reporter].[DashboardPublicAccess]", migrator.GenerateScript("20190603000000_PublicAccess", "20190527153342_DashboardColors"));
	}

	[Fact]
	public void Scheduler_migration_writes_days_of_week_as_json_for_a_task_without_days()
	{
		// A periodic or monthly task has no Days; its DaysOfWeek falls back to this text in the schedule JSON.
		var sql = string.Concat(new SchedulerMigration().UpOperations.OfType<SqlOperation>().Select(o => o.Sql));
		// Group 1 captures the quoted fallback text given to ISNULL. The space before the comma is
		// optional.
		var fallbacks = Regex.Matches(sql, @"""DaysOfWeek"": ' \+ ISNULL\(reporter\.WeekDaysToJsonArray\(\[Days\]\) ?, '([^']*)'\)");

		Assert.Equal(2, fallbacks.Count);
		// JToken.Parse throws unless each fallback is valid JSON.
		Assert.All(fallbacks, m => JToken.Parse(m.Groups[1].Value));
	}

	[Theory]
	[InlineData(@"\\srv\share", @"\\srv\share\Q1")]
	[InlineData(@"C:\Reports\", @"C:\Reports\Q1")]
	public void Scheduler_migration_appends_the_task_name_to_the_output_folder(string folder, string expected)
	{
		// SQLite evaluates the migration's T-SQL expression once its string + is written ||.
		var sql = string.Concat(new SchedulerMigration().UpOperations.OfType<SqlOperation>().Select(o => o.Sql));
		// The column is replaced by the literal folder and the function call by 'Q1'. A folder
		// without a trailing backslash gets one added before Q1, and a folder that already ends in
		// one does not get a second.
		var expression = Regex.Match(sql, @"SET rts\.\[ReportsFolderPath\]= (.*)").Groups[1].Value.TrimEnd()
			.Replace("rts.[ReportsFolderPath]", $"'{folder}'").Replace("[reporter].[RemoveNonAlphaCharacters](tsk.[Name])", "'Q1'").Replace(" + ", " || ");
		using var connection = new SqliteConnection("Data Source=:memory:");
		connection.Open();
		using var command = connection.CreateCommand();
		command.CommandText = "SELECT " + expression;

		Assert.Equal(expected, command.ExecuteScalar());
	}

	[Fact]
	public void Web_view_reports_rollback_restores_definition_resources_keyed_on_a_non_null_uid()
	{
		// As ReportsMigration and DefinitionDataSetsMigration left the table; the latter's rollback alters DefinitionData next.
		var table = new WebViewReportsMigration().DownOperations.OfType<CreateTableOperation>().Single(t => t.Name == "DefinitionResources");
		// The key column is found by the name of the table's single primary-key column.
		var key = table.Columns.Single(c => c.Name == table.PrimaryKey!.Columns.Single());

		Assert.Equal(new[] { "DefinitionUid", "DefinitionData" }, table.Columns.Select(c => c.Name));
		Assert.Equal(("DefinitionUid", "nvarchar(100)", false), (key.Name, key.ColumnType, key.IsNullable));
	}

	[Fact]
	public void Queries_through_configured_joins_translate_to_sql()
	{
		using var context = NewContext();

		// Count over the navigation becomes a subquery whose join must use both composite key
		// columns.
		string sql = context.Set<BpJob>().Where(j => j.BpServerId == 7).Select(j => j.BpJobSessions.Count).ToQueryString();

		Assert.Contains("[b].[uid] = [b0].[job_id] AND [b].[bp_server_id] = [b0].[bp_server_id]", sql);
		Assert.Contains("FROM [reporter].[TaskSession] AS s INNER JOIN [reporter].[Task]", context.Set<EventLogView>().ToQueryString());
	}

	[Fact]
	public void Crypted_string_converter_stores_ciphertext_and_reads_it_back()
	{
		var converter = CryptedStringConverter.Default;

		var stored = (string)converter.ConvertToProvider("s3cret-Pässword");

		Assert.DoesNotContain("s3cret", stored);
		// Encrypting the same text twice gives different stored values.
		Assert.NotEqual(stored, (string)converter.ConvertToProvider("s3cret-Pässword"));
		Assert.Equal("s3cret-Pässword", converter.ConvertFromProvider(stored));
		// A null value is stored as an encrypted empty string; a value that does not decrypt reads as empty.
		Assert.Equal("", converter.ConvertFromProvider(converter.ConvertToProvider(null)));
		Assert.Equal("", converter.ConvertFromProvider(Convert.ToBase64String(new byte[48])));
	}

	[Fact]
	public void Connection_cap_queues_all_but_highest_priority()
	{
		// A cap of one: the first open takes the only slot.
		var scheduling = new DbRequestsScheduling<ReporterDbContext>(1);
		using var first = NewContext();
		using var second = NewContext(DbPriority.Low);
		using var urgent = NewContext(DbPriority.Highest);

		// Null means the connection opens at once. A non-null result is something the caller
		// awaits until a slot frees.
		Assert.Null(scheduling.OnConnectionOpen(first));
		var waiting = scheduling.OnConnectionOpen(second);
		Assert.NotNull(waiting);
		Assert.False(waiting.WaitAsync().IsCompleted);
		// Highest priority opens even though the single slot is taken.
		Assert.Null(scheduling.OnConnectionOpen(urgent));
	}

	[Fact]
	public void Script_splitter_splits_on_go_outside_strings_and_comments()
	{
		// GO inside the string and inside the block comment does not split. The lowercase go does,
		// and the blank pieces after it and after the last GO are not returned as batches.
		var batches = SqlScriptSplitter.Split("CREATE TABLE a (x int)\nGO\nSELECT 'GO\nGO' /* \nGO\n */\ngo\n\nGO\n");

		Assert.Equal(2, batches.Count);
		Assert.Contains("'GO\nGO'", batches[1]);
	}
}

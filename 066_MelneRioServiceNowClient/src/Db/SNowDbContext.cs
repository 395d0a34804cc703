/*
 * Entity Framework context for SQL Server covering the monitor incident and alarm tables plus
 * common.TrustedSslCert. When options have not been supplied elsewhere, OnConfiguring attaches the
 * shared logger factory, builds the connection string from CommonSettings and applies timeout and
 * retry settings. OnModelCreating adds the relationships that the attributes cannot express. Each
 * new context points the shared logger factory at this class's logger for the current async flow.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.SqlServer.Infrastructure;
using Serilog;
using Cyleno.StructuredLogging;
using SelvoVio;

namespace MelneRio.ServiceNow.Client.Db;

internal sealed class SNowDbContext : DbContext
{
	private static readonly ILogger Log = LogProvider.GetLogger(null, "Cyleno.ServiceNow.Client");

	/// <summary>
	/// Static, so every context passes the same factory instance to Entity Framework.
	/// </summary>
	private static EfLoggerFactory MsLogger { get; } = new EfLoggerFactory();

	public DbSet<DbSNowIncident> Incidents { get; set; }
	public DbSet<DbTrustedSslCert> TrustedSslCert { get; set; }
	public DbSet<DbAlarm> Alarms { get; set; }
	public DbSet<DbTriggeredAlarm> TriggeredAlarms { get; set; }
	public DbSet<DbTriggeredSubAlarm> TriggeredSubAlarm { get; set; }

	public SNowDbContext()
	{
		MsLogger.SetCurrentLogger(Log);
	}

	protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
	{
		if (optionsBuilder.IsConfigured)
		{
			return; // Already configured from another source (like unit test)
		}

		optionsBuilder.UseLoggerFactory(MsLogger);

		// Sensitive data logging puts parameter values into messages; it is tied to the same
		// setting that lets EfLoggerFactory write SQL commands.
		if (CommonSettings.DetailedLogging)
		{
			optionsBuilder.EnableSensitiveDataLogging();
			optionsBuilder.EnableDetailedErrors();
		}

		var connString = GetConnectionString();

		optionsBuilder.UseSqlServer(connString, s =>
		{
			// Applied migrations are recorded in monitor.ServiceNowDbMigrations instead of the
			// default history table.
			s.MigrationsHistoryTable("ServiceNowDbMigrations", "monitor");

			// When Count is 0 or less, the provider's default command timeout is kept.
			if (MonitorServiceSettings.DatabaseCommandTimeout.Count > 0)
				s.CommandTimeout(MonitorServiceSettings.DatabaseCommandTimeout.Count);
				
			// The empty list adds no error numbers beyond those the SQL Server retry strategy
			// already treats as transient.
			s.EnableRetryOnFailure(MonitorServiceSettings.DatabaseCommandRetryCount,
				MonitorServiceSettings.DatabaseCommandRetryDelay.ToTimeSpan(), new List<int>());
		});
	}

	protected override void OnModelCreating(ModelBuilder modelBuilder)
	{
		// This applies only to entities without a [Table] schema; the attribute wins, e.g. common
		// for DbTrustedSslCert.
		modelBuilder.HasDefaultSchema("monitor");

		modelBuilder.Entity<DbSNowIncident>(e =>
		{
			e.HasIndex(d => new { d.TriggeredSubAlarmId, d.AlarmTriggeredTime });

			// The principal key is the sub-alarm's Id, so deleting a sub-alarm also deletes its
			// incident rows.
			e.HasOne(d => d.TriggeredSubAlarm)
				.WithMany(d => d.SNowIncidents)
				.HasForeignKey(d => d.TriggeredSubAlarmId)
				.HasPrincipalKey(d => d.Id)
				.OnDelete(DeleteBehavior.Cascade); // cascade to SNowIncidents
		});

		modelBuilder.Entity<DbAlarm>();
		modelBuilder.Entity<DbTriggeredAlarm>(e => { });
		modelBuilder.Entity<DbTriggeredSubAlarm>(e =>
		{
			// TriggeredAlarmId serves as both the foreign key and the principal key; with no
			// delete behavior set, the default for a non-nullable key, cascade, applies.
			e.HasOne(d => d.TriggeredAlarm)
				.WithMany(p => p.TriggeredSubAlarms)
				.HasForeignKey(d => d.TriggeredAlarmId)
				.HasPrincipalKey(p => p.TriggeredAlarmId);
		});
	}

	private static string GetConnectionString()
	{
		var connBuilder = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder()
		{
			DataSource = CommonSettings.DatabaseServer,
			InitialCatalog = CommonSettings.DatabaseName,
			IntegratedSecurity = !CommonSettings.DatabaseSqlAuth,
			MultipleActiveResultSets = CommonSettings.DatabaseMultipleActiveResultSets,
			MultiSubnetFailover = CommonSettings.SqlServerMultiSubnetFailover,
			TrustServerCertificate = CommonSettings.DatabaseTrustServerCertificate
		};

		// A mode outside these three cases leaves Encrypt at the builder's default.
		switch (CommonSettings.DatabaseConnectionEncryptionMode)
		{
			case ConnectionEncryptionMode.Disabled:
				connBuilder.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Optional;
				break;
			case ConnectionEncryptionMode.Enabled:
				connBuilder.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Mandatory;
				break;
			case ConnectionEncryptionMode.Strict:
				connBuilder.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Strict;
				break;
		}

		if (CommonSettings.DatabaseSqlAuth)
		{
			connBuilder.UserID = CommonSettings.DatabaseLogin;
			connBuilder.Password = CommonSettings.DatabasePassword;
		}

		return connBuilder.ConnectionString;
	}
}

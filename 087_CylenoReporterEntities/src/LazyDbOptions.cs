/*
 * Supplies Entity Framework Core options for context type T that are built only when they are
 * first read. Each constructor records a connection source (none, a connection string or a
 * DbConnection) and an optional builder callback. The first read of Extensions, FindExtension or
 * WithExtension runs ConfigureOptions once through a Lazy. ConfigureOptions sets up logging
 * through EfLoggerFactory and configures SQL Server with timeout and retry settings. It then adds
 * three request interceptors with a concurrency limit taken from the pool size, and finally lets
 * the callback adjust the result. Without an explicit source, GetConnectionString builds the
 * connection string from settings and caches it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.SqlServer.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Entities.DynamicDataSets.Context;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Entities
{
    public class LazyDbOptions<T> : DbContextOptions<T> where T : DbContext, IPriorityContext
    {
        private const int DefaultMaxPoolSize = 100;

        /// <summary>
        /// Uses the Lazy default thread-safe mode, so concurrent first reads still run
        /// ConfigureOptions only once and every later read sees the same dictionary.
        /// </summary>
        private readonly Lazy<Dictionary<Type, IDbContextOptionsExtension>> _lazyExtensions;
        private readonly string _sqlConnectionString;
        /// <summary>
        /// A static field in a generic class belongs to each closed type, so every T keeps its own
        /// cached string.
        /// </summary>
        private static string _globalSqlConnectionString;
        private readonly System.Action<DbContextOptionsBuilder<T>> _builderAction;
        private readonly DbConnection _connection;
        /// <summary>
        /// Created once per closed type T and passed to every options build for that T.
        /// </summary>
        private static readonly Microsoft.Extensions.Logging.ILoggerFactory MsLogger = new EfLoggerFactory(
            LogProvider.GetLogger("EF Core", null, Serilog.Events.LogEventLevel.Information));

        /// <summary>
        /// An explicit string from the constructor wins; otherwise the shared settings-based string
        /// is used.
        /// </summary>
        private string ConnectionString
        {
            get { return _sqlConnectionString ?? GetConnectionString(); }
        }
        /// <summary>
        /// Must be set before the options are first read, because ConfigureOptions reads it only
        /// once; null makes the limit come from the pool size.
        /// </summary>
        public int? MaxConcurrency { get; set; } = OtherExtensions.Less1ToNull(ReporterSettings.SqlMaxConcurrency);

        public override IEnumerable<IDbContextOptionsExtension> Extensions { get { return _lazyExtensions.Value.Values; } }
        public override Type ContextType { get { return typeof(T); } }
        public override TExtension FindExtension<TExtension>()
        {
            IDbContextOptionsExtension e;
            // Lookup is by exact type key, so an extension registered under a derived type is not
            // found through its base type.
            return _lazyExtensions.Value.TryGetValue(typeof(TExtension), out e) ? (TExtension)e : null;
        }

        /// <summary>
        /// Forces the lazy build, then returns an ordinary DbContextOptions&lt;T&gt; rather than
        /// another lazy one, with the given extension added or replacing the entry for TExtension.
        /// </summary>
        public override DbContextOptions WithExtension<TExtension>(TExtension extension)
        {
            var copy = Extensions.ToDictionary(p => p.GetType(), p => p);

            copy[typeof(TExtension)] = extension;

            return new DbContextOptions<T>(copy);
        }

        public LazyDbOptions(System.Action<DbContextOptionsBuilder<T>> builderAction = null)
        {
            _builderAction = builderAction;
            _lazyExtensions = new Lazy<Dictionary<Type, IDbContextOptionsExtension>>(ConfigureOptions);
        }

        public LazyDbOptions(string sqlConnectionString, System.Action<DbContextOptionsBuilder<T>> builderAction = null)
        {
            _sqlConnectionString = sqlConnectionString;
            _builderAction = builderAction;
            _lazyExtensions = new Lazy<Dictionary<Type, IDbContextOptionsExtension>>(ConfigureOptions);
        }

        public LazyDbOptions(DbConnection connection, System.Action<DbContextOptionsBuilder<T>> builderAction = null)
        {
            _connection = connection;
            _builderAction = builderAction;
            _lazyExtensions = new Lazy<Dictionary<Type, IDbContextOptionsExtension>>(ConfigureOptions);
        }

        private Dictionary<Type, IDbContextOptionsExtension> ConfigureOptions()
        {
            // Dynamic contexts are told apart by implementing IDynamicContext and get the SQL
            // Server setup without a migrations history table.
            bool isDynamicContext = typeof(T).GetInterface(nameof(IDynamicContext)) != null;
            var optionsBuilder = new DbContextOptionsBuilder<T>();
            if (DebugChecker.IsDebugging || SelvoVio.CommonSettings.DetailedLogging)
            {
                optionsBuilder.EnableSensitiveDataLogging(true);
            }
            optionsBuilder.UseLoggerFactory(MsLogger)
                .EnableDetailedErrors(SelvoVio.CommonSettings.DetailedLogging);

            var sqlMaxPoolSize = OtherExtensions.Less1ToNull(ReporterSettings.SqlMaxPoolSize);

            // With a DbConnection supplied, its connection string is left as is, so the pool size
            // stays the setting value or null.
            if (_connection != null)
            {
                optionsBuilder.UseSqlServer(_connection, isDynamicContext 
                    ? SqlServerDynamicContextOptionsAction 
                    : SqlServerOptionsAction);
            }
            else
            {
                var connectionString = ConnectionString;
                var connectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
                // A configured pool size overrides Max Pool Size in the string; otherwise the
                // string's own value is read back so the concurrency limit can use it.
                if (sqlMaxPoolSize != null)
                    connectionStringBuilder.MaxPoolSize = sqlMaxPoolSize.Value;
                else
                    sqlMaxPoolSize = connectionStringBuilder.MaxPoolSize;

                optionsBuilder.UseSqlServer(
                    connectionStringBuilder.ConnectionString,
                    isDynamicContext 
                        ? SqlServerDynamicContextOptionsAction 
                        : SqlServerOptionsAction);
            }

            // Integer math: a pool of 100 gives 100 * 2 / 3 = 66 concurrent requests, and a pool
            // of 1 gives 0, raised to 1 by Math.Max; an explicit MaxConcurrency bypasses the
            // calculation.
            var maxConcurrency = Math.Max(1, MaxConcurrency ?? ((sqlMaxPoolSize ?? DefaultMaxPoolSize) * 2 / 3));

            optionsBuilder.AddInterceptors(
                new DbRequestsScheduling<T>(maxConcurrency),
                new DbRequestsCommandInterceptor(),
                new DbRequestsMessages());

            // Runs after all defaults, so the callback can override any option set above.
            _builderAction?.Invoke(optionsBuilder);

            // Keyed by runtime type to match the lookups in FindExtension and WithExtension.
            return optionsBuilder.Options.Extensions.ToDictionary(p => p.GetType(), p => p);

            void SqlServerOptionsAction(SqlServerDbContextOptionsBuilder s)
            {
                s.MigrationsHistoryTable("__EFMigrationsHistory", "reporter");
                // Whole seconds only; any fractional part of the timeout is dropped by the cast.
                s.CommandTimeout((int)ReporterSettings.SqlCommandTimeout.ToTimeSpan().TotalSeconds);
                s.ExecutionStrategy(c => new SqlRetryingStrategy(c, ReporterSettings.MaxSqlRetryOnFailureCount,
                (TimeSpan)ReporterSettings.MaxSqlRetryOnFailureDelay, SharedConstants.SqlErrorCodesForRerun));
            }

            void SqlServerDynamicContextOptionsAction(SqlServerDbContextOptionsBuilder s)
            {
                s.CommandTimeout((int)ReporterSettings.SqlCommandTimeout.ToTimeSpan().TotalSeconds);
                s.ExecutionStrategy(c => new SqlRetryingStrategy(c, ReporterSettings.MaxSqlRetryOnFailureCount,
                (TimeSpan)ReporterSettings.MaxSqlRetryOnFailureDelay, SharedConstants.SqlErrorCodesForRerun));
            }
        }

        /// <summary>
        /// Tries the cached string first, then the override setting, then builds one from server
        /// settings; only a built string is cached.
        /// </summary>
        public static string GetConnectionString()
        {
            if (!string.IsNullOrEmpty(_globalSqlConnectionString))
                return _globalSqlConnectionString;

            if (ServiceSettings.OverridedSqlConnectionString.NotEmpty())
                return ServiceSettings.OverridedSqlConnectionString;

            // When server or database name is missing, the app-config string is the last fallback
            // before failing.
            if (SelvoVio.CommonSettings.DatabaseServer.IsEmpty() || SelvoVio.CommonSettings.DatabaseName.IsEmpty())
            {
                if (AppConfigSettings.SqlConnectionString.NotEmpty())
                    return AppConfigSettings.SqlConnectionString;

                throw new InvalidServerSettingsException("Database connection settings error. " +
                    "Check connection settings.", null);
            }

            var connectionStringBuilder = new SqlConnectionStringBuilder
            {
                DataSource = SelvoVio.CommonSettings.DatabaseServer,
                InitialCatalog = SelvoVio.CommonSettings.DatabaseName,
                ConnectTimeout = OtherExtensions.Less1ToNull(ReporterSettings.SqlConnectionTimeout) ?? 30,
                CommandTimeout = (int)ReporterSettings.SqlCommandTimeout.ToTimeSpan().TotalSeconds,
                IntegratedSecurity = !SelvoVio.CommonSettings.DatabaseSqlAuth,
                MultipleActiveResultSets = SelvoVio.CommonSettings.DatabaseMultipleActiveResultSets,
                MultiSubnetFailover = SelvoVio.CommonSettings.SqlServerMultiSubnetFailover,
                TrustServerCertificate = SelvoVio.CommonSettings.DatabaseTrustServerCertificate,
            };

            // Modes not listed here leave the builder's default Encrypt value.
            switch (SelvoVio.CommonSettings.DatabaseConnectionEncryptionMode)
            {
                case SqlConnectionEncryptMode.Off:
                    connectionStringBuilder.Encrypt = SqlConnectionEncryptOption.Optional;
                    break;
                case SqlConnectionEncryptMode.On:
                    connectionStringBuilder.Encrypt = SqlConnectionEncryptOption.Mandatory;
                    break;
                case SqlConnectionEncryptMode.Strict:
                    connectionStringBuilder.Encrypt = SqlConnectionEncryptOption.Strict;
                    break;
            }

            // Login and password are added only for SQL authentication; otherwise integrated
            // security was already chosen above.
            if (SelvoVio.CommonSettings.DatabaseSqlAuth)
            {
                connectionStringBuilder.UserID = SelvoVio.CommonSettings.DatabaseLogin;
                connectionStringBuilder.Password = SelvoVio.CommonSettings.DatabasePassword;
            }

            _globalSqlConnectionString = connectionStringBuilder.ConnectionString;
            return connectionStringBuilder.ConnectionString;
        }
    }
}

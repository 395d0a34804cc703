/*
 * Binds the collector's settings to a property store, with each typed getter supplying a default,
 * usually from ConstantsExtPlatform. The one exception is the database connection string, which is
 * kept in a private field. SetDbConnection fills that field from SQL Server connection parameters.
 * The ConnectionString getter prefers the field over the stored property, so a connection set here
 * overrides any configured value. CollectorDbContext reads these values when it builds its
 * options, and the collector's Start and Connect paths read them as well.
 */
using Collector.ExtPlatform.ComModels; using System; using MelneRio.Collector;
namespace Collector.ExtPlatform { public class CollectorConfig : CollectorConfigBase { public CollectorConfig(IProperties properties) : base(properties) { }
        /// <summary>
        /// Set only by SetDbConnection or the ConnectionString setter. Null means "fall back to the
        /// property store".
        /// </summary>
        private string _connectionString;
        public string ConnectionString
        {
            // Lookup order is the field, then the stored property, then an
            // InvalidOperationException. A null or unset value therefore never reaches the caller.
            // An empty string, however, passes through unchanged.
            get => _connectionString ?? Get<string>(() => null)
                                       ?? throw new InvalidOperationException("Db connection not configured");
            set => _connectionString = value;
        }
        public int DbTimeout
        {
            // Default is 300 seconds. CollectorDbContext passes it to EF Core as the command
            // timeout.
            get => Get<int>(ConstantsExtPlatform.DbTimeout);
            set => Set(value);
        }
        public int DbRetryCount
        {
            // Default is 5 retries, spaced DbRetryDelaySec apart (default 30 seconds). Both feed
            // EF Core's retry-on-failure strategy.
            get => Get<int>(ConstantsExtPlatform.DbRetryCount);
            set => Set(value);
        }
        public int DbRetryDelaySec
        {
            get => Get<int>(ConstantsExtPlatform.DbRetryDelaySec);
            set => Set(value);
        }
        public int RestTimeoutSec
        {
            get => Get<int>(ConstantsExtPlatform.RestTimeoutSecDefault);
            set => Set(value);
        }
        public int RestRetriesCount
        {
            // The default comes from RestRetriesMinimum, which is 3.
            get => Get<int>(ConstantsExtPlatform.RestRetriesMinimum);
            set => Set(value);
        }
        public int RestRetriesMinTimeMsec
        {
            // The default comes from RestRetryTimeLimitMsec, which is 30000 ms.
            get => Get<int>(ConstantsExtPlatform.RestRetryTimeLimitMsec);
            set => Set(value);
        }
        public int RestRetryDelayMsec
        {
            get => Get<int>(ConstantsExtPlatform.RestRetryDelayMsec);
            set => Set(value);
        }

        public int RestCollectionsChunkSize
        {
            // Default chunk size is 1000 when the store has no value.
            get => Get<int>(1000);
            set => Set(value);
        }
        public int DbOnContainsChunkSize
        {
            // Default chunk size is 500 when the store has no value.
            get => Get<int>(500);
            set => Set(value);
        }
        public int LogLevel
        {
            // 0 is the default and logs everything, as -1 does; CollectorDbContext treats an
            // explicit -1 as enabling sensitive data logging and detailed EF errors.
            get => Get<int>(0);
            set => Set(value);
        }
        public string LogNamePrefix
        {
            get => Get<string>(ConstantsExtPlatform.LogFileName);
            set => Set(value);
        }
        public uint SecProtocol
        {
            get => Get<uint>((uint)SelvoVio.CommonSettings.SslProtocols);
            set => Set(value);
        }

        public long CollectionsCheckIntervalMsec
        {
            get => Get<long>(ConstantsExtPlatform.CollectionsCheckIntervalMsec);
            set => Set(value);
        }
        public int CollectionsDevastationToleranceMinutes
        {
            get => Get<int>(ConstantsExtPlatform.CollectionsDevastationToleranceMinutes);
            set => Set(value);
        }
        public int InfrastructureMissingToleranceMinutes
        {
            get => Get<int>(ConstantsExtPlatform.InfrastructureMissingToleranceMinutes);
            set => Set(value);
        }
        public int RetentionPeriodDays
        {
            get => Get<int>(ConstantsExtPlatform.RetentionPeriod);
            set => Set(value);
        }
        public bool LogQueries
        {
            get => Get<bool>(SelvoVio.MonitorServiceSettings.CollectorRestLogQueries);
            set => Set(value);
        }
        public bool DebugForceCollectV12AsV13
        {
            get => Get<bool>(SelvoVio.MonitorServiceSettings.DebugCollectorRestForceCollectV12AsV13);
            set => Set(value);
        }
        public bool DebugForceCollectOfflineServer
        {
            get => Get<bool>(false);
            set => Set(value);
        }

        /// <summary>
        /// Builds the connection string and writes it straight to the backing field. A later
        /// ConnectionString read therefore returns it without consulting the property store. The
        /// Server value is host and instance joined by a backslash, e.g. host "db01" and instance
        /// "SQL" give "db01\SQL". With Windows authentication, user and password are not used.
        /// </summary>
        public void SetDbConnection(string host, string instance, string db, bool sqlauth, string user, string password, bool multiSubnetFailover, int encryptionMode, bool trustServerCertificate)
        {
            Microsoft.Data.SqlClient.SqlConnectionStringBuilder csb;
            if (!sqlauth)
            {
                csb = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder
                {
                    ["Server"] = host + @"\" + instance,
                    ["Database"] = db,
                    IntegratedSecurity = true,
                    MultipleActiveResultSets = true,
                    MultiSubnetFailover = multiSubnetFailover,
                    TrustServerCertificate = trustServerCertificate,
                };
            }
            else csb = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder
            {
                ["Server"] = host + @"\" + instance,
                ["Database"] = db,
                IntegratedSecurity = false,
                UserID = user,
                Password = password,
                MultipleActiveResultSets = true,
                MultiSubnetFailover = multiSubnetFailover,
                TrustServerCertificate = trustServerCertificate
            };
            // Maps 0, 1 and 2 to Optional, Mandatory and Strict. Any other value leaves Encrypt at
            // the builder's default.
            switch(encryptionMode)
            {
                case 0:
                    csb.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Optional;
                    break;
                case 1:
                    csb.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Mandatory;
                    break;
                case 2:
                    csb.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Strict;
                    break;
            }
            _connectionString = csb.ConnectionString;
        }

    }
}

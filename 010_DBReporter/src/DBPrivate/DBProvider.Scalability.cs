using DBReporter.DataAdapters;
using DBReporter.DataAdapters.Common;

namespace DBPrivate
{
    public partial class DBProvider
    {
        /// <summary>
        /// Initializes with a connection string and command timeout alone (the settings tool's readers): the
        /// retry settings stay as they are, and there are no encryption callbacks.
        /// </summary>
        public static void Initialize_(string connectionString, System.TimeSpan commandTimeout)
        {
            Initialize_(connectionString, commandTimeout, MaxSqlRetryOnFailureCount, MaxSqlRetryOnFailureDelay, null, null);
        }

        /// <summary>
        /// Stores the data collection mode (common.SetSetupDataAdvancedScalability): 0 typical, 1 advanced,
        /// 2 backup data only.
        /// </summary>
        public void SetAdvancedScalabilityMode(byte mode)
        {
            using (var sqlCon = new SqlConnectionExt(ConnectionString))
            using (var cmd = new SetSetupDataAdvancedScalability(sqlCon.Connection, mode))
            {
                cmd.Command.CommandTimeout = GetCommandTimeoutSeconds();
                cmd.ExecuteNonQuery();
            }
        }
    }
}

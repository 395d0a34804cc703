/*
 * Wraps common.SetCommonServerSettings, which takes the server-wide settings in one call: three
 * retention periods, a free mode text, two flags and two Int64 limits. The parameterless
 * constructor registers the eight parameters, all of them Input, so nothing is read back. The
 * other constructors chain to it and bind a connection and optionally a transaction. The
 * write-only setters store each value by parameter name.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class SetCommonServerSettings : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>SetCommonServerSettings</c> class.
        /// </summary>
        public SetCommonServerSettings() : base("common.SetCommonServerSettings")
        {
            // The three retention periods are Int32 with no unit stated in this code; values pass
            // through unchanged, so callers must supply the unit the procedure expects.
            AddParameter("@RetentionPolicyPeriod", ParameterDirection.Input, "RetentionPolicyPeriod", DbType.Int32, 10, 0, 0);
            AddParameter("@BackupRetentionPeriod", ParameterDirection.Input, "BackupRetentionPeriod", DbType.Int32, 10, 0, 0);
            AddParameter("@EventsRetentionPeriod", ParameterDirection.Input, "EventsRetentionPeriod", DbType.Int32, 10, 0, 0);
            AddParameter("@FreeMode", ParameterDirection.Input, "FreeMode", DbType.String, 0, 0, 1024);
            AddParameter("@EnableServerSyncronization", ParameterDirection.Input, "EnableServerSyncronization", DbType.Boolean, 0, 0, 0);
            AddParameter("@LogSecureData", ParameterDirection.Input, "LogSecureData", DbType.Boolean, 0, 0, 0);
            // VmExceed and AgentExceed are the only Int64 parameters in these adapters and have
            // long setters to match; 19 is the digit count of Int64's maximum, as 10 is for Int32.
            AddParameter("@VmExceed", ParameterDirection.Input, "VmExceed", DbType.Int64, 19, 0, 0);
            AddParameter("@AgentExceed", ParameterDirection.Input, "AgentExceed", DbType.Int64, 19, 0, 0);
        }

        public SetCommonServerSettings(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public SetCommonServerSettings(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// This overload assigns all eight values; the connection-only overload instead leaves them
        /// to be set one property at a time.
        /// </summary>
        public SetCommonServerSettings(
                SqlConnection connection, 
                int	_retentionPolicyPeriod, 
                int	_backupRetentionPeriod, 
                int	_eventsRetentionPeriod, 
                string	_freeMode, 
                bool	_enableServerSyncronization, 
                bool	_logSecureData, 
                long	_vmExceed, 
                long	_agentExceed ) : this(connection)
        {
            RetentionPolicyPeriod = _retentionPolicyPeriod;
            BackupRetentionPeriod = _backupRetentionPeriod;
            EventsRetentionPeriod = _eventsRetentionPeriod;
            FreeMode = _freeMode;
            EnableServerSyncronization = _enableServerSyncronization;
            LogSecureData = _logSecureData;
            VmExceed = _vmExceed;
            AgentExceed = _agentExceed;
        }

        public int RetentionPolicyPeriod { set { SetValue("@RetentionPolicyPeriod", value); } }
        public int BackupRetentionPeriod { set { SetValue("@BackupRetentionPeriod", value); } }
        public int EventsRetentionPeriod { set { SetValue("@EventsRetentionPeriod", value); } }
        public string FreeMode { set { SetValue("@FreeMode", value); } }
        public bool EnableServerSyncronization { set { SetValue("@EnableServerSyncronization", value); } }
        public bool LogSecureData { set { SetValue("@LogSecureData", value); } }
        public long VmExceed { set { SetValue("@VmExceed", value); } }
        public long AgentExceed { set { SetValue("@AgentExceed", value); } }
    }
}

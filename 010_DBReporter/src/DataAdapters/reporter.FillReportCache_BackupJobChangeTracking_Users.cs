/*
 * Wraps reporter.FillReportCache_BackupJobChangeTracking_Users, whose sole parameter is the Int32
 * input @SessionID. All four constructors run the parameterless one first, so that parameter is
 * registered before anything else happens.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.FillReportCache_BackupJobChangeTracking_Users procedure
    /// </summary>
    public sealed class FillReportCache_BackupJobChangeTracking_Users : PRBase
    {

        public FillReportCache_BackupJobChangeTracking_Users() : base("reporter.FillReportCache_BackupJobChangeTracking_Users")
        {
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }

        public FillReportCache_BackupJobChangeTracking_Users(SqlConnection connection) : this() { SetConnection(connection); }
        public FillReportCache_BackupJobChangeTracking_Users(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public FillReportCache_BackupJobChangeTracking_Users( SqlConnection connection, int _sessionID ) : this( connection )
        {
            SessionID  = _sessionID;
        }

        public int  SessionID 
        {
            set { SetValue("@SessionID", value); }
        }
    }
}

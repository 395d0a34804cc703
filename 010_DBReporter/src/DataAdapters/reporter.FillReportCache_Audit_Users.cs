/*
 * Wraps reporter.FillReportCache_Audit_Users with one Int32 input, @SessionID, which the
 * parameterless constructor registers; every other constructor chains back to that constructor.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.FillReportCache_Audit_Users procedure
    /// </summary>
    public sealed class FillReportCache_Audit_Users : PRBase
    {

        public FillReportCache_Audit_Users() : base("reporter.FillReportCache_Audit_Users")
        {
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }

        public FillReportCache_Audit_Users(SqlConnection connection) : this() { SetConnection(connection); }
        public FillReportCache_Audit_Users(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains through the connection constructor, so the parameter is registered and the
        /// connection set before SessionID is written; no overload also takes a transaction.
        /// </summary>
        public FillReportCache_Audit_Users( SqlConnection connection, int _sessionID ) : this( connection )
        {
            SessionID  = _sessionID;
        }

        public int  SessionID 
        {
            set { SetValue("@SessionID", value); }
        }
    }
}

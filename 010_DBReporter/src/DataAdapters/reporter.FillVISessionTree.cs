/*
 * Wraps reporter.FillVISessionTree with one Int32 input, @SessionID, added in the parameterless
 * constructor that the other three constructors call first.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.FillVISessionTree procedure
    /// </summary>
    public sealed class FillVISessionTree : PRBase
    {

        public FillVISessionTree() : base("reporter.FillVISessionTree")
        {
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }

        public FillVISessionTree(SqlConnection connection) : this() { SetConnection(connection); }
        public FillVISessionTree(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets the connection and then writes SessionID. To combine a transaction with a session
        /// ID, use the two-argument transaction constructor and assign SessionID afterwards.
        /// </summary>
        public FillVISessionTree( SqlConnection connection, int _sessionID ) : this( connection )
        {
            SessionID  = _sessionID;
        }

        public int  SessionID 
        {
            set { SetValue("@SessionID", value); }
        }
    }
}

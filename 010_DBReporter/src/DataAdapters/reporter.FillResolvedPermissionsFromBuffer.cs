/*
 * Wraps reporter.FillResolvedPermissionsFromBuffer, whose one input, @SID, is declared as
 * DbType.String and is fed from a write-only string property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.FillResolvedPermissionsFromBuffer procedure
    /// </summary>
    public sealed class FillResolvedPermissionsFromBuffer : PRBase
    {

        public FillResolvedPermissionsFromBuffer() : base("reporter.FillResolvedPermissionsFromBuffer")
        {
            AddParameter("@SID", ParameterDirection.Input, "SID", DbType.String, 0, 0, 184);
        }

        public FillResolvedPermissionsFromBuffer(SqlConnection connection) : this() { SetConnection(connection); }
        public FillResolvedPermissionsFromBuffer(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public FillResolvedPermissionsFromBuffer( SqlConnection connection, string _sid ) : this( connection )
        {
            SID  = _sid;
        }

        /// <summary>
        /// The setter forwards the value without checking it for null or length.
        /// </summary>
        public string  SID 
        {
            set { SetValue("@SID", value); }
        }
    }
}

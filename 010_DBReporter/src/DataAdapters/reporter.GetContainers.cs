/*
 * Wraps reporter.GetContainers with one Boolean input, @deleted. The parameter is registered
 * before any connection or value is applied, because all constructors chain to the parameterless
 * one.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetContainers procedure
    /// </summary>
    public sealed class GetContainers : PRBase
    {

        public GetContainers() : base("reporter.GetContainers")
        {
            AddParameter("@deleted", ParameterDirection.Input, "deleted", DbType.Boolean, 0, 0, 0);
        }

        public GetContainers(SqlConnection connection) : this() { SetConnection(connection); }
        public GetContainers(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetContainers( SqlConnection connection, bool _deleted ) : this( connection )
        {
            deleted  = _deleted;
        }

        /// <summary>
        /// Has no getter, so the flag cannot be read back.
        /// </summary>
        public bool  deleted 
        {
            set { SetValue("@deleted", value); }
        }
    }
}

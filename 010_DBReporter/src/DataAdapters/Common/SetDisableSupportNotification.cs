/*
 * Wraps common.SetDisableSupportNotification with one Boolean Input parameter. The parameterless
 * constructor registers it, and the connection overloads chain there before binding a connection
 * and optionally a transaction. The write-only setter stores the flag.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class SetDisableSupportNotification : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>SetDisableSupportNotification</c> class.
        /// </summary>
        public SetDisableSupportNotification() : base("common.SetDisableSupportNotification")
        {
            // Because the setter takes a non-nullable bool, this class has no way to assign null
            // to the parameter.
            AddParameter("@DisableSupportNotification", ParameterDirection.Input, "DisableSupportNotification", DbType.Boolean, 0, 0, 0);
        }

        public SetDisableSupportNotification(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public SetDisableSupportNotification(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets the flag after the connection is bound, with no transaction.
        /// </summary>
        public SetDisableSupportNotification(
                SqlConnection connection, 
                bool	_disableSupportNotification ) : this(connection)
        {
            DisableSupportNotification = _disableSupportNotification;
        }

        public bool DisableSupportNotification { set { SetValue("@DisableSupportNotification", value); } }
    }
}

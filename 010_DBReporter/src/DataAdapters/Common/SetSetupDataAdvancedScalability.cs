/*
 * Wraps common.SetSetupDataAdvancedScalability, which takes one byte value. The parameterless
 * constructor registers it, and the connection, transaction and value overloads chain to it before
 * binding or setting anything.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class SetSetupDataAdvancedScalability : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>SetSetupDataAdvancedScalability</c> class.
        /// </summary>
        public SetSetupDataAdvancedScalability() : base("common.SetSetupDataAdvancedScalability")
        {
            // AdvancedScalability is a byte rather than a Boolean flag, so it can carry any value
            // from 0 to 255; the 3 matches the digit count of 255.
            AddParameter("@AdvancedScalability", ParameterDirection.Input, "AdvancedScalability", DbType.Byte, 3, 0, 0);
        }

        public SetSetupDataAdvancedScalability(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public SetSetupDataAdvancedScalability(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SetSetupDataAdvancedScalability(
                SqlConnection connection, 
                byte	_advancedScalability ) : this(connection)
        {
            AdvancedScalability = _advancedScalability;
        }

        public byte AdvancedScalability { set { SetValue("@AdvancedScalability", value); } }
    }
}

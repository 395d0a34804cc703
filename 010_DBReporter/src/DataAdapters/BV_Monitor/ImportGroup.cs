/*
 * Binds the bv_monitor.ImportGroup procedure name to a PRBase subclass with an Int32 @Category
 * input and two string inputs, @OldValue and @NewValue. The parameterless constructor registers
 * all three, and the other constructors chain to it before setting connection, transaction or
 * values.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class ImportGroup : PRBase
    {
        public ImportGroup()
            : base("bv_monitor.ImportGroup")
        {
            AddParameter("@Category", ParameterDirection.Input, "Category", DbType.Int32, 10, 0, 0);
            // OldValue and NewValue are registered the same way, each with 255 in the last numeric
            // slot.
            AddParameter("@OldValue", ParameterDirection.Input, "OldValue", DbType.String, 0, 0, 255);
            AddParameter("@NewValue", ParameterDirection.Input, "NewValue", DbType.String, 0, 0, 255);
        }

        public ImportGroup(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public ImportGroup(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// OldValue and NewValue are both strings and adjacent, so swapping the arguments still
        /// compiles. The values then reach the wrong parameters.
        /// </summary>
        public ImportGroup(SqlConnection connection, int _category, string _oldValue, string _newValue)
            : this(connection)
        {
            Category = _category;
            OldValue = _oldValue;
            NewValue = _newValue;
        }

        public int Category { set => SetValue("@Category", value); }
        public string OldValue { set => SetValue("@OldValue", value); }
        public string NewValue { set => SetValue("@NewValue", value); }
    }
}

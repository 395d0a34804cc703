/*
 * Builds the three parameters of bv_monitor.AddDynamicGroup on PRBase and gives each a setter. The
 * constructors chain to the parameterless one, so the parameters exist before a connection,
 * transaction or values are applied. Only ID is readable, because @ID is declared InputOutput.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of AddDynamicGroup.
    /// </summary>
    public sealed class AddDynamicGroup : PRBase
    {
        public AddDynamicGroup() : base("bv_monitor.AddDynamicGroup")
        {
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Category", ParameterDirection.Input, "Category", DbType.Int32, 10, 0, 0);
            // Expression takes -1 in the length slot, whereas other string parameters in this
            // namespace use a fixed length such as 255.
            AddParameter("@Expression", ParameterDirection.Input, "Expression", DbType.String, 0, 0, -1);
        }
        
        public AddDynamicGroup(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then attaches the connection and then the transaction.
        /// </summary>
        public AddDynamicGroup(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// Writes ID, Category and Expression on a connection with no transaction attached.
        /// </summary>
        public AddDynamicGroup(SqlConnection connection, int _id, int _category, string _expression) : this(connection)
        {
            this.ID = _id;
            this.Category = _category;
            this.Expression = _expression;
        }
        
        public int ID
        {
            get
            {
                // The value is cast to int with no null check, so the parameter must hold an int
                // when this runs.
                return ((int)(GetValue("@ID")));
            }
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public int Category
        {
            set
            {
                SetValue("@Category", value);
            }
        }
        
        public string Expression
        {
            set
            {
                SetValue("@Expression", value);
            }
        }
    }
}

/*
 * Prepares the reporter.UpdateDashboardPosition call through PRBase with only ID and Position.
 * Both are Int32 and registered with the same settings UpdateDashboard uses for them. The
 * constructors chain to the parameterless one for registration, and the two write-only properties
 * forward values to SetValue.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    /// <summary>UpdateDashboardPositionAdapter</summary>
    public sealed class UpdateDashboardPosition : PRBase
    {
    
    #region Constructor
    
        public UpdateDashboardPosition() 
            : base("reporter.UpdateDashboardPosition")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Position", ParameterDirection.Input, "Position", DbType.Int32, 10, 0, 0);
        }
        
        public UpdateDashboardPosition(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }
        
        public UpdateDashboardPosition(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Sets the connection through the chain, then assigns ID before Position; no transaction
        /// is accepted here.
        /// </summary>
        public UpdateDashboardPosition(SqlConnection connection, int _id, int _position)
            : this(connection)
        {
            this.ID = _id;
            this.Position = _position;
        }
    
    #endregion

    #region methods
        public int ID
        {
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public int Position
        {
            set
            {
                SetValue("@Position", value);
            }
        }
    #endregion
    }
}

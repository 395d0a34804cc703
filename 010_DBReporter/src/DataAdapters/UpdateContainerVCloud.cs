/*
 * Prepares the reporter.UpdateContainerVCloud call through PRBase with seven input parameters.
 * This is a smaller set than the backup and Hyper-V container adapters use, with no Port, UseSSL
 * or root-object fields. The parameterless constructor registers them, and the other constructors
 * chain to it before attaching a connection, a transaction or values. Each write-only property
 * passes its value to SetValue under its parameter name.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    /// <summary>UpdateContainerVCloudAdapter</summary>
    public sealed class UpdateContainerVCloud : PRBase
    {
    
    #region Constructor
    
        /// <summary>
        /// Registers ID, Server, Login, Password, ModificationDate and the two flags. A setter
        /// keyed to any other name would refer to a parameter that was never added.
        /// </summary>
        public UpdateContainerVCloud() 
            : base("reporter.UpdateContainerVCloud")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
            AddParameter("@Login", ParameterDirection.Input, "Login", DbType.String, 0, 0, 50);
            AddParameter("@Password", ParameterDirection.Input, "Password", DbType.String, 0, 0, 2048);
            AddParameter("@ModificationDate", ParameterDirection.Input, "ModificationDate", DbType.DateTime, 0, 0, 0);
            AddParameter("@UseCustomCredentials", ParameterDirection.Input, "UseCustomCredentials", DbType.Boolean, 0, 0, 0);
            AddParameter("@IsDeleted", ParameterDirection.Input, "IsDeleted", DbType.Boolean, 0, 0, 0);
        }
        
        public UpdateContainerVCloud(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }
        
        public UpdateContainerVCloud(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Chains through the connection constructor, then assigns all seven values. It accepts no
        /// transaction, so a call inside one needs the two-argument constructor plus property
        /// assignments.
        /// </summary>
        public UpdateContainerVCloud(SqlConnection connection, int _id, string _server, string _login, string _password, DateTime _modificationDate, bool _useCustomCredentials, bool _isDeleted)
            : this(connection)
        {
            this.ID = _id;
            this.Server = _server;
            this.Login = _login;
            this.Password = _password;
            this.ModificationDate = _modificationDate;
            this.UseCustomCredentials = _useCustomCredentials;
            this.IsDeleted = _isDeleted;
        }
    
    #endregion

    #region methods
        /// <summary>
        /// These are setter-only properties. The string keys passed to SetValue repeat the names
        /// registered in the constructor and must be changed together with them.
        /// </summary>
        public int ID
        {
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public string Server
        {
            set
            {
                SetValue("@Server", value);
            }
        }
        
        public string Login
        {
            set
            {
                SetValue("@Login", value);
            }
        }
        
        public string Password
        {
            set
            {
                SetValue("@Password", value);
            }
        }
        
        public DateTime ModificationDate
        {
            set
            {
                SetValue("@ModificationDate", value);
            }
        }
        
        public bool UseCustomCredentials
        {
            set
            {
                SetValue("@UseCustomCredentials", value);
            }
        }
        
        public bool IsDeleted
        {
            set
            {
                SetValue("@IsDeleted", value);
            }
        }
    #endregion
    }
}

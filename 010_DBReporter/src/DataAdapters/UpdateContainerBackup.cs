/*
 * Wraps one named database call, reporter.UpdateContainerBackup, in a PRBase subclass that fills
 * thirteen input parameters. The parameterless constructor registers every parameter through
 * AddParameter. The other constructors chain to it, so registration always happens before a
 * connection, a transaction or any value is attached. Each write-only property passes its value to
 * SetValue under the matching parameter name, so callers either use the full-value constructor or
 * set properties one by one after construction. The class itself only prepares parameters and
 * defines no member that runs the call.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    /// <summary>UpdateContainerBackupAdapter</summary>
    public sealed class UpdateContainerBackup : PRBase
    {
    
    #region Constructor
    
        /// <summary>
        /// Registers the parameters in a fixed order, and every other constructor runs this one
        /// first. The fifth argument is 10 for Int32 entries, matching the ten digits of
        /// 2147483647, and 0 for the rest. The last argument is the length for String entries and 0
        /// for the others.
        /// </summary>
        public UpdateContainerBackup() 
            : base("reporter.UpdateContainerBackup")
        {
            // The names registered here are the keys the property setters pass to SetValue, so
            // renaming one here needs the same change in its setter.
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
            AddParameter("@Login", ParameterDirection.Input, "Login", DbType.String, 0, 0, 50);
            AddParameter("@Password", ParameterDirection.Input, "Password", DbType.String, 0, 0, 2048);
            AddParameter("@Port", ParameterDirection.Input, "Port", DbType.Int32, 10, 0, 0);
            AddParameter("@UseSSL", ParameterDirection.Input, "UseSSL", DbType.Boolean, 0, 0, 0);
            AddParameter("@RootType", ParameterDirection.Input, "RootType", DbType.Int32, 10, 0, 0);
            AddParameter("@RootObjectName", ParameterDirection.Input, "RootObjectName", DbType.String, 0, 0, 255);
            AddParameter("@RootObjectKey", ParameterDirection.Input, "RootObjectKey", DbType.String, 0, 0, 300);
            AddParameter("@RootObjectMoRef", ParameterDirection.Input, "RootObjectMoRef", DbType.String, 0, 0, 300);
            AddParameter("@ModificationDate", ParameterDirection.Input, "ModificationDate", DbType.DateTime, 0, 0, 0);
            AddParameter("@UseCustomCredentials", ParameterDirection.Input, "UseCustomCredentials", DbType.Boolean, 0, 0, 0);
            AddParameter("@IsDeleted", ParameterDirection.Input, "IsDeleted", DbType.Boolean, 0, 0, 0);
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so the parameters exist before SetConnection
        /// attaches the connection.
        /// </summary>
        public UpdateContainerBackup(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }
        
        /// <summary>
        /// Registers parameters, then sets the connection before the transaction; the transaction
        /// argument is passed through as given.
        /// </summary>
        public UpdateContainerBackup(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Chains through the connection constructor, so parameters and connection are in place
        /// before the thirteen assignments below call SetValue. It takes no transaction; to run
        /// inside one, use the two-argument constructor and assign the properties afterwards.
        /// </summary>
        public UpdateContainerBackup(SqlConnection connection, int _id, string _server, string _login, string _password, int _port, bool _useSSL, int _rootType, string _rootObjectName, string _rootObjectKey, string _rootObjectMoRef, DateTime _modificationDate, bool _useCustomCredentials, bool _isDeleted)
            : this(connection)
        {
            this.ID = _id;
            this.Server = _server;
            this.Login = _login;
            this.Password = _password;
            this.Port = _port;
            this.UseSSL = _useSSL;
            this.RootType = _rootType;
            this.RootObjectName = _rootObjectName;
            this.RootObjectKey = _rootObjectKey;
            this.RootObjectMoRef = _rootObjectMoRef;
            this.ModificationDate = _modificationDate;
            this.UseCustomCredentials = _useCustomCredentials;
            this.IsDeleted = _isDeleted;
        }
    
    #endregion

    #region methods
        /// <summary>
        /// The properties have setters only, so a value cannot be read back through this class;
        /// each one stores its value under the parameter name registered in the constructor.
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
        
        public int Port
        {
            set
            {
                SetValue("@Port", value);
            }
        }
        
        public bool UseSSL
        {
            set
            {
                SetValue("@UseSSL", value);
            }
        }
        
        public int RootType
        {
            set
            {
                SetValue("@RootType", value);
            }
        }
        
        public string RootObjectName
        {
            set
            {
                SetValue("@RootObjectName", value);
            }
        }
        
        public string RootObjectKey
        {
            set
            {
                SetValue("@RootObjectKey", value);
            }
        }
        
        public string RootObjectMoRef
        {
            set
            {
                SetValue("@RootObjectMoRef", value);
            }
        }
        
        /// <summary>
        /// The date is taken from the caller as given; nothing in this class stamps the current
        /// time.
        /// </summary>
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

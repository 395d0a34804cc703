/*
 * Prepares the reporter.UpdateContainersCredentials call through PRBase with just two string
 * inputs, Login and Pass. Unlike the other adapters here, it registers no identifier parameter.
 * Construction follows the same chain: registration first, then a connection, a transaction or
 * values.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    /// <summary>UpdateContainersCredentialsAdapter</summary>
    public sealed class UpdateContainersCredentials : PRBase
    {
    
    #region Constructor
    
        public UpdateContainersCredentials() 
            : base("reporter.UpdateContainersCredentials")
        {
            AddParameter("@Login", ParameterDirection.Input, "Login", DbType.String, 0, 0, 50);
            // The parameter is named @Pass here, not @Password as in the container adapters, and
            // the setter below uses the same short name.
            AddParameter("@Pass", ParameterDirection.Input, "Pass", DbType.String, 0, 0, 2048);
        }
        
        public UpdateContainersCredentials(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }
        
        public UpdateContainersCredentials(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public UpdateContainersCredentials(SqlConnection connection, string _login, string _pass)
            : this(connection)
        {
            this.Login = _login;
            this.Pass = _pass;
        }
    
    #endregion

    #region methods
        public string Login
        {
            set
            {
                SetValue("@Login", value);
            }
        }
        
        public string Pass
        {
            set
            {
                SetValue("@Pass", value);
            }
        }
    #endregion
    }
}

/*
 * Prepares the reporter.UpdateEmailMessageSetting call through PRBase with five inputs: an Int32
 * ID and the strings To, Subject, Cc and Bcc. The parameterless constructor registers them, and
 * the other constructors chain to it before attaching a connection, a transaction or values.
 * Write-only properties pass the values to SetValue.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    /// <summary>UpdateEmailMessageSettingAdapter</summary>
    public sealed class UpdateEmailMessageSetting : PRBase
    {
    
    #region Constructor
    
        public UpdateEmailMessageSetting() 
            : base("reporter.UpdateEmailMessageSetting")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            // To, Cc and Bcc share a 500-character limit while Subject has 300. Each address field
            // is passed as one string, and nothing here splits it into a list.
            AddParameter("@To", ParameterDirection.Input, "To", DbType.String, 0, 0, 500);
            AddParameter("@Subject", ParameterDirection.Input, "Subject", DbType.String, 0, 0, 300);
            AddParameter("@Cc", ParameterDirection.Input, "Cc", DbType.String, 0, 0, 500);
            AddParameter("@Bcc", ParameterDirection.Input, "Bcc", DbType.String, 0, 0, 500);
        }
        
        public UpdateEmailMessageSetting(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }
        
        public UpdateEmailMessageSetting(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// After this(connection), the values are assigned in registration order. Running inside a
        /// transaction requires the two-argument constructor plus property assignments.
        /// </summary>
        public UpdateEmailMessageSetting(SqlConnection connection, int _id, string _to, string _subject, string _cc, string _bcc)
            : this(connection)
        {
            this.ID = _id;
            this.To = _to;
            this.Subject = _subject;
            this.Cc = _cc;
            this.Bcc = _bcc;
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
        
        public string To
        {
            set
            {
                SetValue("@To", value);
            }
        }
        
        public string Subject
        {
            set
            {
                SetValue("@Subject", value);
            }
        }
        
        public string Cc
        {
            set
            {
                SetValue("@Cc", value);
            }
        }
        
        public string Bcc
        {
            set
            {
                SetValue("@Bcc", value);
            }
        }
    #endregion
    }
}

/*
 * Exception raised when a database is locked. Only the two-string constructor fills the owner and
 * bind IDs; the other constructors leave both as "empty". The SqlException constructor keeps that
 * exception's message and stores it as InnerException.
 */
using System;
using Microsoft.Data.SqlClient;

namespace DBCommon
{
    public class DataBaseLockedException : Exception
    {
        public string DatabaseOwnerID
        {
            get { return databaseOwnerID; }
        }

        public string BindID
        {
            get { return m_BindID; }
        }

        private string databaseOwnerID = "empty";
        private string m_BindID = "empty";

        public DataBaseLockedException(string dbOwnerID, string bindID)
        {
            databaseOwnerID = dbOwnerID;
            m_BindID = bindID;
        }

        public DataBaseLockedException(string message) : base(message){}

        public DataBaseLockedException(SqlException exc) : base(exc.Message, exc){}

        public DataBaseLockedException(){}
    }
}

/*
 * Wraps reporter.rs_DeleteFolder, sending the folder ID, a UTC date, a replacement folder ID and
 * an admin indicator, all as inputs. The parameterless constructor registers them and every other
 * constructor chains to it. The four write-only properties forward their values to the base by
 * parameter name.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_DeleteFolder : PRBase
    {
        public rs_DeleteFolder() : base("reporter.rs_DeleteFolder")
        {
			AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@DateUTC", ParameterDirection.Input, "DateUTC", DbType.DateTime, 0, 0, 0);
			AddParameter("@NewFolderID", ParameterDirection.Input, "NewFolderID", DbType.Int32, 10, 0, 0);
			// IsAdmin is registered and typed as Int32, not Boolean like the flag in rs_AddFolder,
			// so callers pass a number here.
			AddParameter("@IsAdmin", ParameterDirection.Input, "IsAdmin", DbType.Int32, 10, 0, 0);
        }
        
		public rs_DeleteFolder(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_DeleteFolder(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public rs_DeleteFolder(SqlConnection connection, Int32 _id, DateTime _dateUTC, Int32 _newFolderID, Int32 _isAdmin) : this(connection)
		{
			ID = _id;
			DateUTC = _dateUTC;
			NewFolderID = _newFolderID;
			IsAdmin = _isAdmin;
		}
		
		
		public Int32 ID
        {
            set { SetValue("@ID", (object)value); }
		}
		
		public DateTime DateUTC
        {
            // The DateTime is boxed as given; its Kind is neither checked nor converted to UTC
            // here.
            set { SetValue("@DateUTC", (object)value); }
		}
		
		public Int32 NewFolderID
        {
            set { SetValue("@NewFolderID", (object)value); }
		}
		
		public Int32 IsAdmin
        {
            set { SetValue("@IsAdmin", (object)value); }
		}


	}
}

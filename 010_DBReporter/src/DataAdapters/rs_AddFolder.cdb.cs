/*
 * Wraps reporter.rs_AddFolder, sending a folder name, parent, schedule-overwrite flag, user and
 * TenantSID. ID is the only InputOutput parameter, so it is the only readable property: a caller
 * sets it, has the command run, and reads ID back. All six parameters are registered in the
 * parameterless constructor, which every other constructor chains to.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_AddFolder : PRBase
    {
        public rs_AddFolder() : base("reporter.rs_AddFolder")
        {
			// Because this parameter is InputOutput, the value passed in can be replaced by the
			// one the command writes back, which the ID getter then returns.
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
			AddParameter("@Parent", ParameterDirection.Input, "Parent", DbType.Int32, 10, 0, 0);
			AddParameter("@OverwriteChildSchedule", ParameterDirection.Input, "OverwriteChildSchedule", DbType.Boolean, 0, 0, 0);
			AddParameter("@User", ParameterDirection.Input, "User", DbType.Int32, 10, 0, 0);
			AddParameter("@TenantSID", ParameterDirection.Input, "TenantSID", DbType.String, 0, 0, 300);
        }
        
		public rs_AddFolder(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_AddFolder(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public rs_AddFolder(SqlConnection connection, Int32 _id, string _name, Int32 _parent, bool _overwriteChildSchedule, Int32 _user, string _tenantSID) : this(connection)
		{
			ID = _id;
			Name = _name;
			Parent = _parent;
			OverwriteChildSchedule = _overwriteChildSchedule;
			User = _user;
			TenantSID = _tenantSID;
		}
		
		
		public Int32 ID
        {
            // Unboxes straight to Int32, so if the base holds DBNull or null here the cast throws
            // rather than returning zero.
            get { return (Int32)GetValue("@ID"); }
			set { SetValue("@ID", (object)value); }
		}
		
		
		public string Name
        {
            set { SetValue("@Name", (object)value); }
		}
		
		public Int32 Parent
        {
            set { SetValue("@Parent", (object)value); }
		}
		
		public bool OverwriteChildSchedule
        {
            set { SetValue("@OverwriteChildSchedule", (object)value); }
		}
		
		public Int32 User
        {
            set { SetValue("@User", (object)value); }
		}
		
		public string TenantSID
        {
            set { SetValue("@TenantSID", (object)value); }
		}

	}
}

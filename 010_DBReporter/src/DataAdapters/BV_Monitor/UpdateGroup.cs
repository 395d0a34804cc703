using System;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using System.Data;

namespace DBReporter.DataAdapters.BV_Monitor
{
	/// <summary>
	/// Class logic for the stored procedure bv_monitor.UpdateGroup.
	/// </summary>
	public sealed class UpdateGroup : PRBase
	{
		/// <summary>
		/// UpdateGroup class constructor.
		/// </summary>
		public UpdateGroup()
			: base("bv_monitor.UpdateGroup")
    {
      // Each parameter name here must match the stored procedure's own parameter, since the
      // property setters below look values up by this same name string.
      AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
      // The trailing number is the size passed to the base class; it is 255 for Name, FriendlyName
      // and Email, and 500 for Description.
      AddParameter("@Name", System.Data.ParameterDirection.Input, "Name", System.Data.DbType.String, 0, 0, 255);
      AddParameter("@Description", System.Data.ParameterDirection.Input, "Description", System.Data.DbType.String, 0, 0, 500);
      AddParameter("@FriendlyName", System.Data.ParameterDirection.Input, "FriendlyName", System.Data.DbType.String, 0, 0, 255);
      AddParameter("@Email", System.Data.ParameterDirection.Input, "Email", System.Data.DbType.String, 0, 0, 255);
      // NotifyPeriod is a plain Int32. The code gives no unit for it, so any unit comes from the
      // procedure itself.
      AddParameter("@NotifyPeriod", System.Data.ParameterDirection.Input, "NotifyPeriod", System.Data.DbType.Int32, 10, 0, 0);

    }

    /// <summary>
    /// UpdateGroup class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    public UpdateGroup(SqlConnection connection)
			: this()
    {

      // The parameterless constructor runs first through this(), so every parameter exists before
      // the connection is attached.
      SetConnection(connection);
    }

    /// <summary>
    /// UpdateGroup class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="transction">Represents the Transact-SQL transaction to be made in a SQL Server database. This class cannot be inherited.</param>
    public UpdateGroup(SqlConnection connection, SqlTransaction transction)
			: this()
    {

      SetConnection(connection);
      // The connection is set before the transaction. Keep that order when adding overloads, so
      // that both refer to the same session.
      SetTransaction(transction);
    }

    /// <summary>
    /// UpdateGroup class constructor.
    /// </summary>        
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="_id">Property ID recieved from field ID</param>
    /// <param name="_name">Property Name recieved from field Name</param>
    /// <param name="_description">Property Description recieved from field Description</param>
    /// <param name="_friendlyName">Property FriendlyName recieved from field FriendlyName</param>
    /// <param name="_email">Property Email recieved from field Email</param>
    /// <param name="_notifyPeriod">Property NotifyPeriod recieved from field NotifyPeriod</param>
    public UpdateGroup(SqlConnection connection, Int32 _id, String _name, String _description, String _friendlyName, String _email, Int32 _notifyPeriod)
        :this(connection)
    {

      // Each assignment goes through a write-only setter that calls SetValue with a fixed
      // parameter name. Renaming a parameter in the constructor's AddParameter list without
      // changing the setter breaks that link.
      ID = _id;
      Name = _name;
      Description = _description;
      FriendlyName = _friendlyName;
      Email = _email;
      NotifyPeriod = _notifyPeriod;
    }

		/// <summary>
		/// Property ID
		/// </summary>
		public Int32 ID { set { SetValue("@ID", value); } }
		/// <summary>
		/// Property Name
		/// </summary>
		public String Name { set { SetValue("@Name", value); } }
		/// <summary>
		/// Property Description
		/// </summary>
		public String Description { set { SetValue("@Description", value); } }
		/// <summary>
		/// Property FriendlyName
		/// </summary>
		public String FriendlyName { set { SetValue("@FriendlyName", value); } }
		/// <summary>
		/// Property Email
		/// </summary>
		public String Email { set { SetValue("@Email", value); } }
		/// <summary>
		/// Property NotifyPeriod
		/// </summary>
		public Int32 NotifyPeriod { set { SetValue("@NotifyPeriod", value); } }

  }

}

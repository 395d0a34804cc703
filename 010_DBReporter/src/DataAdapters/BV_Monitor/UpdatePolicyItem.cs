using System;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using System.Data;

namespace DBReporter.DataAdapters.BV_Monitor
{
	/// <summary>
	/// Class logic for the stored procedure bv_monitor.UpdatePolicyItem.
	/// </summary>
	public sealed class UpdatePolicyItem : PRBase
	{
		/// <summary>
		/// UpdatePolicyItem class constructor.
		/// </summary>
		public UpdatePolicyItem()
			: base("bv_monitor.UpdatePolicyItem")
    {
      AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
      // A size of -1 marks NameTemplate as an unbounded string, unlike the fixed sizes on the
      // other text parameters.
      AddParameter("@NameTemplate", System.Data.ParameterDirection.Input, "NameTemplate", System.Data.DbType.String, 0, 0, -1);
      AddParameter("@Object", System.Data.ParameterDirection.Input, "Object", System.Data.DbType.Int32, 10, 0, 0);
      // MatchType is a Byte with precision 3, covering 0 to 255.
      AddParameter("@MatchType", System.Data.ParameterDirection.Input, "MatchType", System.Data.DbType.Byte, 3, 0, 0);

    }

    /// <summary>
    /// UpdatePolicyItem class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    public UpdatePolicyItem(SqlConnection connection)
			: this()
    {

      SetConnection(connection);
    }

    /// <summary>
    /// UpdatePolicyItem class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="transction">Represents the Transact-SQL transaction to be made in a SQL Server database. This class cannot be inherited.</param>
    public UpdatePolicyItem(SqlConnection connection, SqlTransaction transction)
			: this()
    {

      SetConnection(connection);
      // The transaction is attached after the connection.
      SetTransaction(transction);
    }

    /// <summary>
    /// UpdatePolicyItem class constructor.
    /// </summary>        
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="_id">Property ID recieved from field ID</param>
    /// <param name="_nameTemplate">Property NameTemplate recieved from field NameTemplate</param>
    /// <param name="_object">Property Object recieved from field Object</param>
    /// <param name="_matchType">Property MatchType recieved from field MatchType</param>
    public UpdatePolicyItem(SqlConnection connection, Int32 _id, String _nameTemplate, Int32 _object, Byte _matchType)
        :this(connection)
    {

      ID = _id;
      NameTemplate = _nameTemplate;
      // Object is a property name on this class. Inside members it hides System.Object only where
      // the name is left unqualified.
      Object = _object;
      MatchType = _matchType;
    }

		/// <summary>
		/// Property ID
		/// </summary>
		public Int32 ID { set { SetValue("@ID", value); } }
		/// <summary>
		/// Property NameTemplate
		/// </summary>
		public String NameTemplate { set { SetValue("@NameTemplate", value); } }
		/// <summary>
		/// Property Object
		/// </summary>
		public Int32 Object { set { SetValue("@Object", value); } }
		/// <summary>
		/// Property MatchType
		/// </summary>
		public Byte MatchType { set { SetValue("@MatchType", value); } }
  }

}

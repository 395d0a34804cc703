using System;
using Microsoft.Data.SqlClient;
using DBReporter.DataAdapters;
using System.Data;

namespace DBReporter.DataAdapters.BV_Monitor
{
	/// <summary>
	/// Class logic for the stored procedure bv_monitor.UpdatePolicyItemCondition.
	/// </summary>
	public sealed class UpdatePolicyItemCondition : PRBase
	{
		/// <summary>
		/// UpdatePolicyItemCondition class constructor.
		/// </summary>
		public UpdatePolicyItemCondition()
			: base("bv_monitor.UpdatePolicyItemCondition")
    {
      AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@PolicyItem", System.Data.ParameterDirection.Input, "PolicyItem", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@Property", System.Data.ParameterDirection.Input, "Property", System.Data.DbType.Int32, 10, 0, 0);
      AddParameter("@Condition", System.Data.ParameterDirection.Input, "Condition", System.Data.DbType.Byte, 3, 0, 0);
      // IntValue is Int64 with precision 19, wide enough for any long the caller supplies.
      AddParameter("@IntValue", System.Data.ParameterDirection.Input, "IntValue", System.Data.DbType.Int64, 19, 0, 0);
      // StringValue is capped at size 2048, the largest fixed size among these wrappers.
      AddParameter("@StringValue", System.Data.ParameterDirection.Input, "StringValue", System.Data.DbType.String, 0, 0, 2048);
      // DateValue is a non-nullable DateTime, so a date is always sent, even when the condition
      // only uses IntValue or StringValue.
      AddParameter("@DateValue", System.Data.ParameterDirection.Input, "DateValue", System.Data.DbType.DateTime, 0, 0, 0);

    }

    /// <summary>
    /// UpdatePolicyItemCondition class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    public UpdatePolicyItemCondition(SqlConnection connection)
			: this()
    {

      SetConnection(connection);
    }

    /// <summary>
    /// UpdatePolicyItemCondition class constructor.
    /// </summary>
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="transction">Represents the Transact-SQL transaction to be made in a SQL Server database. This class cannot be inherited.</param>
    public UpdatePolicyItemCondition(SqlConnection connection, SqlTransaction transction)
			: this()
    {

      SetConnection(connection);
      // The transaction is attached after the connection, which keeps the procedure call inside
      // the caller's transaction.
      SetTransaction(transction);
    }

    /// <summary>
    /// UpdatePolicyItemCondition class constructor.
    /// </summary>        
    /// <param name="connection">Represents a Transact-SQL connection to a SQL Server database. This class cannot be inherited.</param>
    /// <param name="_id">Property ID recieved from field ID</param>
    /// <param name="_policyItem">Property PolicyItem recieved from field PolicyItem</param>
    /// <param name="_property">Property Property recieved from field Property</param>
    /// <param name="_condition">Property Condition recieved from field Condition</param>
    /// <param name="_intValue">Property IntValue recieved from field IntValue</param>
    /// <param name="_stringValue">Property StringValue recieved from field StringValue</param>
    /// <param name="_dateValue">Property DateValue recieved from field DateValue</param>
    public UpdatePolicyItemCondition(SqlConnection connection, Int32 _id, Int32 _policyItem, Int32 _property, Byte _condition, Int64 _intValue, String _stringValue, DateTime _dateValue)
        :this(connection)
    {

      // IntValue, StringValue and DateValue are all set on every call. Which one the procedure
      // reads depends on Condition and Property on the database side.
      ID = _id;
      PolicyItem = _policyItem;
      Property = _property;
      Condition = _condition;
      IntValue = _intValue;
      StringValue = _stringValue;
      DateValue = _dateValue;
    }

		/// <summary>
		/// Property ID
		/// </summary>
		public Int32 ID { set { SetValue("@ID", value); } }
		/// <summary>
		/// Property PolicyItem
		/// </summary>
		public Int32 PolicyItem { set { SetValue("@PolicyItem", value); } }
		/// <summary>
		/// Property Property
		/// </summary>
		public Int32 Property { set { SetValue("@Property", value); } }
		/// <summary>
		/// Property Condition
		/// </summary>
		public Byte Condition { set { SetValue("@Condition", value); } }
		/// <summary>
		/// Property IntValue
		/// </summary>
		public Int64 IntValue { set { SetValue("@IntValue", value); } }
		/// <summary>
		/// Property StringValue
		/// </summary>
		public String StringValue { set { SetValue("@StringValue", value); } }
		/// <summary>
		/// Property DateValue
		/// </summary>
		public DateTime DateValue { set { SetValue("@DateValue", value); } }

  }

}

/*
 * Wraps businessview.UpdatePolicyItemCondition for PRBase with seven inputs: the Int32 values @ID,
 * @PolicyItem and @Property, a byte @Condition, and three value slots of different types. The
 * slots are an Int64 @IntValue, a string @StringValue of size 2048 and a DateTime @DateValue. The
 * value constructor fills all three slots on every call, since long and DateTime cannot be null.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class UpdatePolicyItemCondition : PRBase
	{
		public UpdatePolicyItemCondition() : base("businessview.UpdatePolicyItemCondition")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			AddParameter("@PolicyItem", ParameterDirection.Input,"PolicyItem", DbType.Int32, 10, 0, 0);				
			AddParameter("@Property", ParameterDirection.Input,"Property", DbType.Int32, 10, 0, 0);				
			AddParameter("@Condition", ParameterDirection.Input,"Condition", DbType.Byte, 3, 0, 0);				
			// @IntValue is the only Int64 here and puts 19 in the fifth slot, the number of digits
			// in Int64's largest value.
			AddParameter("@IntValue", ParameterDirection.Input,"IntValue", DbType.Int64, 19, 0, 0);				
			AddParameter("@StringValue", ParameterDirection.Input,"StringValue", DbType.String, 0, 0, 2048);				
			AddParameter("@DateValue", ParameterDirection.Input,"DateValue", DbType.DateTime, 0, 0, 0);			
		}
		
		public UpdatePolicyItemCondition(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public UpdatePolicyItemCondition(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		/// <summary>
		/// Each argument is written in declaration order. Nothing here chooses among the three
		/// value slots, so a caller that needs only one of them still passes values for the other
		/// two.
		/// </summary>
		public UpdatePolicyItemCondition(SqlConnection connection, int _id, int _policyItem, int _property, byte _condition, long _intValue, string _stringValue, DateTime _dateValue) : this(connection)
		{
			ID = _id;
			PolicyItem = _policyItem;
			Property = _property;
			Condition = _condition;
			IntValue = _intValue;
			StringValue = _stringValue;
			DateValue = _dateValue;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

		public int PolicyItem
		{
			set { SetValue("@PolicyItem", value); }
		}

		public int Property
		{
			set { SetValue("@Property", value); }
		}

		public byte Condition
		{
			set { SetValue("@Condition", value); }
		}

		public long IntValue
		{
			set { SetValue("@IntValue", value); }
		}

		public string StringValue
		{
			set { SetValue("@StringValue", value); }
		}

		public DateTime DateValue
		{
			set { SetValue("@DateValue", value); }
		}

	}
}

/*
 * Builds the seven parameters of bv_monitor.AddPolicyItemCondition on PRBase, with a setter for
 * each. Constructors chain to the parameterless one before a connection, transaction or values are
 * applied. @ID is InputOutput and is the only readable property.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of AddPolicyItemCondition.
    /// </summary>
    public sealed class AddPolicyItemCondition : PRBase
    {
        public AddPolicyItemCondition() : base("bv_monitor.AddPolicyItemCondition")
        {
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItem", ParameterDirection.Input, "PolicyItem", DbType.Int32, 10, 0, 0);
            AddParameter("@Property", ParameterDirection.Input, "Property", DbType.Int32, 10, 0, 0);
            // Condition is Byte with 3 in the digit slot, and its property is typed byte.
            AddParameter("@Condition", ParameterDirection.Input, "Condition", DbType.Byte, 3, 0, 0);
            // IntValue is Int64 with 19 in the digit slot and is typed long, so it can hold values
            // such as 3000000000 that exceed int's range.
            AddParameter("@IntValue", ParameterDirection.Input, "IntValue", DbType.Int64, 19, 0, 0);
            // StringValue takes length 2048, the longest fixed length among the string parameters
            // here.
            AddParameter("@StringValue", ParameterDirection.Input, "StringValue", DbType.String, 0, 0, 2048);
            AddParameter("@DateValue", ParameterDirection.Input, "DateValue", DbType.DateTime, 0, 0, 0);
        }
        
        public AddPolicyItemCondition(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then attaches the connection and then the transaction.
        /// </summary>
        public AddPolicyItemCondition(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// IntValue, StringValue and DateValue are all required arguments, so this constructor
        /// always writes all three. DateValue is a non-nullable DateTime, so it is never sent as
        /// NULL from here.
        /// </summary>
        public AddPolicyItemCondition(SqlConnection connection, int _id, int _policyItem, int _property, byte _condition, long _intValue, string _stringValue, DateTime _dateValue) : this(connection)
        {
            this.ID = _id;
            this.PolicyItem = _policyItem;
            this.Property = _property;
            this.Condition = _condition;
            this.IntValue = _intValue;
            this.StringValue = _stringValue;
            this.DateValue = _dateValue;
        }
        
        public int ID
        {
            get
            {
                // Cast to int with no null check; the parameter must hold an int when read.
                return ((int)(GetValue("@ID")));
            }
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public int PolicyItem
        {
            set
            {
                SetValue("@PolicyItem", value);
            }
        }
        
        public int Property
        {
            set
            {
                SetValue("@Property", value);
            }
        }
        
        public byte Condition
        {
            set
            {
                SetValue("@Condition", value);
            }
        }
        
        public long IntValue
        {
            set
            {
                SetValue("@IntValue", value);
            }
        }
        
        public string StringValue
        {
            set
            {
                SetValue("@StringValue", value);
            }
        }
        
        public DateTime DateValue
        {
            set
            {
                SetValue("@DateValue", value);
            }
        }
    }
}

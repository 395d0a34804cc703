/*
 * Pairs the stored procedure name "businessview.AddPolicyItemCondition" with seven typed
 * parameters in a PRBase subclass. The parameterless constructor registers every parameter. Each
 * other constructor chains through it before attaching a connection, a transaction or values, so
 * every name exists before SetValue is called. Values go in through write-only properties, and
 * only ID can be read back, because @ID is the one InputOutput parameter.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class AddPolicyItemCondition: PRBase {
        public AddPolicyItemCondition()
            : base("businessview.AddPolicyItemCondition") {
            // The three trailing numbers follow one pattern in these classes. Integer types carry
            // their maximum decimal digit count: Int32 max 2147483647 has 10 digits, Byte max 255
            // has 3 and Int64 max 9223372036854775807 has 19. String types put a length in the
            // last slot instead.
            AddParameter("@ID", System.Data.ParameterDirection.InputOutput, "ID", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItem", System.Data.ParameterDirection.Input, "PolicyItem", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@Property", System.Data.ParameterDirection.Input, "Property", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@Condition", System.Data.ParameterDirection.Input, "Condition", System.Data.DbType.Byte, 3, 0, 0);
            AddParameter("@IntValue", System.Data.ParameterDirection.Input, "IntValue", System.Data.DbType.Int64, 19, 0, 0);
            // StringValue is the only string here, and its length slot carries 2048. DateValue
            // below passes zeros in all three slots.
            AddParameter("@StringValue", System.Data.ParameterDirection.Input, "StringValue", System.Data.DbType.String, 0, 0, 2048);
            AddParameter("@DateValue", System.Data.ParameterDirection.Input, "DateValue", System.Data.DbType.DateTime, 0, 0, 0);
        }

        public AddPolicyItemCondition(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public AddPolicyItemCondition(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// This constructor chains to the connection constructor only, so no transaction is set.
        /// For transactional use, build with the two-argument constructor and assign the properties
        /// afterwards.
        /// </summary>
        public AddPolicyItemCondition(SqlConnection connection, int _id, int _policyItem, int _property, byte _condition, long _intValue, string _stringValue, DateTime _dateValue)
            : this(connection) {
            ID = _id;
            PolicyItem = _policyItem;
            Property = _property;
            Condition = _condition;
            IntValue = _intValue;
            StringValue = _stringValue;
            DateValue = _dateValue;
        }

        public int ID {
            get {
                // Because @ID is InputOutput, this getter is the read path for a value the
                // procedure passes back. None of the other properties has a getter.
                return (int)GetValue("@ID");
            }
            set {
                SetValue("@ID", value);
            }
        }

        public int PolicyItem {
            set {
                SetValue("@PolicyItem", value);
            }
        }

        public int Property {
            set {
                SetValue("@Property", value);
            }
        }

        public byte Condition {
            set {
                SetValue("@Condition", value);
            }
        }

        public long IntValue {
            set {
                SetValue("@IntValue", value);
            }
        }

        public string StringValue {
            set {
                SetValue("@StringValue", value);
            }
        }

        public DateTime DateValue {
            set {
                SetValue("@DateValue", value);
            }
        }

    }
}

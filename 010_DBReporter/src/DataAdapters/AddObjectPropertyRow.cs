/*
 * Wraps the reporter.AddObjectPropertyRow routine, whose thirteen parameters describe one property
 * row of an object. The row carries owning object and parent IDs, creation and modification IDs,
 * flags, and its value as text, 64-bit integer and date-time, plus a schema name. The chaining
 * constructors register the parameters before setting the connection or values. ID is InputOutput
 * and is the only value readable afterward.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddObjectPropertyRow" function
	/// </summary>
	public sealed class AddObjectPropertyRow: PRBase
	{
		public AddObjectPropertyRow():base("reporter.AddObjectPropertyRow")
		{
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@ObjectID", ParameterDirection.Input, "ObjectID", DbType.Int32, 10, 0, 0);
			AddParameter("@PropKey", ParameterDirection.Input, "PropKey", DbType.String, 0, 0, 300);
			AddParameter("@CreationID", ParameterDirection.Input, "CreationID", DbType.Int32, 10, 0, 0);
			AddParameter("@ModificationID", ParameterDirection.Input, "ModificationID", DbType.Int32, 10, 0, 0);
			AddParameter("@IsDeleted", ParameterDirection.Input, "IsDeleted", DbType.Boolean, 0, 0, 0);
			AddParameter("@Callout", ParameterDirection.Input, "Callout", DbType.Boolean, 0, 0, 0);
			AddParameter("@PropertyID", ParameterDirection.Input, "PropertyID", DbType.Int32, 10, 0, 0);
			// Value passes -1 rather than a length, while PropKey is capped at 300 characters and
			// SchemaName at 128.
			AddParameter("@Value", ParameterDirection.Input, "Value", DbType.String, 0, 0, -1);
			AddParameter("@ParentID", ParameterDirection.Input, "ParentID", DbType.Int32, 10, 0, 0);
			// IntValue is Int64 with 19 digits, the digit count of the largest long
			// (9223372036854775807).
			AddParameter("@IntValue", ParameterDirection.Input, "IntValue", DbType.Int64, 19, 0, 0);
			// DateTimeValue uses DbType.DateTime with no precision or length.
			AddParameter("@DateTimeValue", ParameterDirection.Input, "DateTimeValue", DbType.DateTime, 0, 0, 0);
			AddParameter("@SchemaName", ParameterDirection.Input, "SchemaName", DbType.String, 0, 0, 128);
		}

		public AddObjectPropertyRow(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		public AddObjectPropertyRow(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Positional arguments include six ints in a row (ID, ObjectID, CreationID,
		/// ModificationID, then PropertyID and ParentID) and two adjacent bools. A misordered call
		/// still compiles.
		/// </summary>
		public AddObjectPropertyRow(
			SqlConnection connection, 
			int _id, 
			int _objectID, 
			string _propKey, 
			int _creationID, 
			int _modificationID, 
			bool _isDeleted, 
			bool _callout, 
			int _propertyID, 
			string _value, 
			int _parentID, 
			long _intValue, 
			DateTime _dateTimeValue, 
			string _schemaName
			):this(connection)
		{
			this.ID = _id;
			this.ObjectID = _objectID;
			this.PropKey = _propKey;
			this.CreationID = _creationID;
			this.ModificationID = _modificationID;
			this.IsDeleted = _isDeleted;
			this.Callout = _callout;
			this.PropertyID = _propertyID;
			this.Value = _value;
			this.ParentID = _parentID;
			this.IntValue = _intValue;
			// The DateTime argument is not nullable, so this path always writes a concrete date. A
			// caller passing default(DateTime) stores 0001-01-01 00:00:00.
			this.DateTimeValue = _dateTimeValue;
			this.SchemaName = _schemaName;
		}

		#region Properties
		public int ID
		{
			get
			{
				// The unboxing cast throws if "@ID" holds null or DBNull.
				return (int)GetValue("@ID");
			}

			set
			{
				SetValue("@ID", value);
			}
		}

		public int ObjectID
		{
			set
			{
				SetValue("@ObjectID", value);
			}
		}

		public string PropKey
		{
			set
			{
				SetValue("@PropKey", value);
			}
		}

		public int CreationID
		{
			set
			{
				SetValue("@CreationID", value);
			}
		}

		public int ModificationID
		{
			set
			{
				SetValue("@ModificationID", value);
			}
		}

		public bool IsDeleted
		{
			set
			{
				SetValue("@IsDeleted", value);
			}
		}

		public bool Callout
		{
			set
			{
				SetValue("@Callout", value);
			}
		}

		public int PropertyID
		{
			set
			{
				SetValue("@PropertyID", value);
			}
		}

		public string Value
		{
			set
			{
				SetValue("@Value", value);
			}
		}

		public int ParentID
		{
			set
			{
				SetValue("@ParentID", value);
			}
		}

		public long IntValue
		{
			set
			{
				SetValue("@IntValue", value);
			}
		}

		public DateTime DateTimeValue
		{
			set
			{
				SetValue("@DateTimeValue", value);
			}
		}

		public string SchemaName
		{
			set
			{
				SetValue("@SchemaName", value);
			}
		}

		#endregion
	}
}

/*
 * Wraps the reporter.AddDashboardWidgetDataField stored procedure as four input parameters held by
 * PRBase, with no InputOutput parameter and no getters. The parameterless constructor registers
 * the four entries. The other constructors chain to it and attach a connection, a transaction, or
 * values for all four through the write-only setters.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;


namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents the stored procedure [reporter.AddDashboardWidgetDataField].
	/// </summary>
    public sealed class AddDashboardWidgetDataField: PRBase
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="AddDashboardWidgetDataField"> class. 
		/// </summary>
		public AddDashboardWidgetDataField()
			: base("reporter.AddDashboardWidgetDataField")
        {
			AddParameter("@DashboardWidget", ParameterDirection.Input, "DashboardWidget", DbType.Int32, 10, 0, 0);
			AddParameter("@FieldName", ParameterDirection.Input, "FieldName", DbType.String, 0, 0, 1024);
			AddParameter("@AggregateFunction", ParameterDirection.Input, "AggregateFunction", DbType.String, 0, 0, 100);
			// FieldType is registered as Byte with 3 in the first numeric argument, so its setter
			// takes a Byte. FieldName carries 1024 in the last numeric argument, well above the
			// 100 given to AggregateFunction.
			AddParameter("@FieldType", ParameterDirection.Input, "FieldType", DbType.Byte, 3, 0, 0);
        }


		public AddDashboardWidgetDataField(SqlConnection connection)
			: this()
		{
			SetConnection(connection);
		}


		public AddDashboardWidgetDataField(SqlConnection connection, SqlTransaction transction)
			: this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}


		/// <summary>
		/// Chains to the connection-only overload, so no transaction is attached, then sets every
		/// parameter in registration order.
		/// </summary>
		public AddDashboardWidgetDataField(SqlConnection connection, Int32 _dashboardWidget, String _fieldName, String _aggregateFunction, Byte _fieldType) : this(connection)
		{
			DashboardWidget = _dashboardWidget;
			FieldName = _fieldName;
			AggregateFunction = _aggregateFunction;
			FieldType = _fieldType;
		}


		public Int32 DashboardWidget
		{
			set
			{
				SetValue("@DashboardWidget", value);
			}
		}

		public String FieldName
		{
			set
			{
				SetValue("@FieldName", value);
			}
		}

		public String AggregateFunction
		{
			set
			{
				SetValue("@AggregateFunction", value);
			}
		}

		public Byte FieldType
		{
			set
			{
				SetValue("@FieldType", value);
			}
		}
    }
}

/*
 * Wraps the reporter.AddDashboardWidgetParameterValue stored procedure as four input parameters
 * held by PRBase, none of which can be read back. The constructors chain to the parameterless one
 * that registers the parameters, then attach a connection, a transaction, or values for all four.
 * Each setter passes its value to SetValue under the registered name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;


namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents the stored procedure [reporter.AddDashboardWidgetParameterValue].
	/// </summary>
    public sealed class AddDashboardWidgetParameterValue: PRBase
    {
		/// <summary>
		/// Initialises a new instance of the <see cref="AddDashboardWidgetParameterValue"> class. 
		/// </summary>
		public AddDashboardWidgetParameterValue()
			: base("reporter.AddDashboardWidgetParameterValue")
        {
			AddParameter("@DashboardWidget", ParameterDirection.Input, "DashboardWidget", DbType.Int32, 10, 0, 0);
			AddParameter("@ExtensionItemParameter", ParameterDirection.Input, "ExtensionItemParameter", DbType.Int32, 10, 0, 0);
			// @Value and @AdditionalValue both carry -1 in the last numeric argument rather than a
			// positive length, unlike most string parameters in these adapters.
			AddParameter("@Value", ParameterDirection.Input, "Value", DbType.String, 0, 0, -1);
			AddParameter("@AdditionalValue", ParameterDirection.Input, "AdditionalValue", DbType.String, 0, 0, -1);
        }


		public AddDashboardWidgetParameterValue(SqlConnection connection)
			: this()
		{
			SetConnection(connection);
		}


		public AddDashboardWidgetParameterValue(SqlConnection connection, SqlTransaction transction)
			: this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}


		/// <summary>
		/// Chains through the connection-only overload, so no transaction is attached. The two
		/// Int32 arguments come first and can be swapped by mistake without a compile error.
		/// </summary>
		public AddDashboardWidgetParameterValue(SqlConnection connection, Int32 _dashboardWidget, Int32 _extensionItemParameter, String _value, String _additionalValue) : this(connection)
		{
			DashboardWidget = _dashboardWidget;
			ExtensionItemParameter = _extensionItemParameter;
			Value = _value;
			AdditionalValue = _additionalValue;
		}


		public Int32 DashboardWidget
		{
			set
			{
				SetValue("@DashboardWidget", value);
			}
		}

		public Int32 ExtensionItemParameter
		{
			set
			{
				SetValue("@ExtensionItemParameter", value);
			}
		}

		public String Value
		{
			set
			{
				SetValue("@Value", value);
			}
		}

		public String AdditionalValue
		{
			set
			{
				SetValue("@AdditionalValue", value);
			}
		}
    }
}

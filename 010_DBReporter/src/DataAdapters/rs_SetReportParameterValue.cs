/*
 * Supplies reporter.rs_SetReportParameterValue with a report id, a report-parameter id and two
 * string values. The parameters are registered once in the parameterless constructor, and every
 * other constructor chains to it, so connection, transaction and values are applied only after
 * registration. The properties are write-only and forward to SetValue.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_SetReportParameterValue : PRBase {


		public rs_SetReportParameterValue() : base("reporter.rs_SetReportParameterValue") {
			
			AddParameter("@ReportID", ParameterDirection.Input, "ReportID", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@ReportParameterID", ParameterDirection.Input, "ReportParameterID", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@Value", ParameterDirection.Input, "Value", System.Data.DbType.String, 0, 0, -1);
			AddParameter("@AdditionalValue", ParameterDirection.Input, "AdditionalValue", System.Data.DbType.String, 0, 0, -1);
		}


		public rs_SetReportParameterValue( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_SetReportParameterValue( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Both ids are ints and always get a value, while Value and AdditionalValue are strings
		/// and are passed to SetValue exactly as given.
		/// </summary>
		public rs_SetReportParameterValue( SqlConnection connection, int _reportID, int _reportParameterID, string _value, string _additionalValue ) : this(connection) {
			this.ReportID = _reportID;
			this.ReportParameterID = _reportParameterID;
			this.Value = _value;
			this.AdditionalValue = _additionalValue;
		}



		
		public int	ReportID {
			set {
			    SetValue("@ReportID" , value );
			}
		}
		public int	ReportParameterID {
			set {
			    SetValue("@ReportParameterID" , value );
			}
		}
		public string	Value {
			set {
			    SetValue("@Value" , value );
			}
		}
		public string	AdditionalValue {
			set {
			    SetValue("@AdditionalValue" , value );
			}
		}
	}
}

/*
 * Collects five input parameters for reporter.rs_SetReportHistory: three Int32 ids, a DateTime and
 * a user string. The parameterless constructor registers them, and the others chain to it and then
 * attach a connection and, optionally, a transaction. Each write-only property forwards its value
 * to SetValue by name.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_SetReportHistory : PRBase {


		public rs_SetReportHistory() : base("reporter.rs_SetReportHistory") {
			
			AddParameter("@rs_Report", ParameterDirection.Input, "rs_Report", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@vmr_Report", ParameterDirection.Input, "vmr_Report", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@ReportTemplate", ParameterDirection.Input, "ReportTemplate", System.Data.DbType.Int32, 10, 0, 0);
			// Registered as DbType.DateTime. The DateUTC setter hands the DateTime to SetValue
			// unchanged, with no conversion of its Kind, so the value is passed in whatever time
			// zone the caller built it.
			AddParameter("@DateUTC", ParameterDirection.Input, "DateUTC", System.Data.DbType.DateTime, 0, 0, 0);
			AddParameter("@UserBy", ParameterDirection.Input, "UserBy", System.Data.DbType.String, 0, 0, 1024);
		}


		public rs_SetReportHistory( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_SetReportHistory( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Takes no transaction. For transactional use, call the transaction constructor and then
		/// the setters.
		/// </summary>
		public rs_SetReportHistory( SqlConnection connection, int _rs_Report, int _vmr_Report, int _reportTemplate, DateTime _dateUTC, string _userBy ) : this(connection) {
			this.rs_Report = _rs_Report;
			this.vmr_Report = _vmr_Report;
			this.ReportTemplate = _reportTemplate;
			this.DateUTC = _dateUTC;
			this.UserBy = _userBy;
		}



		
		public int	rs_Report {
			set {
			    SetValue("@rs_Report" , value );
			}
		}
		public int	vmr_Report {
			set {
			    SetValue("@vmr_Report" , value );
			}
		}
		public int	ReportTemplate {
			set {
			    SetValue("@ReportTemplate" , value );
			}
		}
		public DateTime	DateUTC {
			set {
			    SetValue("@DateUTC" , value );
			}
		}
		public string	UserBy {
			set {
			    SetValue("@UserBy" , value );
			}
		}
	}
}

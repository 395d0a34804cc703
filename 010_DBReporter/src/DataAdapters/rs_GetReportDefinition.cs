/*
 * Holds four input parameters for reporter.rs_GetReportDefinition: three Int32 ids and a UID
 * string. The parameterless constructor registers them. The connection and transaction
 * constructors chain to it before calling SetConnection and SetTransaction, and the full-value
 * constructor chains to the connection one before setting each property.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_GetReportDefinition : PRBase {


		public rs_GetReportDefinition() : base("reporter.rs_GetReportDefinition") {
			
			AddParameter("@rs_ReportDefinition", ParameterDirection.Input, "rs_ReportDefinition", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@ExtensionModule", ParameterDirection.Input, "ExtensionModule", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@rs_ReportDefinitionOwner", ParameterDirection.Input, "rs_ReportDefinitionOwner", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@UID", ParameterDirection.Input, "UID", System.Data.DbType.String, 0, 0, 100);
		}


		public rs_GetReportDefinition( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_GetReportDefinition( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Sets all four parameters in declaration order. The three ints always receive a concrete
		/// value because an int cannot be null.
		/// </summary>
		public rs_GetReportDefinition( SqlConnection connection, int _rs_ReportDefinition, int _extensionModule, int _rs_ReportDefinitionOwner, string _uid ) : this(connection) {
			this.rs_ReportDefinition = _rs_ReportDefinition;
			this.ExtensionModule = _extensionModule;
			this.rs_ReportDefinitionOwner = _rs_ReportDefinitionOwner;
			this.UID = _uid;
		}



		
		public int	rs_ReportDefinition {
			set {
			    SetValue("@rs_ReportDefinition" , value );
			}
		}
		public int	ExtensionModule {
			set {
			    SetValue("@ExtensionModule" , value );
			}
		}
		public int	rs_ReportDefinitionOwner {
			set {
			    SetValue("@rs_ReportDefinitionOwner" , value );
			}
		}
		/// <summary>
		/// UID is a string parameter, not an integer id, and is forwarded to SetValue unchanged.
		/// </summary>
		public string	UID {
			set {
			    SetValue("@UID" , value );
			}
		}
	}
}

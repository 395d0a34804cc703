/*
 * Declares the same four input parameters as rs_GetReportDefinition (rs_ReportDefinition,
 * ExtensionModule, rs_ReportDefinitionOwner and UID) but binds them to
 * reporter.rs_GetReportDefinitionLights. The constructors chain so that registration always comes
 * before connection, transaction and value setup, and each write-only property forwards to
 * SetValue under its parameter name.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_GetReportDefinitionLights : PRBase {


		public rs_GetReportDefinitionLights() : base("reporter.rs_GetReportDefinitionLights") {
			
			AddParameter("@rs_ReportDefinition", ParameterDirection.Input, "rs_ReportDefinition", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@ExtensionModule", ParameterDirection.Input, "ExtensionModule", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@rs_ReportDefinitionOwner", ParameterDirection.Input, "rs_ReportDefinitionOwner", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@UID", ParameterDirection.Input, "UID", System.Data.DbType.String, 0, 0, 100);
		}


		public rs_GetReportDefinitionLights( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_GetReportDefinitionLights( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Chaining to this(connection) registers the parameters and sets the connection before any
		/// of the four setters runs.
		/// </summary>
		public rs_GetReportDefinitionLights( SqlConnection connection, int _rs_ReportDefinition, int _extensionModule, int _rs_ReportDefinitionOwner, string _uid ) : this(connection) {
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
		public string	UID {
			set {
			    SetValue("@UID" , value );
			}
		}
	}
}

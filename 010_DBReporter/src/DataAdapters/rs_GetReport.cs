/*
 * Carries six input parameters for reporter.rs_GetReport: a WithDeleted flag, four Int32 ids and a
 * DisplayName string. The parameters are registered once in the parameterless constructor, and
 * every other constructor chains to it, so SetConnection, SetTransaction and the property setters
 * always run after registration. The properties are write-only and pass their values straight to
 * SetValue.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_GetReport : PRBase {


		public rs_GetReport() : base("reporter.rs_GetReport") {
			
			AddParameter("@WithDeleted", ParameterDirection.Input, "WithDeleted", System.Data.DbType.Boolean, 0, 0, 0);
			AddParameter("@Id", ParameterDirection.Input, "Id", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@rs_ReportDefinition", ParameterDirection.Input, "rs_ReportDefinition", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@rs_Folder", ParameterDirection.Input, "rs_Folder", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@rs_ReportOwner", ParameterDirection.Input, "rs_ReportOwner", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@DisplayName", ParameterDirection.Input, "DisplayName", System.Data.DbType.String, 0, 0, 200);
		}


		public rs_GetReport( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_GetReport( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Takes only a connection, not a transaction. To run inside a transaction, use the
		/// two-argument constructor and set the six properties one by one.
		/// </summary>
		public rs_GetReport( SqlConnection connection, bool _withDeleted, int _id, int _rs_ReportDefinition, int _rs_Folder, int _rs_ReportOwner, string _displayName ) : this(connection) {
			this.WithDeleted = _withDeleted;
			this.Id = _id;
			this.rs_ReportDefinition = _rs_ReportDefinition;
			this.rs_Folder = _rs_Folder;
			this.rs_ReportOwner = _rs_ReportOwner;
			this.DisplayName = _displayName;
		}



		
		public bool	WithDeleted {
			set {
			    SetValue("@WithDeleted" , value );
			}
		}
		public int	Id {
			set {
			    SetValue("@Id" , value );
			}
		}
		public int	rs_ReportDefinition {
			set {
			    SetValue("@rs_ReportDefinition" , value );
			}
		}
		public int	rs_Folder {
			set {
			    SetValue("@rs_Folder" , value );
			}
		}
		public int	rs_ReportOwner {
			set {
			    SetValue("@rs_ReportOwner" , value );
			}
		}
		public string	DisplayName {
			set {
			    SetValue("@DisplayName" , value );
			}
		}
	}
}

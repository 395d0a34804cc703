/*
 * Supplies nine input parameters to reporter.rs_UpdateReport: Int32 Id and FolderID, six strings
 * including a separate string ReportID, and a Publish flag. The constructors chain so that
 * registration in the parameterless one always happens first, followed by the connection, an
 * optional transaction and finally the values. Every property is write-only and forwards its value
 * to SetValue under the registered name.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_UpdateReport : PRBase {


		public rs_UpdateReport() : base("reporter.rs_UpdateReport") {
			
			AddParameter("@Id", ParameterDirection.Input, "Id", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@Author", ParameterDirection.Input, "Author", System.Data.DbType.String, 0, 0, 200);
			AddParameter("@Description", ParameterDirection.Input, "Description", System.Data.DbType.String, 0, 0, 1024);
			AddParameter("@DisplayName", ParameterDirection.Input, "DisplayName", System.Data.DbType.String, 0, 0, 200);
			// @ReportID is registered as a String, separate from the Int32 @Id above, so the two
			// must not be swapped.
			AddParameter("@ReportID", ParameterDirection.Input, "ReportID", System.Data.DbType.String, 0, 0, 200);
			AddParameter("@FolderID", ParameterDirection.Input, "FolderID", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@SampleSignature", ParameterDirection.Input, "SampleSignature", System.Data.DbType.String, 0, 0, 1024);
			AddParameter("@SID", ParameterDirection.Input, "SID", System.Data.DbType.String, 0, 0, 160);
			AddParameter("@Publish", ParameterDirection.Input, "Publish", System.Data.DbType.Boolean, 0, 0, 0);
		}


		public rs_UpdateReport( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_UpdateReport( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Assigns all nine values in registration order after chaining to this(connection). The
		/// two ints and the bool always get concrete values, and the six strings are passed as
		/// given.
		/// </summary>
		public rs_UpdateReport( SqlConnection connection, int _id, string _author, string _description, string _displayName, string _reportID, int _folderID, string _sampleSignature, string _sid, bool _publish ) : this(connection) {
			this.Id = _id;
			this.Author = _author;
			this.Description = _description;
			this.DisplayName = _displayName;
			this.ReportID = _reportID;
			this.FolderID = _folderID;
			this.SampleSignature = _sampleSignature;
			this.SID = _sid;
			this.Publish = _publish;
		}



		
		public int	Id {
			set {
			    SetValue("@Id" , value );
			}
		}
		public string	Author {
			set {
			    SetValue("@Author" , value );
			}
		}
		public string	Description {
			set {
			    SetValue("@Description" , value );
			}
		}
		public string	DisplayName {
			set {
			    SetValue("@DisplayName" , value );
			}
		}
		public string	ReportID {
			set {
			    SetValue("@ReportID" , value );
			}
		}
		public int	FolderID {
			set {
			    SetValue("@FolderID" , value );
			}
		}
		public string	SampleSignature {
			set {
			    SetValue("@SampleSignature" , value );
			}
		}
		public string	SID {
			set {
			    SetValue("@SID" , value );
			}
		}
		public bool	Publish {
			set {
			    SetValue("@Publish" , value );
			}
		}
	}
}

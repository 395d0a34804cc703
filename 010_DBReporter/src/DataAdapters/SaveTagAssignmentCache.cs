/*
 * Sends a host name and a cache payload as the two input parameters of
 * reporter.SaveTagAssignmentCache. The constructors register both parameters first, and the
 * write-only properties then pass values to SetValue under those same names.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class SaveTagAssignmentCache : PRBase {


		public SaveTagAssignmentCache() : base("reporter.SaveTagAssignmentCache") {
			
			AddParameter("@HostName", ParameterDirection.Input, "HostName", System.Data.DbType.String, 0, 0, 255);
			AddParameter("@CacheData", ParameterDirection.Input, "CacheData", System.Data.DbType.String, 0, 0, -1);
		}


		public SaveTagAssignmentCache( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public SaveTagAssignmentCache( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Chains through the connection constructor, so both parameters already exist when the two
		/// setters run.
		/// </summary>
		public SaveTagAssignmentCache( SqlConnection connection, string _hostName, string _cacheData ) : this(connection) {
			this.HostName = _hostName;
			this.CacheData = _cacheData;
		}



		
		public string	HostName {
			set {
			    SetValue("@HostName" , value );
			}
		}
		public string	CacheData {
			set {
			    SetValue("@CacheData" , value );
			}
		}
	}
}

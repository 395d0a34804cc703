/*
 * Binds one string input, @ObjectTypes, to reporter.rsrp_Backup_CustomInfrastucture_GetProps. The
 * parameterless constructor registers it, the others chain to it before setting a connection or
 * transaction, and the write-only ObjectTypes property forwards its value to SetValue.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rsrp_Backup_CustomInfrastucture_GetProps : PRBase {


		public rsrp_Backup_CustomInfrastucture_GetProps() : base("reporter.rsrp_Backup_CustomInfrastucture_GetProps") {
			
			AddParameter("@ObjectTypes", ParameterDirection.Input, "ObjectTypes", System.Data.DbType.String, 0, 0, -1);
		}


		public rsrp_Backup_CustomInfrastucture_GetProps( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rsrp_Backup_CustomInfrastucture_GetProps( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Sets ObjectTypes only after this(connection) has registered the parameter and attached
		/// the connection.
		/// </summary>
		public rsrp_Backup_CustomInfrastucture_GetProps( SqlConnection connection, string _objectTypes ) : this(connection) {
			this.ObjectTypes = _objectTypes;
		}



		
		public string	ObjectTypes {
			set {
			    SetValue("@ObjectTypes" , value );
			}
		}
	}
}

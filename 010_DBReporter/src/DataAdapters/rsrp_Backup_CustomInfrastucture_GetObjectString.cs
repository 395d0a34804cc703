/*
 * Gives reporter.rsrp_Backup_CustomInfrastucture_GetObjectString an Int32 ParmNum and an
 * ObjectTypes string. The parameterless constructor registers both, and the others chain to it
 * before attaching a connection and an optional transaction. The write-only properties forward
 * values to SetValue by name.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rsrp_Backup_CustomInfrastucture_GetObjectString : PRBase {


		public rsrp_Backup_CustomInfrastucture_GetObjectString() : base("reporter.rsrp_Backup_CustomInfrastucture_GetObjectString") {
			
			AddParameter("@ParmNum", ParameterDirection.Input, "ParmNum", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@ObjectTypes", ParameterDirection.Input, "ObjectTypes", System.Data.DbType.String, 0, 0, -1);
		}


		public rsrp_Backup_CustomInfrastucture_GetObjectString( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rsrp_Backup_CustomInfrastucture_GetObjectString( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Chains through this(connection), so both parameters exist before ParmNum and then
		/// ObjectTypes are set.
		/// </summary>
		public rsrp_Backup_CustomInfrastucture_GetObjectString( SqlConnection connection, int _parmNum, string _objectTypes ) : this(connection) {
			this.ParmNum = _parmNum;
			this.ObjectTypes = _objectTypes;
		}



		
		public int	ParmNum {
			set {
			    SetValue("@ParmNum" , value );
			}
		}
		public string	ObjectTypes {
			set {
			    SetValue("@ObjectTypes" , value );
			}
		}
	}
}

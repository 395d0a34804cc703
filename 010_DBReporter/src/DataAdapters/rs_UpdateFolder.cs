/*
 * Packs six input parameters for reporter.rs_UpdateFolder: folder id, name, parent, an
 * OverwriteChildSchedule flag, a user id and a tenant string. The parameterless constructor
 * registers them, and the connection and transaction constructors chain to it. The full-value
 * constructor chains through the connection one before assigning every property.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_UpdateFolder : PRBase {


		public rs_UpdateFolder() : base("reporter.rs_UpdateFolder") {
			
			AddParameter("@ID", ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@Name", ParameterDirection.Input, "Name", System.Data.DbType.String, 0, 0, 300);
			AddParameter("@Parent", ParameterDirection.Input, "Parent", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@OverwriteChildSchedule", ParameterDirection.Input, "OverwriteChildSchedule", System.Data.DbType.Boolean, 0, 0, 0);
			// @User is an Int32 while @TenantSID is a string, and their setters take int and
			// string to match these registrations.
			AddParameter("@User", ParameterDirection.Input, "User", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@TenantSID", ParameterDirection.Input, "TenantSID", System.Data.DbType.String, 0, 0, 300);
		}


		public rs_UpdateFolder( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_UpdateFolder( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Sets all six parameters in the order they were registered, with no transaction attached.
		/// </summary>
		public rs_UpdateFolder( SqlConnection connection, int _id, string _name, int _parent, bool _overwriteChildSchedule, int _user, string _tenantSID ) : this(connection) {
			this.ID = _id;
			this.Name = _name;
			this.Parent = _parent;
			this.OverwriteChildSchedule = _overwriteChildSchedule;
			this.User = _user;
			this.TenantSID = _tenantSID;
		}



		
		public int	ID {
			set {
			    SetValue("@ID" , value );
			}
		}
		public string	Name {
			set {
			    SetValue("@Name" , value );
			}
		}
		public int	Parent {
			set {
			    SetValue("@Parent" , value );
			}
		}
		/// <summary>
		/// This is a bool setter, so the flag always has a concrete true or false value once it is
		/// assigned.
		/// </summary>
		public bool	OverwriteChildSchedule {
			set {
			    SetValue("@OverwriteChildSchedule" , value );
			}
		}
		public int	User {
			set {
			    SetValue("@User" , value );
			}
		}
		public string	TenantSID {
			set {
			    SetValue("@TenantSID" , value );
			}
		}
	}
}

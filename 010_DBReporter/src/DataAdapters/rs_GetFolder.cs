/*
 * Supplies four input parameters (ID, Name, IsSystem, Parent) for reporter.rs_GetFolder. The
 * parameterless constructor registers them, and the other constructors add a connection and,
 * optionally, a transaction. The write-only properties forward each value to SetValue by its
 * parameter name.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_GetFolder : PRBase {


		public rs_GetFolder() : base("reporter.rs_GetFolder") {
			
			AddParameter("@ID", ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@Name", ParameterDirection.Input, "Name", System.Data.DbType.String, 0, 0, 400);
			AddParameter("@IsSystem", ParameterDirection.Input, "IsSystem", System.Data.DbType.Boolean, 0, 0, 0);
			AddParameter("@Parent", ParameterDirection.Input, "Parent", System.Data.DbType.Int32, 10, 0, 0);
		}


		public rs_GetFolder( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_GetFolder( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Assigns all four values. ID, IsSystem and Parent are value types and cannot be null, so
		/// only Name can arrive without a concrete value.
		/// </summary>
		public rs_GetFolder( SqlConnection connection, int _id, string _name, bool _isSystem, int _parent ) : this(connection) {
			this.ID = _id;
			this.Name = _name;
			this.IsSystem = _isSystem;
			this.Parent = _parent;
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
		public bool	IsSystem {
			set {
			    SetValue("@IsSystem" , value );
			}
		}
		public int	Parent {
			set {
			    SetValue("@Parent" , value );
			}
		}
	}
}

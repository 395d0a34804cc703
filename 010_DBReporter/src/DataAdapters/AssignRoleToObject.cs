/*
 * Wraps reporter.AssignRoleToObject, which takes two Int32 inputs, @object_id and @role. Neither
 * is InputOutput, so the class has no getter and hands nothing back through its properties.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AssignRoleToObject
	/// </summary>



	public sealed class AssignRoleToObject : PRBase	{
		public AssignRoleToObject():
			base("reporter.AssignRoleToObject")
		{
			this.AddParameter("@object_id",				System.Data.ParameterDirection.Input,		"object_id",				System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@role",					System.Data.ParameterDirection.Input,		"role",					System.Data.DbType.Int32,		10,	0, 0);

		}

		public AssignRoleToObject(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AssignRoleToObject(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains to this(connection), then sets object_id before role, the same order they were
		/// registered in.
		/// </summary>
		public AssignRoleToObject(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_object_id,
			int		_role) :
			this(connection)
		{
			this.object_id 					= _object_id;
			this.role 					= _role;

		}

		// method for each parameter
		public	int	object_id
		{
			 // Forwards to SetValue under @object_id; the property keeps the underscore spelling
			 // of that name.
			 set { SetValue("@object_id", value); }
		}

		public	int	role
		{
			 set { SetValue("@role", value); }
		}
	}
}

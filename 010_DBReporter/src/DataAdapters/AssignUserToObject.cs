/*
 * Wraps reporter.AssignUserToObject with two Int32 inputs, @object_id and @user. Both are input
 * only, so the class exposes setters and no getters.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AssignUserToObject
	/// </summary>



	public sealed class AssignUserToObject : PRBase	{
		public AssignUserToObject():
			base("reporter.AssignUserToObject")
		{
			this.AddParameter("@object_id",				System.Data.ParameterDirection.Input,		"object_id",				System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@user",					System.Data.ParameterDirection.Input,		"user",					System.Data.DbType.Int32,		10,	0, 0);

		}

		public AssignUserToObject(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AssignUserToObject(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Runs this(connection) first, so both parameters exist before object_id and user are
		/// assigned.
		/// </summary>
		public AssignUserToObject(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_object_id,
			int		_user) :
			this(connection)
		{
			this.object_id 					= _object_id;
			this.user 					= _user;

		}

		// method for each parameter
		public	int	object_id
		{
			 set { SetValue("@object_id", value); }
		}

		public	int	user
		{
			 // The string "@user" must stay identical to the AddParameter name for SetValue to
			 // address the same parameter.
			 set { SetValue("@user", value); }
		}
	}
}

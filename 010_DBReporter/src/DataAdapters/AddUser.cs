/*
 * Wraps reporter.AddUser with an InputOutput id, five string inputs and a Boolean IsRole. The
 * constructors register the seven parameters, bind a connection or transaction, and optionally
 * fill all values through write-only setters. Only id can be read back.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddUser
	/// </summary>



	public sealed class AddUser : PRBase	{
		public AddUser():
			base("reporter.AddUser")
		{
			// As in AddRole, @id, @name and @domain are lower case while @DisplayName, @SID,
			// @Email and @IsRole are mixed case; setters must match these spellings.
			this.AddParameter("@id",					System.Data.ParameterDirection.InputOutput,	"id", 					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@name",					System.Data.ParameterDirection.Input,		"name",					System.Data.DbType.String,		0,	0, 500);
			this.AddParameter("@domain",					System.Data.ParameterDirection.Input,		"domain",					System.Data.DbType.String,		0,	0, 500);
			this.AddParameter("@DisplayName",				System.Data.ParameterDirection.Input,		"DisplayName",				System.Data.DbType.String,		0,	0, 500);
			this.AddParameter("@SID",					System.Data.ParameterDirection.Input,		"SID",					System.Data.DbType.String,		0,	0, 500);
			// Email is capped at 256, where the other strings here carry 500.
			this.AddParameter("@Email",					System.Data.ParameterDirection.Input,		"Email",					System.Data.DbType.String,		0,	0, 256);
			// IsRole is a Boolean input, so the same procedure receives both users and
			// role-flagged entries through this one adapter.
			this.AddParameter("@IsRole",					System.Data.ParameterDirection.Input,		"IsRole",					System.Data.DbType.Boolean,	0,	0, 0);

		}

		public AddUser(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddUser(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains to this(connection), so all seven parameters exist before the setters below run.
		/// </summary>
		public AddUser(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_id,
			string		_name,
			string		_domain,
			string		_displayName,
			string		_sid,
			string		_email,
			bool		_isRole) :
			this(connection)
		{
			this.id 					= _id;
			this.name 					= _name;
			this.domain 					= _domain;
			this.DisplayName 					= _displayName;
			this.SID 					= _sid;
			this.Email 					= _email;
			this.IsRole 					= _isRole;

		}

		// method for each parameter
		public	int	id
		{
			// The cast throws if GetValue returns anything but a boxed int.
			get { return (int)GetValue("@id"); }
			set { SetValue("@id", value); }
		}

		public	string	name
		{
			 set { SetValue("@name", value); }
		}

		public	string	domain
		{
			 set { SetValue("@domain", value); }
		}

		public	string	DisplayName
		{
			 set { SetValue("@DisplayName", value); }
		}

		public	string	SID
		{
			 set { SetValue("@SID", value); }
		}

		public	string	Email
		{
			 set { SetValue("@Email", value); }
		}

		public	bool	IsRole
		{
			 set { SetValue("@IsRole", value); }
		}
	}
}

/*
 * Wraps reporter.AddRole with an InputOutput id and four string inputs, each registered with 500
 * in the last numeric slot. The constructors register the parameters, bind a connection or
 * transaction, and optionally fill all five values through the setters. Only id has a getter.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddRole
	/// </summary>



	public sealed class AddRole : PRBase	{
		public AddRole():
			base("reporter.AddRole")
		{
			// These names are lower case (@id, @name, @description), while @DisplayName and @SID
			// are mixed case; each setter must use the same spelling as its AddParameter call.
			this.AddParameter("@id",					System.Data.ParameterDirection.InputOutput,	"id", 					System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@name",					System.Data.ParameterDirection.Input,		"name",					System.Data.DbType.String,		0,	0, 500);
			this.AddParameter("@description",					System.Data.ParameterDirection.Input,		"description",					System.Data.DbType.String,		0,	0, 500);
			this.AddParameter("@DisplayName",				System.Data.ParameterDirection.Input,		"DisplayName",				System.Data.DbType.String,		0,	0, 500);
			this.AddParameter("@SID",					System.Data.ParameterDirection.Input,		"SID",					System.Data.DbType.String,		0,	0, 500);

		}

		public AddRole(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddRole(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains to this(connection), so the parameters exist before the five setters run.
		/// </summary>
		public AddRole(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_id,
			string		_name,
			string		_description,
			string		_displayName,
			string		_sid) :
			this(connection)
		{
			this.id 					= _id;
			this.name 					= _name;
			this.description 					= _description;
			this.DisplayName 					= _displayName;
			this.SID 					= _sid;

		}

		// method for each parameter
		public	int	id
		{
			// Unboxes GetValue's result and throws if it is not a boxed int.
			get { return (int)GetValue("@id"); }
			set { SetValue("@id", value); }
		}

		public	string	name
		{
			 set { SetValue("@name", value); }
		}

		public	string	description
		{
			 set { SetValue("@description", value); }
		}

		public	string	DisplayName
		{
			 set { SetValue("@DisplayName", value); }
		}

		public	string	SID
		{
			 set { SetValue("@SID", value); }
		}
	}
}

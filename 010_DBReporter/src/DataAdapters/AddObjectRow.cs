/*
 * Wraps the stored procedure reporter.AddObjectRow. The default constructor registers its six
 * parameters with PRBase. The other constructors bind a connection, optionally a transaction, and
 * the longest one also fills every parameter through the property setters. Values go in only
 * through setters that call SetValue by parameter name. ID, declared InputOutput, is the one value
 * that can be read back, through GetValue.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddObjectRow
	/// </summary>



	public sealed class AddObjectRow : PRBase	{
		public AddObjectRow():
			base("reporter.AddObjectRow")
		{
			// ID is the only parameter not declared Input, so it is the only one the procedure can
			// hand back and the only one with a getter below.
			this.AddParameter("@ID",						System.Data.ParameterDirection.InputOutput,	"ID", 						System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@ObjectKey",					System.Data.ParameterDirection.Input,		"ObjectKey",				System.Data.DbType.String,		0,	0, 300);
			this.AddParameter("@TypeID",					System.Data.ParameterDirection.Input,		"TypeID",					System.Data.DbType.Byte,		3,	0, 0);
			this.AddParameter("@CreationID",				System.Data.ParameterDirection.Input,		"CreationID",				System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@DeletionID",				System.Data.ParameterDirection.Input,		"DeletionID",				System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@SchemaName",				System.Data.ParameterDirection.Input,		"SchemaName",				System.Data.DbType.String,		0,	0, 128);

		}

		public AddObjectRow(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddObjectRow(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains through this(connection) and then this(), so every parameter is registered by
		/// AddParameter before the assignments below call SetValue on it.
		/// </summary>
		public AddObjectRow(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_id,
			string		_objectKey,
			byte		_typeID,
			int		_creationID,
			int		_deletionID,
			string		_schemaName) :
			this(connection)
		{
			this.ID 					= _id;
			this.ObjectKey 					= _objectKey;
			this.TypeID 					= _typeID;
			this.CreationID 				= _creationID;
			this.DeletionID 				= _deletionID;
			this.SchemaName 				= _schemaName;

		}

		// method for each parameter
		public	int	ID
		{
			// The cast unboxes what GetValue returns and throws if that is not a boxed int, for
			// example DBNull.
			get { return (int)GetValue("@ID"); }
			set { SetValue("@ID", value); }
		}

		public	string	ObjectKey
		{
			 // Write-only, like the other input properties; a value set here cannot be read back
			 // through this class.
			 set { SetValue("@ObjectKey", value); }
		}

		public	byte	TypeID
		{
			 set { SetValue("@TypeID", value); }
		}

		public	int	CreationID
		{
			 set { SetValue("@CreationID", value); }
		}

		public	int	DeletionID
		{
			 set { SetValue("@DeletionID", value); }
		}

		public	string	SchemaName
		{
			 set { SetValue("@SchemaName", value); }
		}
	}
}

/*
 * Wraps reporter.AddObjectRowIfNotExist with the same parameters as AddObjectRow, minus
 * SchemaName. Constructors register the five parameters, then optionally bind a connection and
 * transaction and fill the values. Only ID, declared InputOutput, can be read back.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddObjectRowIfNotExist
	/// </summary>



	public sealed class AddObjectRowIfNotExist : PRBase	{
		public AddObjectRowIfNotExist():
			base("reporter.AddObjectRowIfNotExist")
		{
			// ID is registered as InputOutput, so whatever is assigned before the call is sent in
			// as well; the other four are plain inputs.
			this.AddParameter("@ID",						System.Data.ParameterDirection.InputOutput,	"ID", 						System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@ObjectKey",					System.Data.ParameterDirection.Input,		"ObjectKey",				System.Data.DbType.String,		0,	0, 300);
			this.AddParameter("@TypeID",					System.Data.ParameterDirection.Input,		"TypeID",					System.Data.DbType.Byte,		3,	0, 0);
			this.AddParameter("@CreationID",				System.Data.ParameterDirection.Input,		"CreationID",				System.Data.DbType.Int32,		10,	0, 0);
			this.AddParameter("@DeletionID",				System.Data.ParameterDirection.Input,		"DeletionID",				System.Data.DbType.Int32,		10,	0, 0);

		}

		public AddObjectRowIfNotExist(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddObjectRowIfNotExist(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// No overload takes both a transaction and values; to use a transaction, take the
		/// two-argument constructor and assign the properties one by one.
		/// </summary>
		public AddObjectRowIfNotExist(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_id,
			string		_objectKey,
			byte		_typeID,
			int		_creationID,
			int		_deletionID) :
			this(connection)
		{
			this.ID 					= _id;
			this.ObjectKey 					= _objectKey;
			this.TypeID 					= _typeID;
			this.CreationID 				= _creationID;
			this.DeletionID 				= _deletionID;

		}

		// method for each parameter
		public	int	ID
		{
			// Throws on the unboxing cast if GetValue yields anything but a boxed int.
			get { return (int)GetValue("@ID"); }
			set { SetValue("@ID", value); }
		}

		public	string	ObjectKey
		{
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
	}
}

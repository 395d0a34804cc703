/*
 * Wraps reporter.bv_GetCategory with a single Int32 input, @SessionId. The constructors register
 * it, bind a connection or transaction, and optionally set it.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].bv_GetCategory
	/// </summary>



	public sealed class bv_GetCategory : PRBase	{
		public bv_GetCategory():
			base("reporter.bv_GetCategory")
		{
			this.AddParameter("@SessionId",					System.Data.ParameterDirection.Input,		"SessionId",					System.Data.DbType.Int32,		10,	0, 0);

		}

		public bv_GetCategory(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public bv_GetCategory(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public bv_GetCategory(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_sessionId) :
			this(connection)
		{
			this.SessionId 					= _sessionId;

		}

		// method for each parameter
		public	int	SessionId
		{
			 // Spelled SessionId with a lower-case d, unlike SessionID in AddSessionLog; the
			 // string must match the AddParameter name exactly.
			 set { SetValue("@SessionId", value); }
		}
	}
}

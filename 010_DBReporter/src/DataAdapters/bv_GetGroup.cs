/*
 * Wraps reporter.bv_GetGroup, which takes the same single Int32 input, @SessionId, as
 * bv_GetCategory. The constructors register it and optionally set it.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].bv_GetGroup
	/// </summary>



	public sealed class bv_GetGroup : PRBase	{
		public bv_GetGroup():
			base("reporter.bv_GetGroup")
		{
			this.AddParameter("@SessionId",					System.Data.ParameterDirection.Input,		"SessionId",					System.Data.DbType.Int32,		10,	0, 0);

		}

		public bv_GetGroup(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public bv_GetGroup(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public bv_GetGroup(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_sessionId) :
			this(connection)
		{
			this.SessionId 					= _sessionId;

		}

		// method for each parameter
		public	int	SessionId
		{
			 // Write-only; the value is handed to SetValue under @SessionId and is not readable
			 // back here.
			 set { SetValue("@SessionId", value); }
		}
	}
}

/*
 * Wraps reporter.AddOffsetToDateTimes, which takes a single Int32 input, OffsetInHours. The
 * constructors register it, bind a connection or a transaction, and optionally set it.
 */
namespace DBReporter.DataAdapters{
	/// <summary>
	/// PR adapter for [reporter].AddOffsetToDateTimes
	/// </summary>



	public sealed class AddOffsetToDateTimes : PRBase	{
		public AddOffsetToDateTimes():
			base("reporter.AddOffsetToDateTimes")
		{
			this.AddParameter("@OffsetInHours",				System.Data.ParameterDirection.Input,		"OffsetInHours",			System.Data.DbType.Int32,		10,	0, 0);

		}

		public AddOffsetToDateTimes(Microsoft.Data.SqlClient.SqlConnection connection):
			this()
		{
			this.SetConnection(connection);
		}

		public AddOffsetToDateTimes(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction):
			this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public AddOffsetToDateTimes(
			Microsoft.Data.SqlClient.SqlConnection connection,
			int		_offsetInHours) :
			this(connection)
		{
			this.OffsetInHours 				= _offsetInHours;

		}

		// method for each parameter
		public	int	OffsetInHours
		{
			 // Write-only: the offset is handed to SetValue and cannot be read back through this
			 // class, since the parameter is input only.
			 set { SetValue("@OffsetInHours", value); }
		}
	}
}

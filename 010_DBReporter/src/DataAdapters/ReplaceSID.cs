/*
 * Binds reporter.ReplaceSID, which takes two String inputs, @OldSID and @NewSID. Every overload
 * chains to the parameterless constructor, so both parameters are registered before a connection,
 * a transaction or any value is applied.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class ReplaceSID : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ReplaceSID() : base("reporter.ReplaceSID")
		{					
			AddParameter("@OldSID", ParameterDirection.Input, "OldSID", DbType.String, 0, 0, 300);
			AddParameter("@NewSID", ParameterDirection.Input, "NewSID", DbType.String, 0, 0, 300);			
		}
		public ReplaceSID(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ReplaceSID(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns OldSID and then NewSID after the connection is set, with no transaction. Both
		/// arguments have the same type, so the compiler cannot catch them being swapped.
		/// </summary>
		public ReplaceSID(Microsoft.Data.SqlClient.SqlConnection connection, string _oldSID, string _newSID) : this(connection)
		{
			OldSID = _oldSID;
			NewSID = _newSID;			
		}
						
		public string OldSID
		{
			set { SetValue("@OldSID", value); }
		}
		public string NewSID
		{
			// Write-only. The value goes to SetValue under @NewSID.
			set { SetValue("@NewSID", value); }
		}
		
	}
}

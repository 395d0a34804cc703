/*
 * Binds reporter.RemoveExcludedNode, which takes one String input, @ObjectKey. Every overload
 * chains to the parameterless constructor, so the parameter exists before a connection, a
 * transaction or the key is applied.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class RemoveExcludedNode : Cyleno.Reporter.Shared.Data.PRBase
	{
		public RemoveExcludedNode() : base("reporter.RemoveExcludedNode")
		{					
			AddParameter("@ObjectKey", ParameterDirection.Input, "ObjectKey", DbType.String, 0, 0, 1024);
		}
		public RemoveExcludedNode(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public RemoveExcludedNode(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns ObjectKey after SetConnection and sets no transaction. Use the transaction
		/// overload and then the property when both are required.
		/// </summary>
		public RemoveExcludedNode(Microsoft.Data.SqlClient.SqlConnection connection, string _objectKey) : this(connection)
		{
			ObjectKey = _objectKey;			
		}
						
		public string ObjectKey
		{
			// The string is passed on unchanged. This class does no trimming or length check.
			set { SetValue("@ObjectKey", value); }
		}
		
	}
}

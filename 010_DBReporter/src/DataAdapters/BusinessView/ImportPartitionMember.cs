/*
 * Wraps businessview.ImportPartitionMember for PRBase with an Int32 @Partition and two string
 * inputs, @OldValue and @NewValue, each declared with 255 in the last size slot. The constructors
 * attach a connection or a transaction, and write-only properties pass values to SetValue by
 * parameter name.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class ImportPartitionMember : PRBase
	{
		public ImportPartitionMember() : base("businessview.ImportPartitionMember")
		{		
			AddParameter("@Partition", ParameterDirection.Input,"Partition", DbType.Int32, 10, 0, 0);				
			AddParameter("@OldValue", ParameterDirection.Input,"OldValue", DbType.String, 0, 0, 255);				
			AddParameter("@NewValue", ParameterDirection.Input,"NewValue", DbType.String, 0, 0, 255);			
		}
		
		public ImportPartitionMember(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public ImportPartitionMember(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		public ImportPartitionMember(SqlConnection connection, int _partition, string _oldValue, string _newValue) : this(connection)
		{
			Partition = _partition;
			OldValue = _oldValue;
			NewValue = _newValue;
		} 		

		public int Partition
		{
			set { SetValue("@Partition", value); }
		}

		/// <summary>
		/// Strings are passed on unchanged. The 255 declared in the constructor is the only length
		/// this class states for them.
		/// </summary>
		public string OldValue
		{
			set { SetValue("@OldValue", value); }
		}

		public string NewValue
		{
			set { SetValue("@NewValue", value); }
		}

	}
}

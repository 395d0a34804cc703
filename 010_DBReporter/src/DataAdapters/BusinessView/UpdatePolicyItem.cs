/*
 * Wraps businessview.UpdatePolicyItem for PRBase with the Int32 inputs @ID and @Object, a byte
 * @MatchType and a string @NameTemplate. Each is set through a write-only property or through the
 * constructor that takes a connection and the values.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class UpdatePolicyItem : PRBase
	{
		public UpdatePolicyItem() : base("businessview.UpdatePolicyItem")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			// @NameTemplate, like @Expression in UpdateDynamicGroup, declares -1 instead of a
			// fixed size.
			AddParameter("@NameTemplate", ParameterDirection.Input,"NameTemplate", DbType.String, 0, 0, -1);				
			AddParameter("@Object", ParameterDirection.Input,"Object", DbType.Int32, 10, 0, 0);				
			AddParameter("@MatchType", ParameterDirection.Input,"MatchType", DbType.Byte, 3, 0, 0);			
		}
		
		public UpdatePolicyItem(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public UpdatePolicyItem(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		public UpdatePolicyItem(SqlConnection connection, int _id, string _nameTemplate, int _object, byte _matchType) : this(connection)
		{
			ID = _id;
			NameTemplate = _nameTemplate;
			Object = _object;
			MatchType = _matchType;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

		public string NameTemplate
		{
			set { SetValue("@NameTemplate", value); }
		}

		/// <summary>
		/// The property is named Object, the same as System.Object. Inside this class, a bare
		/// Object refers to this int property, not to the type.
		/// </summary>
		public int Object
		{
			set { SetValue("@Object", value); }
		}

		public byte MatchType
		{
			set { SetValue("@MatchType", value); }
		}

	}
}

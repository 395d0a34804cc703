/*
 * Sets up the reporter.AddExcludedNode routine with a single input parameter, ObjectKey. ObjectKey
 * is a string of up to 1024 characters that can be set through a constructor argument or the
 * write-only property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddExcludedNode" function
	/// </summary>
	public sealed class AddExcludedNode: PRBase
	{
		public AddExcludedNode():base("reporter.AddExcludedNode")
		{
			AddParameter("@ObjectKey", ParameterDirection.Input, "ObjectKey", DbType.String, 0, 0, 1024);
		}

		public AddExcludedNode(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		public AddExcludedNode(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public AddExcludedNode(
			SqlConnection connection, 
			string _objectKey
			):this(connection)
		{
			this.ObjectKey = _objectKey;
		}

		#region Properties
		public string ObjectKey
		{
			set
			{
				SetValue("@ObjectKey", value);
			}
		}

		#endregion
	}
}

/*
 * Wraps the reporter.AddDBWriterSession database routine. The parameterless constructor registers
 * its two parameters with PRBase, the other constructors attach a connection and optionally a
 * transaction, and the properties write values through SetValue. Only ID is registered as
 * InputOutput, and only ID can be read back.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddDBWriterSession" function
	/// </summary>
	public sealed class AddDBWriterSession: PRBase
	{
		public AddDBWriterSession():base("reporter.AddDBWriterSession")
		{
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@TaskSessionID", ParameterDirection.Input, "TaskSessionID", DbType.Int32, 10, 0, 0);
		}

		public AddDBWriterSession(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		public AddDBWriterSession(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public AddDBWriterSession(
			SqlConnection connection, 
			int _id, 
			int _taskSessionID
			):this(connection)
		{
			this.ID = _id;
			this.TaskSessionID = _taskSessionID;
		}

		#region Properties
		public int ID
		{
			get
			{
				// If GetValue yields null or DBNull, this unboxing cast throws instead of
				// returning 0.
				return (int)GetValue("@ID");
			}

			set
			{
				SetValue("@ID", value);
			}
		}

		public int TaskSessionID
		{
			set
			{
				SetValue("@TaskSessionID", value);
			}
		}

		#endregion
	}
}

/*
 * Prepares the reporter.AddEmailMessageSettings routine with an InputOutput ID and four address
 * and subject strings. The constructors chain to the parameterless one so the parameters exist
 * first. ID is the only value readable afterward.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddEmailMessageSettings" function
	/// </summary>
	public sealed class AddEmailMessageSettings: PRBase
	{
		public AddEmailMessageSettings():base("reporter.AddEmailMessageSettings")
		{
			// ID is registered InputOutput, so the value written by the routine can be read back
			// through the ID getter after the call.
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@To", ParameterDirection.Input, "To", DbType.String, 0, 0, 500);
			AddParameter("@Subject", ParameterDirection.Input, "Subject", DbType.String, 0, 0, 300);
			// To, Cc and Bcc each allow 500 characters and Subject allows 300. These lengths are
			// fixed at registration.
			AddParameter("@Cc", ParameterDirection.Input, "Cc", DbType.String, 0, 0, 500);
			AddParameter("@Bcc", ParameterDirection.Input, "Bcc", DbType.String, 0, 0, 500);
		}

		public AddEmailMessageSettings(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		public AddEmailMessageSettings(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public AddEmailMessageSettings(
			SqlConnection connection, 
			int _id, 
			string _to, 
			string _subject, 
			string _cc, 
			string _bcc
			):this(connection)
		{
			this.ID = _id;
			this.To = _to;
			this.Subject = _subject;
			this.Cc = _cc;
			this.Bcc = _bcc;
		}

		#region Properties
		public int ID
		{
			get
			{
				// This read succeeds only if "@ID" holds an int. A null or DBNull value makes the
				// unboxing cast throw.
				return (int)GetValue("@ID");
			}

			set
			{
				SetValue("@ID", value);
			}
		}

		public string To
		{
			set
			{
				SetValue("@To", value);
			}
		}

		public string Subject
		{
			set
			{
				SetValue("@Subject", value);
			}
		}

		public string Cc
		{
			set
			{
				SetValue("@Cc", value);
			}
		}

		public string Bcc
		{
			set
			{
				SetValue("@Bcc", value);
			}
		}

		#endregion
	}
}

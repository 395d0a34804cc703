#region Using Directives

using System;
using System.Data;
using System.Data.Common;

using Microsoft.Data.SqlClient;

#endregion

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Represents a procedure.
	/// </summary>
	public sealed class SetLicenseReport : PRBase
	{
		// constructors

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetLicenseReport"/> class. 
		/// </summary>
		public SetLicenseReport() : 
				base("reporter.SetLicenseReport")
		{
			// @ID is Input here, unlike the InputOutput ids elsewhere, so the caller has to supply
			// the id.
			this.AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
			this.AddParameter("@CreationDate", ParameterDirection.Input, "CreationDate", DbType.DateTime, 0, 0, 0);
			// Size -1 is passed for each report blob. This is the size SqlClient uses for
			// MAX-length binary parameters.
			this.AddParameter("@ReportPDF", ParameterDirection.Input, "ReportPDF", DbType.Binary, 0, 0, -1);
			this.AddParameter("@ReportExcel", ParameterDirection.Input, "ReportExcel", DbType.Binary, 0, 0, -1);
			this.AddParameter("@ReportCSV", ParameterDirection.Input, "ReportCSV", DbType.Binary, 0, 0, -1);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetLicenseReport"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		public SetLicenseReport(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetLicenseReport"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="transction">A <see cref="SqlTransaction"/> object indicating the transaction in which the query runs.</param>
		public SetLicenseReport(SqlConnection connection, SqlTransaction transction) : this()
		{
			// The connection is set before the transaction.
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>		
		/// Initializes a new instance of the <see cref="SetLicenseReport"/> class. 
		/// </summary>
		/// <param name="connection">The <see cref="SqlConnection"/> to associate this command with.</param>
		/// <param name="_id"></param>
		/// <param name="_creationDate"></param>
		/// <param name="_reportPDF"></param>
		/// <param name="_reportExcel"></param>
		/// <param name="_reportCSV"></param>
		public SetLicenseReport(SqlConnection connection, System.Int32 _id, System.DateTime _creationDate, System.Byte[] _reportPDF, System.Byte[] _reportExcel, System.Byte[] _reportCSV) : this(connection)
		{
			this.ID = _id;
			this.CreationDate = _creationDate;
			this.ReportPDF = _reportPDF;
			this.ReportExcel = _reportExcel;
			this.ReportCSV = _reportCSV;
		}

		// properties

		/// <summary>
		/// Sets @ID <see cref="System.Int32"/> SQL parameter.
		/// </summary>		
		public System.Int32 ID
		{
			set
			{
				this.SetValue("@ID", value);
			}
		}

		/// <summary>
		/// Sets @CreationDate <see cref="System.DateTime"/> SQL parameter.
		/// </summary>		
		public System.DateTime CreationDate
		{
			// CreationDate is a non-nullable DateTime, so some date is always sent. A
			// DateTime.MinValue falls outside the SQL datetime range, which begins in 1753, and
			// the server rejects it.
			set
			{
				this.SetValue("@CreationDate", value);
			}
		}

		/// <summary>
		/// Sets @ReportPDF <see cref="System.Byte[]"/> SQL parameter.
		/// </summary>		
		public System.Byte[] ReportPDF
		{
			// The array reference is stored, not copied. Changes made to the array before
			// execution are what gets sent.
			set
			{
				this.SetValue("@ReportPDF", value);
			}
		}

		/// <summary>
		/// Sets @ReportExcel <see cref="System.Byte[]"/> SQL parameter.
		/// </summary>		
		public System.Byte[] ReportExcel
		{
			set
			{
				this.SetValue("@ReportExcel", value);
			}
		}

		/// <summary>
		/// Sets @ReportCSV <see cref="System.Byte[]"/> SQL parameter.
		/// </summary>		
		public System.Byte[] ReportCSV
		{
			set
			{
				this.SetValue("@ReportCSV", value);
			}
		}
	}
}

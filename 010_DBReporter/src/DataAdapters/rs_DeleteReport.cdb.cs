/*
 * Wraps reporter.rs_DeleteReport with two inputs, an Int32 Id and a DateTime Date, registered by
 * the parameterless constructor that all the other constructors chain to.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_DeleteReport : PRBase
    {
        public rs_DeleteReport() : base("reporter.rs_DeleteReport")
        {
			AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
			AddParameter("@Date", ParameterDirection.Input, "Date", DbType.DateTime, 0, 0, 0);
        }
        
		public rs_DeleteReport(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_DeleteReport(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Sets both values after the connection is attached. To combine values with a transaction,
		/// use the transaction constructor and then the setters.
		/// </summary>
		public rs_DeleteReport(SqlConnection connection, Int32 _id, DateTime _date) : this(connection)
		{
			Id = _id;
			Date = _date;
		}
		
		
		public Int32 Id
        {
            set { SetValue("@Id", (object)value); }
		}
		
		public DateTime Date
        {
            set { SetValue("@Date", (object)value); }
		}


	}
}

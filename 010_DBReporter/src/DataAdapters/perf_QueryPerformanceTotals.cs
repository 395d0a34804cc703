/*
 * Binds reporter.perf_QueryPerformanceTotals, which registers the same seven parameters, with the
 * same names, types and order, as perf_QueryPerformance. Those are a root id, an XML request, a
 * point period, a From/To DateTime pair and a FromHour/ToHour pair typed Int16. All are registered
 * in the parameterless constructor, which every other overload chains to. Values flow through the
 * write-only properties into SetValue.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class perf_QueryPerformanceTotals : Cyleno.Reporter.Shared.Data.PRBase
	{
		public perf_QueryPerformanceTotals() : base("reporter.perf_QueryPerformanceTotals")
		{					
			AddParameter("@RootID", ParameterDirection.Input, "RootID", DbType.Int32, 10, 0, 0);
			AddParameter("@RequestXml", ParameterDirection.Input, "RequestXml", DbType.Xml, 0, 0, -1);
			AddParameter("@PointPeriod", ParameterDirection.Input, "PointPeriod", DbType.Int32, 10, 0, 0);
			AddParameter("@From", ParameterDirection.Input, "From", DbType.DateTime, 0, 0, 0);
			AddParameter("@To", ParameterDirection.Input, "To", DbType.DateTime, 0, 0, 0);
			AddParameter("@FromHour", ParameterDirection.Input, "FromHour", DbType.Int16, 5, 0, 0);
			AddParameter("@ToHour", ParameterDirection.Input, "ToHour", DbType.Int16, 5, 0, 0);			
		}
		public perf_QueryPerformanceTotals(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public perf_QueryPerformanceTotals(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns every value after SetConnection, in registration order, and sets no transaction.
		/// The two DateTime arguments and the two short arguments can be swapped without a compile
		/// error.
		/// </summary>
		public perf_QueryPerformanceTotals(Microsoft.Data.SqlClient.SqlConnection connection, int _rootID, string _requestXml, int _pointPeriod, System.DateTime _from, System.DateTime _to, short _fromHour, short _toHour) : this(connection)
		{
			RootID = _rootID;
			RequestXml = _requestXml;
			PointPeriod = _pointPeriod;
			From = _from;
			To = _to;
			FromHour = _fromHour;
			ToHour = _toHour;			
		}
						
		public int RootID
		{
			set { SetValue("@RootID", value); }
		}
		public string RequestXml
		{
			// A string bound to a parameter registered as DbType.Xml. Its content is passed on
			// without checks here.
			set { SetValue("@RequestXml", value); }
		}
		public int PointPeriod
		{
			set { SetValue("@PointPeriod", value); }
		}
		public System.DateTime From
		{
			set { SetValue("@From", value); }
		}
		public System.DateTime To
		{
			// No ordering check between From and To is made in this class. Each value is forwarded
			// to SetValue as given.
			set { SetValue("@To", value); }
		}
		public short FromHour
		{
			// The short matches the Int16 registration. This class limits the hour values to no
			// range.
			set { SetValue("@FromHour", value); }
		}
		public short ToHour
		{
			set { SetValue("@ToHour", value); }
		}
		
	}
}

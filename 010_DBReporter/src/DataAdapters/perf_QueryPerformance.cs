/*
 * Binds reporter.perf_QueryPerformance, which takes seven input parameters: a root id, an XML
 * request, a point period, a From/To DateTime pair and a FromHour/ToHour pair typed Int16. The
 * parameterless constructor registers all seven, and every other overload chains to it. Values
 * reach the base class only through the write-only properties, each of which calls SetValue with
 * its registered name.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class perf_QueryPerformance : Cyleno.Reporter.Shared.Data.PRBase
	{
		public perf_QueryPerformance() : base("reporter.perf_QueryPerformance")
		{					
			AddParameter("@RootID", ParameterDirection.Input, "RootID", DbType.Int32, 10, 0, 0);
			AddParameter("@RequestXml", ParameterDirection.Input, "RequestXml", DbType.Xml, 0, 0, -1);
			AddParameter("@PointPeriod", ParameterDirection.Input, "PointPeriod", DbType.Int32, 10, 0, 0);
			AddParameter("@From", ParameterDirection.Input, "From", DbType.DateTime, 0, 0, 0);
			AddParameter("@To", ParameterDirection.Input, "To", DbType.DateTime, 0, 0, 0);
			AddParameter("@FromHour", ParameterDirection.Input, "FromHour", DbType.Int16, 5, 0, 0);
			AddParameter("@ToHour", ParameterDirection.Input, "ToHour", DbType.Int16, 5, 0, 0);			
		}
		public perf_QueryPerformance(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public perf_QueryPerformance(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns all seven values after SetConnection, in registration order, and sets no
		/// transaction. From and To share a type, as do FromHour and ToHour, so a swapped pair
		/// compiles without complaint.
		/// </summary>
		public perf_QueryPerformance(Microsoft.Data.SqlClient.SqlConnection connection, int _rootID, string _requestXml, int _pointPeriod, System.DateTime _from, System.DateTime _to, short _fromHour, short _toHour) : this(connection)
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
			// Passed as a string to a parameter registered as DbType.Xml. This class does no
			// parsing or validation.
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
			// This class does not check that To is later than From. Both DateTime values go to
			// SetValue unchanged.
			set { SetValue("@To", value); }
		}
		public short FromHour
		{
			// The short type matches the DbType.Int16 registration. This class applies no range
			// check to the hour values, and they are forwarded as given.
			set { SetValue("@FromHour", value); }
		}
		public short ToHour
		{
			set { SetValue("@ToHour", value); }
		}
		
	}
}

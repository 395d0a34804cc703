/*
 * Wraps reporter.rs_FillBVObjectTable, sending a session ID, a BusinessView string, an ObjectTypes
 * string and a SID. The parameterless constructor registers the four inputs and the connection and
 * transaction constructors chain to it. The value constructor sets each input through its
 * write-only property.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_FillBVObjectTable : PRBase
    {
        public rs_FillBVObjectTable() : base("reporter.rs_FillBVObjectTable")
        {
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
			// BusinessView is registered with -1 as its last argument, while ObjectTypes carries
			// 1024 and SID carries 300; only BusinessView matches the -1 that Definition and
			// RootObjectsStr use elsewhere.
			AddParameter("@BusinessView", ParameterDirection.Input, "BusinessView", DbType.String, 0, 0, -1);
			AddParameter("@ObjectTypes", ParameterDirection.Input, "ObjectTypes", DbType.String, 0, 0, 1024);
			AddParameter("@SID", ParameterDirection.Input, "SID", DbType.String, 0, 0, 300);
        }
        
		public rs_FillBVObjectTable(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_FillBVObjectTable(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public rs_FillBVObjectTable(SqlConnection connection, Int32 _sessionID, string _businessView, string _objectTypes, string _sid) : this(connection)
		{
			SessionID = _sessionID;
			BusinessView = _businessView;
			ObjectTypes = _objectTypes;
			SID = _sid;
		}
		
		
		public Int32 SessionID
        {
            set { SetValue("@SessionID", (object)value); }
		}
		
		public string BusinessView
        {
            set { SetValue("@BusinessView", (object)value); }
		}
		
		public string ObjectTypes
        {
            set { SetValue("@ObjectTypes", (object)value); }
		}
		
		public string SID
        {
            set { SetValue("@SID", (object)value); }
		}


	}
}

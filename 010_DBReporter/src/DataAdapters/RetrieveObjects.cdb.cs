/*
 * Wraps reporter.RetrieveObjects, which takes a chain ID, a root-objects string and a session ID
 * as inputs. The parameterless constructor registers all three with the base and the connection
 * constructors chain to it. The value constructor attaches the connection first and then sets each
 * value through its write-only property.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class RetrieveObjects : PRBase
    {
        public RetrieveObjects() : base("reporter.RetrieveObjects")
        {
			AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
			// This string is registered with -1 as its last argument, as Definition and
			// BusinessView are elsewhere, whereas the bpServerInstanceUuid string carries 38.
			AddParameter("@RootObjectsStr", ParameterDirection.Input, "RootObjectsStr", DbType.String, 0, 0, -1);
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        
		public RetrieveObjects(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public RetrieveObjects(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public RetrieveObjects(SqlConnection connection, Int32 _chainID, String _rootObjectsStr, Int32 _sessionID) : this(connection)
		{
			ChainID = _chainID;
			RootObjectsStr = _rootObjectsStr;
			SessionID = _sessionID;
		}
		
		
		public Int32 ChainID
        {
            set { SetValue("@ChainID", (object)value); }
		}
		
		public String RootObjectsStr
        {
            set { SetValue("@RootObjectsStr", (object)value); }
		}
		
		public Int32 SessionID
        {
            set { SetValue("@SessionID", (object)value); }
		}


	}
}

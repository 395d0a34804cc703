/*
 * Wraps reporter.RetrieveObjectsXml, which takes a chain ID, a root-objects value typed as XML, a
 * session ID and a schema name. The parameterless constructor registers the four inputs with the
 * base. Every other constructor chains to it, so values set through the write-only properties
 * always go to parameters that already exist.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class RetrieveObjectsXml : PRBase
    {
        public RetrieveObjectsXml() : base("reporter.RetrieveObjectsXml")
        {
			AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
			// Registered as DbType.Xml, although the matching property and constructor argument
			// are plain strings; the text is handed to the base as given and is not parsed or
			// checked here.
			AddParameter("@RootObjectsXml", ParameterDirection.Input, "RootObjectsXml", DbType.Xml, 0, 0, -1);
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
			AddParameter("@SchemaName", ParameterDirection.Input, "SchemaName", DbType.String, 0, 0, 128);
        }
        
		public RetrieveObjectsXml(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public RetrieveObjectsXml(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		public RetrieveObjectsXml(SqlConnection connection, Int32 _chainID, String _rootObjectsXml, Int32 _sessionID, String _schemaName) : this(connection)
		{
			ChainID = _chainID;
			RootObjectsXml = _rootObjectsXml;
			SessionID = _sessionID;
			SchemaName = _schemaName;
		}
		
		
		public Int32 ChainID
        {
            set { SetValue("@ChainID", (object)value); }
		}
		
		public String RootObjectsXml
        {
            set { SetValue("@RootObjectsXml", (object)value); }
		}
		
		public Int32 SessionID
        {
            set { SetValue("@SessionID", (object)value); }
		}
		
		public String SchemaName
        {
            set { SetValue("@SchemaName", (object)value); }
		}


	}
}

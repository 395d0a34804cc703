/*
 * Wraps reporter.RetrieveObjectsXml_Reporter, which takes the same chain ID, XML root-objects and
 * session ID inputs as RetrieveObjectsXml but no schema name. Parameters are registered in the
 * parameterless constructor, and every other constructor chains to it before attaching a
 * connection, a transaction or values.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class RetrieveObjectsXml_Reporter : PRBase
    {
        public RetrieveObjectsXml_Reporter() : base("reporter.RetrieveObjectsXml_Reporter")
        {
			AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
			AddParameter("@RootObjectsXml", ParameterDirection.Input, "RootObjectsXml", DbType.Xml, 0, 0, -1);
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        
		public RetrieveObjectsXml_Reporter(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public RetrieveObjectsXml_Reporter(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Assigns the three values in registration order through the setters. Each setter names
		/// its parameter explicitly, so the order of these assignments does not decide which
		/// parameter receives which value.
		/// </summary>
		public RetrieveObjectsXml_Reporter(SqlConnection connection, Int32 _chainID, String _rootObjectsXml, Int32 _sessionID) : this(connection)
		{
			ChainID = _chainID;
			RootObjectsXml = _rootObjectsXml;
			SessionID = _sessionID;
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


	}
}

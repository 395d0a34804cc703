/*
 * Wraps reporter.rs_AddReport, which takes a report's definition, owner, folder, author,
 * descriptive strings and SID, and hands back an Id through an InputOutput parameter. The
 * parameterless constructor registers the ten parameters with the base. The connection and
 * transaction constructors chain to it, and the value constructor sets all ten through setters; Id
 * is the only property that also has a getter.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_AddReport : PRBase
    {
        public rs_AddReport() : base("reporter.rs_AddReport")
        {
			AddParameter("@Id", ParameterDirection.InputOutput, "Id", DbType.Int32, 10, 0, 0);
			AddParameter("@rs_ReportDefinition", ParameterDirection.Input, "rs_ReportDefinition", DbType.Int32, 10, 0, 0);
			AddParameter("@rs_ReportOwner", ParameterDirection.Input, "rs_ReportOwner", DbType.Int32, 10, 0, 0);
			AddParameter("@Author", ParameterDirection.Input, "Author", DbType.String, 0, 0, 200);
			AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 1024);
			AddParameter("@DisplayName", ParameterDirection.Input, "DisplayName", DbType.String, 0, 0, 200);
			// ReportID is registered as a string, separate from the Int32 Id above, so the two
			// must not be swapped when calling the value constructor or the setters.
			AddParameter("@ReportID", ParameterDirection.Input, "ReportID", DbType.String, 0, 0, 200);
			AddParameter("@rs_Folder", ParameterDirection.Input, "rs_Folder", DbType.Int32, 10, 0, 0);
			AddParameter("@SampleSignature", ParameterDirection.Input, "SampleSignature", DbType.String, 0, 0, 1024);
			AddParameter("@SID", ParameterDirection.Input, "SID", DbType.String, 0, 0, 160);
        }
        
		public rs_AddReport(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_AddReport(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Takes ten values in the same order as the registrations above. The Int32 arguments _id,
		/// _rs_ReportDefinition, _rs_ReportOwner and _rs_Folder sit among the strings, so two
		/// transposed Int32 arguments compile without error and reach the wrong parameters.
		/// </summary>
		public rs_AddReport(SqlConnection connection, Int32 _id, Int32 _rs_ReportDefinition, Int32 _rs_ReportOwner, string _author, string _description, string _displayName, string _reportID, Int32 _rs_Folder, string _sampleSignature, string _sid) : this(connection)
		{
			Id = _id;
			rs_ReportDefinition = _rs_ReportDefinition;
			rs_ReportOwner = _rs_ReportOwner;
			Author = _author;
			Description = _description;
			DisplayName = _displayName;
			ReportID = _reportID;
			rs_Folder = _rs_Folder;
			SampleSignature = _sampleSignature;
			SID = _sid;
		}
		
		
		public Int32 Id
        {
            // Unboxes the base value to Int32, which throws if the parameter holds DBNull or null
            // instead of a boxed Int32.
            get { return (Int32)GetValue("@Id"); }
			set { SetValue("@Id", (object)value); }
		}
		
		public Int32 rs_ReportDefinition
        {
            set { SetValue("@rs_ReportDefinition", (object)value); }
		}
		
		public Int32 rs_ReportOwner
        {
            set { SetValue("@rs_ReportOwner", (object)value); }
		}
		
		public string Author
        {
            set { SetValue("@Author", (object)value); }
		}
		
		public string Description
        {
            set { SetValue("@Description", (object)value); }
		}
		
		public string DisplayName
        {
            set { SetValue("@DisplayName", (object)value); }
		}
		
		public string ReportID
        {
            set { SetValue("@ReportID", (object)value); }
		}
		
		public Int32 rs_Folder
        {
            set { SetValue("@rs_Folder", (object)value); }
		}
		
		public string SampleSignature
        {
            set { SetValue("@SampleSignature", (object)value); }
		}
		
		public string SID
        {
            set { SetValue("@SID", (object)value); }
		}


	}
}

/*
 * Wraps reporter.rs_AddReportDefinition, which takes a report definition's text, naming, display
 * and visibility flags, type codes and owner, and returns an Id through an InputOutput parameter.
 * The parameterless constructor registers the seventeen parameters with the base. The connection
 * and transaction constructors chain to it, and the long value constructor sets every one through
 * a write-only setter. Id is the only property with a getter, so it is how a caller reads the
 * returned value.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class rs_AddReportDefinition : PRBase
    {
        public rs_AddReportDefinition() : base("reporter.rs_AddReportDefinition")
        {
			AddParameter("@Id", ParameterDirection.InputOutput, "Id", DbType.Int32, 10, 0, 0);
			AddParameter("@ExtensionModule", ParameterDirection.Input, "ExtensionModule", DbType.Int32, 10, 0, 0);
			AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
			// Definition is the one string here registered with -1 as its last argument, like
			// RootObjectsStr and BusinessView elsewhere, while the other strings carry fixed
			// numbers such as 100, 300 or 500.
			AddParameter("@Definition", ParameterDirection.Input, "Definition", DbType.String, 0, 0, -1);
			AddParameter("@Visible", ParameterDirection.Input, "Visible", DbType.Boolean, 0, 0, 0);
			// ReportType and ObjectType are registered as DbType.Byte and their properties are
			// byte, so only codes from 0 to 255 can be passed.
			AddParameter("@ReportType", ParameterDirection.Input, "ReportType", DbType.Byte, 3, 0, 0);
			AddParameter("@rs_ReportDefinitionOwner", ParameterDirection.Input, "rs_ReportDefinitionOwner", DbType.Int32, 10, 0, 0);
			AddParameter("@CustomChart", ParameterDirection.Input, "CustomChart", DbType.Boolean, 0, 0, 0);
			AddParameter("@UID", ParameterDirection.Input, "UID", DbType.String, 0, 0, 100);
			AddParameter("@State", ParameterDirection.Input, "State", DbType.String, 0, 0, 300);
			AddParameter("@EnableUICache", ParameterDirection.Input, "EnableUICache", DbType.Boolean, 0, 0, 0);
			AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 500);
			AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Int32, 10, 0, 0);
			AddParameter("@DisplayName", ParameterDirection.Input, "DisplayName", DbType.String, 0, 0, 300);
			AddParameter("@SIDVisibility", ParameterDirection.Input, "SIDVisibility", DbType.Boolean, 0, 0, 0);
			AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
			AddParameter("@FreeVersion", ParameterDirection.Input, "FreeVersion", DbType.Boolean, 0, 0, 0);
        }
        
		public rs_AddReportDefinition(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public rs_AddReportDefinition(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// The seventeen arguments follow the registration order: five bools, four Int32s, six
		/// strings and two bytes. Because many neighbouring arguments share a type, swapped
		/// arguments compile silently and land in the wrong parameters.
		/// </summary>
		public rs_AddReportDefinition(SqlConnection connection, Int32 _id, Int32 _extensionModule, string _name, string _definition, bool _visible, byte _reportType, Int32 _rs_ReportDefinitionOwner, bool _customChart, string _uid, string _state, bool _enableUICache, string _description, Int32 _infrastructure, string _displayName, bool _sidVisibility, byte _objectType, bool _freeVersion) : this(connection)
		{
			// Id is set first like any input; whatever the command writes back into it is read
			// through the Id getter afterwards.
			Id = _id;
			ExtensionModule = _extensionModule;
			Name = _name;
			Definition = _definition;
			Visible = _visible;
			ReportType = _reportType;
			rs_ReportDefinitionOwner = _rs_ReportDefinitionOwner;
			CustomChart = _customChart;
			UID = _uid;
			State = _state;
			EnableUICache = _enableUICache;
			Description = _description;
			Infrastructure = _infrastructure;
			DisplayName = _displayName;
			SIDVisibility = _sidVisibility;
			ObjectType = _objectType;
			FreeVersion = _freeVersion;
		}
		
		
		public Int32 Id
        {
            // Unboxes to Int32 and throws if the base holds DBNull or null instead of a boxed
            // Int32.
            get { return (Int32)GetValue("@Id"); }
			set { SetValue("@Id", (object)value); }
		}
		
		public Int32 ExtensionModule
        {
            set { SetValue("@ExtensionModule", (object)value); }
		}
		
		public string Name
        {
            set { SetValue("@Name", (object)value); }
		}
		
		public string Definition
        {
            set { SetValue("@Definition", (object)value); }
		}
		
		public bool Visible
        {
            set { SetValue("@Visible", (object)value); }
		}
		
		public byte ReportType
        {
            set { SetValue("@ReportType", (object)value); }
		}
		
		public Int32 rs_ReportDefinitionOwner
        {
            set { SetValue("@rs_ReportDefinitionOwner", (object)value); }
		}
		
		public bool CustomChart
        {
            set { SetValue("@CustomChart", (object)value); }
		}
		
		/// <summary>
		/// UID is a string parameter, distinct from the Int32 Id that the command returns.
		/// </summary>
		public string UID
        {
            set { SetValue("@UID", (object)value); }
		}
		
		public string State
        {
            set { SetValue("@State", (object)value); }
		}
		
		/// <summary>
		/// Like the other bool setters, this boxes a non-nullable bool, so the base always receives
		/// true or false here, never null.
		/// </summary>
		public bool EnableUICache
        {
            set { SetValue("@EnableUICache", (object)value); }
		}
		
		public string Description
        {
            set { SetValue("@Description", (object)value); }
		}
		
		public Int32 Infrastructure
        {
            set { SetValue("@Infrastructure", (object)value); }
		}
		
		public string DisplayName
        {
            set { SetValue("@DisplayName", (object)value); }
		}
		
		public bool SIDVisibility
        {
            set { SetValue("@SIDVisibility", (object)value); }
		}
		
		public byte ObjectType
        {
            set { SetValue("@ObjectType", (object)value); }
		}
		
		public bool FreeVersion
        {
            set { SetValue("@FreeVersion", (object)value); }
		}


	}
}

/*
 * Carries seventeen input parameters for reporter.rs_UpdateReportDefinition: four Int32 values,
 * six strings, five bool flags and two Byte values. The parameterless constructor registers them
 * all, and every other constructor chains to it first, so SetConnection, SetTransaction and the
 * setters run only after registration. Each property is write-only and forwards its value to
 * SetValue under its registered name, so a rename must be made in both the AddParameter call and
 * the setter.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;


namespace DBReporter.DataAdapters {


	public sealed class rs_UpdateReportDefinition : PRBase {


		public rs_UpdateReportDefinition() : base("reporter.rs_UpdateReportDefinition") {
			
			AddParameter("@Id", ParameterDirection.Input, "Id", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@Name", ParameterDirection.Input, "Name", System.Data.DbType.String, 0, 0, 300);
			AddParameter("@Definition", ParameterDirection.Input, "Definition", System.Data.DbType.String, 0, 0, -1);
			AddParameter("@Visible", ParameterDirection.Input, "Visible", System.Data.DbType.Boolean, 0, 0, 0);
			// @ReportType and @ObjectType are the only Byte parameters. Their setters take a C#
			// byte, so values are already limited to 0 to 255 before they reach SetValue.
			AddParameter("@ReportType", ParameterDirection.Input, "ReportType", System.Data.DbType.Byte, 3, 0, 0);
			AddParameter("@rs_ReportDefinitionOwner", ParameterDirection.Input, "rs_ReportDefinitionOwner", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@CustomChart", ParameterDirection.Input, "CustomChart", System.Data.DbType.Boolean, 0, 0, 0);
			AddParameter("@UID", ParameterDirection.Input, "UID", System.Data.DbType.String, 0, 0, 100);
			AddParameter("@State", ParameterDirection.Input, "State", System.Data.DbType.String, 0, 0, 300);
			AddParameter("@EnableUICache", ParameterDirection.Input, "EnableUICache", System.Data.DbType.Boolean, 0, 0, 0);
			AddParameter("@Description", ParameterDirection.Input, "Description", System.Data.DbType.String, 0, 0, 500);
			AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@DisplayName", ParameterDirection.Input, "DisplayName", System.Data.DbType.String, 0, 0, 300);
			AddParameter("@SIDVisibility", ParameterDirection.Input, "SIDVisibility", System.Data.DbType.Boolean, 0, 0, 0);
			AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", System.Data.DbType.Byte, 3, 0, 0);
			AddParameter("@ExtensionModule", ParameterDirection.Input, "ExtensionModule", System.Data.DbType.Int32, 10, 0, 0);
			AddParameter("@FreeVersion", ParameterDirection.Input, "FreeVersion", System.Data.DbType.Boolean, 0, 0, 0);
		}


		public rs_UpdateReportDefinition( SqlConnection connection ) : this() {
			SetConnection(connection);
		}

		public rs_UpdateReportDefinition( SqlConnection connection, SqlTransaction transction ) : this() {
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Takes all seventeen values by position after chaining to this(connection). Because
		/// several neighbouring arguments share a type, a swap such as _visible with _customChart
		/// still compiles, so callers must keep this order.
		/// </summary>
		public rs_UpdateReportDefinition( SqlConnection connection, int _id, string _name, string _definition, bool _visible, byte _reportType, int _rs_ReportDefinitionOwner, bool _customChart, string _uid, string _state, bool _enableUICache, string _description, int _infrastructure, string _displayName, bool _sidVisibility, byte _objectType, int _extensionModule, bool _freeVersion ) : this(connection) {
			this.Id = _id;
			this.Name = _name;
			this.Definition = _definition;
			this.Visible = _visible;
			this.ReportType = _reportType;
			this.rs_ReportDefinitionOwner = _rs_ReportDefinitionOwner;
			this.CustomChart = _customChart;
			this.UID = _uid;
			this.State = _state;
			this.EnableUICache = _enableUICache;
			this.Description = _description;
			this.Infrastructure = _infrastructure;
			this.DisplayName = _displayName;
			this.SIDVisibility = _sidVisibility;
			this.ObjectType = _objectType;
			this.ExtensionModule = _extensionModule;
			this.FreeVersion = _freeVersion;
		}



		
		public int	Id {
			set {
			    SetValue("@Id" , value );
			}
		}
		public string	Name {
			set {
			    SetValue("@Name" , value );
			}
		}
		public string	Definition {
			set {
			    SetValue("@Definition" , value );
			}
		}
		public bool	Visible {
			set {
			    SetValue("@Visible" , value );
			}
		}
		/// <summary>
		/// The byte type keeps ReportType within 0 to 255. A caller holding an int must cast it,
		/// and an unchecked cast truncates: 300 becomes 44, since 300 minus 256 is 44.
		/// </summary>
		public byte	ReportType {
			set {
			    SetValue("@ReportType" , value );
			}
		}
		public int	rs_ReportDefinitionOwner {
			set {
			    SetValue("@rs_ReportDefinitionOwner" , value );
			}
		}
		public bool	CustomChart {
			set {
			    SetValue("@CustomChart" , value );
			}
		}
		public string	UID {
			set {
			    SetValue("@UID" , value );
			}
		}
		public string	State {
			set {
			    SetValue("@State" , value );
			}
		}
		/// <summary>
		/// EnableUICache, like the other bool flags, is sent as the bool given, with no null option
		/// through this setter.
		/// </summary>
		public bool	EnableUICache {
			set {
			    SetValue("@EnableUICache" , value );
			}
		}
		public string	Description {
			set {
			    SetValue("@Description" , value );
			}
		}
		/// <summary>
		/// Infrastructure is an Int32 parameter even though its neighbours are strings and flags.
		/// </summary>
		public int	Infrastructure {
			set {
			    SetValue("@Infrastructure" , value );
			}
		}
		public string	DisplayName {
			set {
			    SetValue("@DisplayName" , value );
			}
		}
		public bool	SIDVisibility {
			set {
			    SetValue("@SIDVisibility" , value );
			}
		}
		public byte	ObjectType {
			set {
			    SetValue("@ObjectType" , value );
			}
		}
		public int	ExtensionModule {
			set {
			    SetValue("@ExtensionModule" , value );
			}
		}
		/// <summary>
		/// FreeVersion is the last registered parameter and the last one the full-value constructor
		/// sets.
		/// </summary>
		public bool	FreeVersion {
			set {
			    SetValue("@FreeVersion" , value );
			}
		}
	}
}

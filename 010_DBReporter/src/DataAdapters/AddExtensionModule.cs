/*
 * Wraps the reporter.AddExtensionModule routine. Its thirteen parameters describe a module: name,
 * version, flags, signature and description text, UID, type, preview image, order, infrastructure
 * and SID visibility. Constructors chain to the parameterless one so registration comes first,
 * then the connection, then any values. Id is the only InputOutput parameter and the only readable
 * property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddExtensionModule" function
	/// </summary>
	public sealed class AddExtensionModule: PRBase
	{
		public AddExtensionModule():base("reporter.AddExtensionModule")
		{
			// This class spells the key "@Id", not "@ID" as its sibling classes do. The getter and
			// setter below use the same spelling, so any rename must keep all three in step.
			AddParameter("@Id", ParameterDirection.InputOutput, "Id", DbType.Int32, 10, 0, 0);
			AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
			AddParameter("@Version", ParameterDirection.Input, "Version", DbType.Int32, 10, 0, 0);
			AddParameter("@Basic", ParameterDirection.Input, "Basic", DbType.Boolean, 0, 0, 0);
			// Signature and Description pass -1 instead of a length, unlike UID which is capped at
			// 100.
			AddParameter("@Signature", ParameterDirection.Input, "Signature", DbType.String, 0, 0, -1);
			AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, -1);
			AddParameter("@FreeVersion", ParameterDirection.Input, "FreeVersion", DbType.Boolean, 0, 0, 0);
			AddParameter("@UID", ParameterDirection.Input, "UID", DbType.String, 0, 0, 100);
			AddParameter("@ExtensionModuleType", ParameterDirection.Input, "ExtensionModuleType", DbType.Byte, 3, 0, 0);
			AddParameter("@PreviewImage", ParameterDirection.Input, "PreviewImage", DbType.Int32, 10, 0, 0);
			AddParameter("@Order", ParameterDirection.Input, "Order", DbType.Int32, 10, 0, 0);
			// Infrastructure is registered here as Int32, whereas AddDefaultCollectionJob
			// registers a parameter of the same name as Byte. The property type follows each
			// registration.
			AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Int32, 10, 0, 0);
			AddParameter("@SIDVisibility", ParameterDirection.Input, "SIDVisibility", DbType.Boolean, 0, 0, 0);
		}

		public AddExtensionModule(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		public AddExtensionModule(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// All assignments go through the setters after this(connection) has run. The ints Version,
		/// PreviewImage, Order and Infrastructure and the bools Basic, FreeVersion and
		/// SIDVisibility can be swapped without a compile error.
		/// </summary>
		public AddExtensionModule(
			SqlConnection connection, 
			int _id, 
			string _name, 
			int _version, 
			bool _basic, 
			string _signature, 
			string _description, 
			bool _freeVersion, 
			string _uid, 
			byte _extensionModuleType, 
			int _previewImage, 
			int _order,
			int _infrastructure,
			bool _sidVisibility
			):this(connection)
		{
			this.Id = _id;
			this.Name = _name;
			this.Version = _version;
			this.Basic = _basic;
			this.Signature = _signature;
			this.Description = _description;
			this.FreeVersion = _freeVersion;
			this.UID = _uid;
			this.ExtensionModuleType = _extensionModuleType;
			this.PreviewImage = _previewImage;
			this.Order = _order;
			this.Infrastructure = _infrastructure;
			this.SIDVisibility = _sidVisibility;
		}

		#region Properties
		public int Id
		{
			get
			{
				// Reads the value returned through the InputOutput "@Id" parameter. A null or
				// DBNull value makes this cast throw.
				return (int)GetValue("@Id");
			}

			set
			{
				SetValue("@Id", value);
			}
		}

		public string Name
		{
			set
			{
				SetValue("@Name", value);
			}
		}

		public int Version
		{
			set
			{
				SetValue("@Version", value);
			}
		}

		public bool Basic
		{
			set
			{
				SetValue("@Basic", value);
			}
		}

		public string Signature
		{
			set
			{
				SetValue("@Signature", value);
			}
		}

		public string Description
		{
			set
			{
				SetValue("@Description", value);
			}
		}

		public bool FreeVersion
		{
			set
			{
				SetValue("@FreeVersion", value);
			}
		}

		public string UID
		{
			set
			{
				SetValue("@UID", value);
			}
		}

		public byte ExtensionModuleType
		{
			set
			{
				SetValue("@ExtensionModuleType", value);
			}
		}

		public int PreviewImage
		{
			set
			{
				SetValue("@PreviewImage", value);
			}
		}

		public int Order
		{
			set
			{
				SetValue("@Order", value);
			}
		}

		public int Infrastructure
		{
			set
			{
				SetValue("@Infrastructure", value);
			}
		}

		public bool SIDVisibility
		{
			set
			{
				SetValue("@SIDVisibility", value);
			}
		}

		#endregion
	}
}

/*
 * Feeds the reporter.AddExtensionItemParameter routine thirty parameters that describe one
 * parameter of an extension item. The descriptions cover its label and empty text, layout indexes
 * and widths, value limits, grouping, validation and default value. The parameterless constructor
 * registers all of them in a fixed order. The other constructors attach a connection and
 * optionally a transaction, and the all-values constructor then writes every field through the
 * property setters. Only ID is InputOutput and readable afterward.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Performs "AddExtensionItemParameter" function
	/// </summary>
	public sealed class AddExtensionItemParameter: PRBase
	{
		public AddExtensionItemParameter():base("reporter.AddExtensionItemParameter")
		{
			// The InputOutput direction lets the routine return an ID, and the ID getter reads it.
			AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@ExtensionItem", ParameterDirection.Input, "ExtensionItem", DbType.Int32, 10, 0, 0);
			// ExtensionParameterType, ColumnIndex and PageIndex are registered as Byte with 3
			// digits, so each holds 0 to 255. The properties are typed byte to match.
			AddParameter("@ExtensionParameterType", ParameterDirection.Input, "ExtensionParameterType", DbType.Byte, 3, 0, 0);
			AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
			AddParameter("@ParamName", ParameterDirection.Input, "ParamName", DbType.String, 0, 0, 300);
			AddParameter("@Index", ParameterDirection.Input, "Index", DbType.Int32, 10, 0, 0);
			AddParameter("@Required", ParameterDirection.Input, "Required", DbType.Boolean, 0, 0, 0);
			AddParameter("@EmptyText", ParameterDirection.Input, "EmptyText", DbType.String, 0, 0, 150);
			AddParameter("@ColumnIndex", ParameterDirection.Input, "ColumnIndex", DbType.Byte, 3, 0, 0);
			AddParameter("@PageIndex", ParameterDirection.Input, "PageIndex", DbType.Byte, 3, 0, 0);
			AddParameter("@PostfixText", ParameterDirection.Input, "PostfixText", DbType.String, 0, 0, 150);
			// MinValue and MaxValue are plain Int32 inputs. Nothing here checks that MinValue is
			// not above MaxValue.
			AddParameter("@MinValue", ParameterDirection.Input, "MinValue", DbType.Int32, 10, 0, 0);
			AddParameter("@MaxValue", ParameterDirection.Input, "MaxValue", DbType.Int32, 10, 0, 0);
			AddParameter("@LabelWidth", ParameterDirection.Input, "LabelWidth", DbType.Int32, 10, 0, 0);
			AddParameter("@ParameterWidth", ParameterDirection.Input, "ParameterWidth", DbType.Int32, 10, 0, 0);
			AddParameter("@Dependence", ParameterDirection.Input, "Dependence", DbType.String, 0, 0, 150);
			AddParameter("@Visible", ParameterDirection.Input, "Visible", DbType.Boolean, 0, 0, 0);
			AddParameter("@Group", ParameterDirection.Input, "Group", DbType.String, 0, 0, 300);
			AddParameter("@Postback", ParameterDirection.Input, "Postback", DbType.String, 0, 0, 300);
			AddParameter("@SPParamName", ParameterDirection.Input, "SPParamName", DbType.String, 0, 0, 300);
			AddParameter("@Validator", ParameterDirection.Input, "Validator", DbType.String, 0, 0, 2048);
			// DefaultValue passes -1 where the other strings give a positive length. Signature and
			// Description in AddExtensionModule use the same marker.
			AddParameter("@DefaultValue", ParameterDirection.Input, "DefaultValue", DbType.String, 0, 0, -1);
			AddParameter("@ValueType", ParameterDirection.Input, "ValueType", DbType.String, 0, 0, 10);
			// SQLSelectCommand is stored as ordinary text of up to 300 characters. It is only a
			// parameter value here and is not run by this class.
			AddParameter("@SQLSelectCommand", ParameterDirection.Input, "SQLSelectCommand", DbType.String, 0, 0, 300);
			AddParameter("@DataSourceId", ParameterDirection.Input, "DataSourceId", DbType.String, 10, 0, 0);
			AddParameter("@GroupType", ParameterDirection.Input, "GroupType", DbType.String, 0, 0, 150);
			AddParameter("@GroupName", ParameterDirection.Input, "GroupName", DbType.String, 0, 0, 150);
			AddParameter("@GroupValue", ParameterDirection.Input, "GroupValue", DbType.String, 0, 0, 300);
			AddParameter("@GroupDirection", ParameterDirection.Input, "GroupDirection", DbType.String, 0, 0, 150);
			AddParameter("@Order", ParameterDirection.Input, "Order", DbType.Int32, 10, 0, 0);
		}

		public AddExtensionItemParameter(SqlConnection connection):this()
		{
			SetConnection(connection);
		}

		public AddExtensionItemParameter(SqlConnection connection, SqlTransaction transction):this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Arguments bind by position to thirty assignments. Runs of strings (Name, ParamName;
		/// Group, Postback, SPParamName, Validator, DefaultValue; the four Group* values) and of
		/// ints (MinValue, MaxValue, LabelWidth, ParameterWidth) compile even when swapped, so a
		/// misordered call silently writes the wrong parameters.
		/// </summary>
		public AddExtensionItemParameter(
			SqlConnection connection, 
			int _id,
			int _extensionItem,
			byte _extensionParameterType,
			string _name,
			string _paramName,
			int _index,
			bool _required,
			string _emptyText,
			byte _columnIndex,
			byte _pageIndex,
			string _postfixText,
			int _minValue,
			int _maxValue,
			int _labelWidth,
			int _parameterWidth,
			string _dependence,
			bool _visible,
			string _group,
			string _postback,
			string _spParamName,
			string _validator,
			string _defaultValue,
			string _valueType,
			string _sqlSelectCommand,
			int? _dataSourceId,
			string _groupType,
			string _groupName,
			string _groupValue,
			string _groupDirection,
			int _order
			):this(connection)
		{
			// These assignments run after this(connection) has registered the parameters and set
			// the connection, so every SetValue targets an existing parameter.
			this.ID = _id;
			this.ExtensionItem = _extensionItem;
			this.ExtensionParameterType = _extensionParameterType;
			this.Name = _name;
			this.ParamName = _paramName;
			this.Index = _index;
			this.Required = _required;
			this.EmptyText = _emptyText;
			this.ColumnIndex = _columnIndex;
			this.PageIndex = _pageIndex;
			this.PostfixText = _postfixText;
			this.MinValue = _minValue;
			this.MaxValue = _maxValue;
			this.LabelWidth = _labelWidth;
			this.ParameterWidth = _parameterWidth;
			this.Dependence = _dependence;
			this.Visible = _visible;
			this.Group = _group;
			this.Postback = _postback;
			this.SPParamName = _spParamName;
			this.Validator = _validator;
			this.DefaultValue = _defaultValue;
			this.ValueType = _valueType;
			this.SQLSelectCommand = _sqlSelectCommand;
			// DataSourceId is the only nullable argument. A null reaches SetValue unchanged, and
			// SetValue decides what the parameter then holds.
			this.DataSourceId = _dataSourceId;
			this.GroupType = _groupType;
			this.GroupName = _groupName;
			this.GroupValue = _groupValue;
			this.GroupDirection = _groupDirection;
			this.Order = _order;
		}

		#region Properties
		public int ID
		{
			get
			{
				// Throws on unboxing if "@ID" holds null or DBNull rather than an int.
				return (int)GetValue("@ID");
			}

			set
			{
				SetValue("@ID", value);
			}
		}

		public int ExtensionItem
		{
			set
			{
				SetValue("@ExtensionItem", value);
			}
		}

		public byte ExtensionParameterType
		{
			set
			{
				SetValue("@ExtensionParameterType", value);
			}
		}

		public string Name
		{
			set
			{
				SetValue("@Name", value);
			}
		}

		public string ParamName
		{
			set
			{
				SetValue("@ParamName", value);
			}
		}

		public int Index
		{
			set
			{
				SetValue("@Index", value);
			}
		}

		public bool Required
		{
			set
			{
				SetValue("@Required", value);
			}
		}

		public string EmptyText
		{
			set
			{
				SetValue("@EmptyText", value);
			}
		}

		public byte ColumnIndex
		{
			set
			{
				SetValue("@ColumnIndex", value);
			}
		}

		public byte PageIndex
		{
			set
			{
				SetValue("@PageIndex", value);
			}
		}

		public string PostfixText
		{
			set
			{
				SetValue("@PostfixText", value);
			}
		}

		public int MinValue
		{
			set
			{
				SetValue("@MinValue", value);
			}
		}

		public int MaxValue
		{
			set
			{
				SetValue("@MaxValue", value);
			}
		}

		public int LabelWidth
		{
			set
			{
				SetValue("@LabelWidth", value);
			}
		}

		public int ParameterWidth
		{
			set
			{
				SetValue("@ParameterWidth", value);
			}
		}

		public string Dependence
		{
			set
			{
				SetValue("@Dependence", value);
			}
		}

		public bool Visible
		{
			set
			{
				SetValue("@Visible", value);
			}
		}

		public string Group
		{
			set
			{
				SetValue("@Group", value);
			}
		}

		public string Postback
		{
			set
			{
				SetValue("@Postback", value);
			}
		}

		public string SPParamName
		{
			set
			{
				SetValue("@SPParamName", value);
			}
		}

		public string Validator
		{
			set
			{
				SetValue("@Validator", value);
			}
		}

		public string DefaultValue
		{
			set
			{
				SetValue("@DefaultValue", value);
			}
		}

		public string ValueType
		{
			set
			{
				SetValue("@ValueType", value);
			}
		}

		public string SQLSelectCommand
		{
			set
			{
				SetValue("@SQLSelectCommand", value);
			}
		}

		public int? DataSourceId
		{
			set
			{
				SetValue("@DataSourceId", value);
			}
		}

		public string GroupType
		{
			set
			{
				SetValue("@GroupType", value);
			}
		}

		public string GroupName
		{
			set
			{
				SetValue("@GroupName", value);
			}
		}

		public string GroupValue
		{
			set
			{
				SetValue("@GroupValue", value);
			}
		}

		public string GroupDirection
		{
			set
			{
				SetValue("@GroupDirection", value);
			}
		}

		public int Order
		{
			set
			{
				SetValue("@Order", value);
			}
		}

		#endregion
	}
}

/*
 * Prepares the reporter.UpdateExtensionItemParameter call through PRBase. It registers thirty
 * input parameters, named for names, layout indexes and widths, value limits, validation text, a
 * default value, a data source and grouping fields. The parameterless constructor builds the whole
 * list. The connection, transaction and full-value constructors chain to it, so every parameter
 * exists before anything is attached or assigned. Values travel only one way, from write-only
 * properties into SetValue, and one of them, DataSourceId, is nullable. The class defines no
 * member that runs the call.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    /// <summary>UpdateExtensionItemParameterAdapter</summary>
    public sealed class UpdateExtensionItemParameter : PRBase
    {
    
    #region Constructor
    
        /// <summary>
        /// Registration order matches the full-value constructor's argument order. ExtensionItem
        /// comes first, and no parameter named ID is registered.
        /// </summary>
        public UpdateExtensionItemParameter() 
            : base("reporter.UpdateExtensionItemParameter")
        {
            AddParameter("@ExtensionItem", ParameterDirection.Input, "ExtensionItem", DbType.Int32, 10, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
            AddParameter("@ParamName", ParameterDirection.Input, "ParamName", DbType.String, 0, 0, 300);
            // ExtensionParameterType, ColumnIndex and PageIndex are DbType.Byte with 3 as their
            // first numeric setting, matching the three digits of 255, the largest byte. Their
            // properties take byte, so values run from 0 to 255.
            AddParameter("@ExtensionParameterType", ParameterDirection.Input, "ExtensionParameterType", DbType.Byte, 3, 0, 0);
            AddParameter("@Index", ParameterDirection.Input, "Index", DbType.Int32, 10, 0, 0);
            AddParameter("@Required", ParameterDirection.Input, "Required", DbType.Boolean, 0, 0, 0);
            AddParameter("@EmptyText", ParameterDirection.Input, "EmptyText", DbType.String, 0, 0, 150);
            AddParameter("@ColumnIndex", ParameterDirection.Input, "ColumnIndex", DbType.Byte, 3, 0, 0);
            AddParameter("@PageIndex", ParameterDirection.Input, "PageIndex", DbType.Byte, 3, 0, 0);
            AddParameter("@PostfixText", ParameterDirection.Input, "PostfixText", DbType.String, 0, 0, 150);
            // MinValue and MaxValue are registered as independent Int32 parameters, and nothing
            // here checks that MinValue is not above MaxValue.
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
            // DefaultValue is the only parameter in this list with length -1. The other strings
            // have fixed limits from 10 for ValueType up to 2048 for Validator.
            AddParameter("@DefaultValue", ParameterDirection.Input, "DefaultValue", DbType.String, 0, 0, -1);
            AddParameter("@ValueType", ParameterDirection.Input, "ValueType", DbType.String, 0, 0, 10);
            AddParameter("@SQLSelectCommand", ParameterDirection.Input, "SQLSelectCommand", DbType.String, 0, 0, 300);
            // OldName is registered beside Name as a separate 300-character parameter; both are
            // set independently, and nothing in this class relates them.
            AddParameter("@OldName", ParameterDirection.Input, "OldName", DbType.String, 0, 0, 300);
            // DataSourceId is registered as Int32 like the other numeric fields, even though its
            // property is Nullable<int>.
            AddParameter("@DataSourceId", ParameterDirection.Input, "DataSourceId", DbType.Int32, 10, 0, 0);
            AddParameter("@GroupType", ParameterDirection.Input, "GroupType", DbType.String, 0, 0, 150);
            AddParameter("@GroupName", ParameterDirection.Input, "GroupName", DbType.String, 0, 0, 150);
            AddParameter("@GroupValue", ParameterDirection.Input, "GroupValue", DbType.String, 0, 0, 300);
            AddParameter("@GroupDirection", ParameterDirection.Input, "GroupDirection", DbType.String, 0, 0, 150);
            AddParameter("@Order", ParameterDirection.Input, "Order", DbType.Int32, 10, 0, 0);
        }
        
        public UpdateExtensionItemParameter(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }
        
        public UpdateExtensionItemParameter(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Chains through the connection constructor, then assigns all thirty values in
        /// registration order. A null dataSourceId is passed on as is, and no overload pairs these
        /// values with a transaction.
        /// </summary>
        public UpdateExtensionItemParameter(SqlConnection connection, int _extensionItem, string _name, string _paramName, byte _extensionParameterType, int _index, bool _required, string _emptyText, byte _columnIndex, byte _pageIndex, string _postfixText, int _minValue, int _maxValue, int _labelWidth, int _parameterWidth, string _dependence, bool _visible, string _group, string _postback, string _spParamName, string _validator, string _defaultValue, string _valueType, string _sqlSelectCommand, string _oldName, Nullable<int> dataSourceId, string _groupType, string _groupName, string _groupValue, string _groupDirection, int _order)
            : this(connection)
        {
            this.ExtensionItem = _extensionItem;
            this.Name = _name;
            this.ParamName = _paramName;
            this.ExtensionParameterType = _extensionParameterType;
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
            this.OldName = _oldName;
            this.DataSourceId = dataSourceId;
            this.GroupType = _groupType;
            this.GroupName = _groupName;
            this.GroupValue = _groupValue;
            this.GroupDirection = _groupDirection;
            this.Order = _order;
        }
    
    #endregion

    #region methods
        /// <summary>
        /// All properties are setter-only and forward to SetValue with a literal name. Each literal
        /// must match the registration above, so renaming a parameter means editing both places.
        /// </summary>
        public int ExtensionItem
        {
            set
            {
                SetValue("@ExtensionItem", value);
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
        
        /// <summary>
        /// Takes a byte, so the type alone limits values to 0 through 255, in line with the Byte
        /// registration.
        /// </summary>
        public byte ExtensionParameterType
        {
            set
            {
                SetValue("@ExtensionParameterType", value);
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
        
        /// <summary>
        /// The text is handed to SetValue as given; this class does no escaping or validation of
        /// it.
        /// </summary>
        public string SQLSelectCommand
        {
            set
            {
                SetValue("@SQLSelectCommand", value);
            }
        }
        
        public string OldName
        {
            set
            {
                SetValue("@OldName", value);
            }
        }
        
        /// <summary>
        /// This is the only nullable property in the class. A null arrives at SetValue as null, and
        /// this class does no conversion of its own.
        /// </summary>
        public Nullable<int> DataSourceId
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
        
        /// <summary>
        /// Order is a separate Int32 from Index, ColumnIndex and PageIndex; each is set on its own
        /// and none is derived from another.
        /// </summary>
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

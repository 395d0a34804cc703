/*
 * Holds one parameter definition of an extension item as a plain row object, taking its ID and
 * row-state handling from BaseDataObject. Most string properties enforce a maximum length in their
 * setters and throw when it is exceeded, while the numeric, flag and DefaultValue properties
 * accept any value. The long constructor fills every column through the public properties, so the
 * same length rules apply to values loaded that way. The row keeps the Added modifier set by the
 * base constructor until ApplyChanges or Modifier changes it.
 */
using System;
using DBReporter.RS;
using Serilog;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Extension item parameter row.
    /// </summary>
    public class ExtensionItemParameterRow : BaseDataObject
    {
        /// <summary>
        /// With the parameterless constructor these fields start at their type defaults (0, false,
        /// null), so string properties read as null until assigned.
        /// </summary>
        private int _extensionItem;
        private byte _extensionParameterType;
        private string _name;
        private string _paramName;
        private byte _index;
        private bool _required;
        private string _emptyText;
        private byte _columnIndex;
        private byte _pageIndex;
        private string _postfixText;
        private int _minValue;
        private int _maxValue;
        private int _labelWidth;
        private int _parameterWidth;
        private string _dependence;
        private bool _visible;
        private string _group;
        private string _postback;
        private string _spParamName;
        private string _validator;
        private string _defaultValue;
        private string _valueType;
        private string _sqlSelectCommand;

        /// <summary>
        /// Typed view over the same byte as ExtensionParameterType: reading casts the stored byte
        /// to the enum and writing stores the enum cast back to byte, so the two properties always
        /// change together.
        /// </summary>
        public SsrsReportParameterType ReportParameterTypeTyped
        {
            get => (SsrsReportParameterType)ExtensionParameterType;
            set => ExtensionParameterType = (byte)value;
        }

        public int ExtensionItem
        {
            get => _extensionItem;
            set => _extensionItem = value;
        }

        public byte ExtensionParameterType
        {
            get => _extensionParameterType;
            set => _extensionParameterType = value;
        }

        /// <summary>
        /// The limit includes its boundary: a 300-character name is stored and a 301-character one
        /// throws. A null value throws NullReferenceException when Length is read, before the check
        /// runs.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                if (value.Length > 300)
                {
                    throw new Exception("Name length should be less than 300");
                }

                _name = value;
            }
        }

        public string ParamName
        {
            get => _paramName;
            set
            {
                if (value.Length > 300)
                {
                    throw new Exception("ParamName length should be less than 300");
                }

                _paramName = value;
            }
        }

        public byte Index
        {
            get => _index;
            set => _index = value;
        }

        public bool Required
        {
            get => _required;
            set => _required = value;
        }

        /// <summary>
        /// EmptyText, PostfixText and Dependence share a 150-character limit. As with the other
        /// checked strings, a throw leaves the previous value in place because the field is
        /// assigned only after the check.
        /// </summary>
        public string EmptyText
        {
            get => _emptyText;
            set
            {
                if (value.Length > 150)
                {
                    throw new Exception("EmptyText length should be less than 150");
                }

                _emptyText = value;
            }
        }

        public byte ColumnIndex
        {
            get => _columnIndex;
            set => _columnIndex = value;
        }

        public byte PageIndex
        {
            get => _pageIndex;
            set => _pageIndex = value;
        }

        public string PostfixText
        {
            get => _postfixText;
            set
            {
                if (value.Length > 150)
                {
                    throw new Exception("PostfixText length should be less than 150");
                }

                _postfixText = value;
            }
        }

        public int MinValue
        {
            get => _minValue;
            set => _minValue = value;
        }

        public int MaxValue
        {
            get => _maxValue;
            set => _maxValue = value;
        }

        public int LabelWidth
        {
            get => _labelWidth;
            set => _labelWidth = value;
        }

        public int ParameterWidth
        {
            get => _parameterWidth;
            set => _parameterWidth = value;
        }

        public string Dependence
        {
            get => _dependence;
            set
            {
                if (value.Length > 150)
                {
                    throw new Exception("Dependence length should be less than 150");
                }

                _dependence = value;
            }
        }

        public bool Visible
        {
            get => _visible;
            set => _visible = value;
        }

        public string Group
        {
            get => _group;
            set
            {
                if (value.Length > 300)
                {
                    throw new Exception("Group length should be less than 300");
                }

                _group = value;
            }
        }

        public string Postback
        {
            get => _postback;
            set
            {
                if (value.Length > 300)
                {
                    throw new Exception("Postback length should be less than 300");
                }

                _postback = value;
            }
        }

        public string SPParamName
        {
            get => _spParamName;
            set
            {
                if (value.Length > 300)
                {
                    throw new Exception("SPParamName length should be less than 300");
                }

                _spParamName = value;
            }
        }

        /// <summary>
        /// Validator allows the longest text of any checked property, up to 2048 characters.
        /// </summary>
        public string Validator
        {
            get => _validator;
            set
            {
                if (value.Length > 2048)
                {
                    throw new Exception("Validator length should be less than 2048");
                }

                _validator = value;
            }
        }

        /// <summary>
        /// DefaultValue is the only string property here without a length check, so it also accepts
        /// null.
        /// </summary>
        public string DefaultValue
        {
            get => _defaultValue;
            set => _defaultValue = value;
        }

        /// <summary>
        /// ValueType is limited to 10 characters: a 10-character string is stored and an
        /// 11-character one throws.
        /// </summary>
        public string ValueType
        {
            get => _valueType;
            set
            {
                if (value.Length > 10)
                {
                    throw new Exception("ValueType length should be less than 10");
                }

                _valueType = value;
            }
        }

        /// <summary>
        /// SQLSelectCommand is limited to 300 characters, so longer select text must be shortened
        /// before it is assigned.
        /// </summary>
        public string SQLSelectCommand
        {
            get => _sqlSelectCommand;
            set
            {
                if (value.Length > 300)
                {
                    throw new Exception("SQLSelectCommand length should be less than 300");
                }

                _sqlSelectCommand = value;
            }
        }

        /// <summary>
        /// Leaves every column at its default, ID and TempId at -1 from the base fields, and the
        /// modifier at Added; callers set properties afterwards.
        /// </summary>
        public ExtensionItemParameterRow()
        {
        }

        /// <summary>
        /// The parameter names shadow the fields with the same names, so each _x below is the
        /// argument, not the field; ID comes from the base class.
        /// </summary>
        public ExtensionItemParameterRow(int _id, int _extensionItem, byte _extensionParameterType, string _name,
            string _paramName, byte _index, bool _required, string _emptyText, byte _columnIndex, byte _pageIndex,
            string _postfixText, int _minValue, int _maxValue, int _labelWidth, int _parameterWidth, string _dependence,
            bool _visible, string _group, string _postback, string _spParamName, string _validator, string _defaultValue,
            string _valueType, string _sqlSelectCommand)
        {
            this.ID = _id;
            this.ExtensionItem = _extensionItem;
            this.ExtensionParameterType = _extensionParameterType;
            // Assignment goes through the checked setters. A too-long or null Name, ParamName,
            // EmptyText, PostfixText, Dependence, Group, Postback, SPParamName, Validator,
            // ValueType or SQLSelectCommand argument throws and stops construction partway, and no
            // object is returned.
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
        }
    }
};

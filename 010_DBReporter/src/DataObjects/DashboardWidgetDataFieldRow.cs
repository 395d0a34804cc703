using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Row for one field of a dashboard widget, with a type and an aggregate function. It is not a
    /// BaseDataObject, so it has no ID of its own.
    /// </summary>
    public class DashboardWidgetDataFieldRow
    {
        /// <summary>
        /// values for FieldType
        /// </summary>
        public enum FieldTypeEnum : byte
        {
            /// <summary>
            /// Series
            /// </summary>
            Series = 1,

            /// <summary>
            /// Categories
            /// </summary>
            Categories = 2,

            /// <summary>
            /// Data
            /// </summary>
            Data = 0
        }

        private int _dashboardWidget;
        /// <summary>
        /// Description: DashboardWidget where is stored Data field
        /// System name: DashboardWidget
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int DashboardWidget
        {
            get { return _dashboardWidget; }
            set { _dashboardWidget = value; }
        }

        private byte _fieldType;
        /// <summary>
        /// Description: Type of Data field
        /// System name: FieldType
        /// Type: Tinyint
        /// Nullable: False
        /// </summary>
        public FieldTypeEnum FieldTypeTyped
        {
            // The cast does not check the value, so a stored byte such as 7 comes back as an
            // unnamed FieldTypeEnum value.
            get { return (FieldTypeEnum)_fieldType; }
            set { _fieldType = (byte)value; }
        }

        /// <summary>
        /// Raw view of the same byte that FieldTypeTyped reads; setting either one changes both.
        /// </summary>
        public byte FieldType
        {
            get { return _fieldType; }
            set { _fieldType = value; }
        }

        private string _fieldName;
        /// <summary>
        /// Description: Name of Data field
        /// System name: FieldName
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 340
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                // Accepts up to 340 characters, 340 included. Null throws NullReferenceException.
                if (value.Length > 340) throw new Exception("FieldName length should be less than 340");
                _fieldName = value;
            }
        }

        private string _aggregateFunction;
        /// <summary>
        /// Description: Function used for Data field
        /// System name: AggregateFunction
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 100
        /// </summary>
        public string AggregateFunction
        {
            get { return _aggregateFunction; }
            set
            {
                // Accepts up to 100 characters. Null throws here, so the constructor needs a
                // non-null function name.
                if (value.Length > 100) throw new Exception("AggregateFunction length should be less than 100");
                _aggregateFunction = value;
            }
        }

        public DashboardWidgetDataFieldRow()
        {
        }

        public DashboardWidgetDataFieldRow(int _dashboardWidget, byte _fieldType, string _fieldName, string _aggregateFunction)
        {
            this.DashboardWidget = _dashboardWidget;
            this.FieldType = _fieldType;
            this.FieldName = _fieldName;
            this.AggregateFunction = _aggregateFunction;
        }
    }
}

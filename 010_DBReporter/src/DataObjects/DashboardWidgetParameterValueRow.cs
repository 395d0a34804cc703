using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Value of one widget parameter, keyed by widget and parameter. Value and AdditionalValue have
    /// no length or null check.
    /// </summary>
    public class DashboardWidgetParameterValueRow
    {
        private int _dashboardWidget;
        /// <summary>
        /// Description: DashboardWidget where is stored Parameter value
        /// System name: DashboardWidget
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int DashboardWidget
        {
            get { return _dashboardWidget; }
            set { _dashboardWidget = value; }
        }

        private int _extensionItemParameter;
        /// <summary>
        /// Description: Extension item parameter
        /// System name: ExtensionItemParameter
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ExtensionItemParameter
        {
            get { return _extensionItemParameter; }
            set { _extensionItemParameter = value; }
        }

        private string _value;
        /// <summary>
        /// Description: Parameter value
        /// System name: Value
        /// Type: nvarchar
        /// Nullable: False
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Used for comboboxes whose foreign key points to BusinessViewItems, as the description
        /// says. Nothing here checks that it is set.
        /// </summary>
        private string _additionalValue;
        /// <summary>
        /// Description: Additional parameter value, used for comboboxes with FK to BusinessViewItems
        /// System name: AdditionalValue
        /// Type: nvarchar
        /// Nullable: False
        /// </summary>
        public string AdditionalValue
        {
            get { return _additionalValue; }
            set { _additionalValue = value; }
        }

        public DashboardWidgetParameterValueRow()
        {
        }

        public DashboardWidgetParameterValueRow(int _dashboardWidget, int _extensionItemParameter, string _value, string _additionalValue)
        {
            this.DashboardWidget = _dashboardWidget;
            this.ExtensionItemParameter = _extensionItemParameter;
            this.Value = _value;
            this.AdditionalValue = _additionalValue;
        }
    }
}

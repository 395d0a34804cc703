using System;
using System.Collections.Generic;
using System.Linq;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Widget placed on a dashboard, with its data fields and parameter values. Caption and
    /// ReportDatasource have no length check here.
    /// </summary>
    public class DashboardWidgetRow : BaseDataObject
    {
        /// <summary>
        /// Starts as true, unlike ExtensionModuleRow.FreeVersion, which starts as false. The
        /// constructor does not set it.
        /// </summary>
        private bool freeVersion = true;

        public bool FreeVersion
        {
            get { return freeVersion; }
            set { freeVersion = value; }
        }

        /// <summary>
        /// Starts as an empty list so callers can add to it straight away. The setter replaces the
        /// list reference.
        /// </summary>
        private List<DashboardWidgetDataFieldRow> dataFields = new List<DashboardWidgetDataFieldRow>();

        /// <summary>
        /// DashboardWidgetDataFieldRow collection
        /// </summary>
        public List<DashboardWidgetDataFieldRow> DataFields
        {
            get { return dataFields; }
            set { dataFields = value; }
        }

        /// <summary>
        /// Same as DataFields: an empty list at first, and the setter stores the caller's list
        /// directly.
        /// </summary>
        private List<DashboardWidgetParameterValueRow> paramValues = new List<DashboardWidgetParameterValueRow>();

        /// <summary>
        /// DashboardWidgetParameterValueRow collection
        /// </summary>
        public List<DashboardWidgetParameterValueRow> ParamValues
        {
            get { return paramValues; }
            set { paramValues = value; }
        }

        /// <summary>
        /// Defaults to true and is not one of the constructor's parameters.
        /// </summary>
        private bool _SIDVisibility = true;
        /// <summary>
        /// Was SID visibility set in report
        /// </summary>
        public bool SIDVisibility
        {
            get { return _SIDVisibility; }
            set { _SIDVisibility = value; }
        }

        private int _dashboard;
        /// <summary>
        /// Description: Dashboard where is this widget displayed
        /// System name: Dashboard
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Dashboard
        {
            get { return _dashboard; }
            set { _dashboard = value; }
        }

        private int _extensionItemWidget;
        /// <summary>
        /// Description: Are these data extension specific
        /// System name: ExtensionItemWidget
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ExtensionItemWidget
        {
            get { return _extensionItemWidget; }
            set { _extensionItemWidget = value; }
        }

        private string _caption;
        /// <summary>
        /// Description: Widget caption
        /// System name: Caption
        /// Type: nvarchar
        /// Nullable: False
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        private int _height;
        /// <summary>
        /// Description: Height of widget in pixels
        /// System name: Height
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        private int _columnIndex;
        /// <summary>
        /// Description: Column where is the widget located
        /// System name: ColumnIndex
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ColumnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }

        /// <summary>
        /// Zero is the top row of the column. The class does not check for negative values.
        /// </summary>
        private int _position;
        /// <summary>
        /// Description: Row in dashboard column, zero is at top
        /// System name: Position
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        private int _user;
        /// <summary>
        /// Description: User settings are applied to
        /// System name: User
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int User
        {
            get { return _user; }
            set { _user = value; }
        }

        private int _report;
        /// <summary>
        /// Description: Report from which widgets source code is loaded
        /// System name: Report
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Report
        {
            get { return _report; }
            set { _report = value; }
        }

        private bool _reportIsCustom;
        /// <summary>
        /// Description: Report is custom
        /// System name: ReportIsCustom
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool ReportIsCustom
        {
            get { return _reportIsCustom; }
            set { _reportIsCustom = value; }
        }

        private string _reportDatasource;
        /// <summary>
        /// Description: Rerpot datasource
        /// System name: ReportDatasource
        /// Type: nvarchar
        /// Nullable: False
        /// </summary>
        public string ReportDatasource
        {
            get { return _reportDatasource; }
            set { _reportDatasource = value; }
        }

        /// <summary>
        /// Leaves the strings null and the lists empty. This suits serializers that need a
        /// constructor with no parameters.
        /// </summary>
        public DashboardWidgetRow()
        {
        }

        /// <summary>
        /// Assigns each field through its setter in order. None of these setters validate, so no
        /// argument causes a throw here.
        /// </summary>
        public DashboardWidgetRow(int _id, int _dashboard, int _extensionItemWidget, string _caption, int _height, int _columnIndex, int _position, int _user, int _report, bool _reportIsCustom, string _reportDatasource)
        {
            this.ID = _id;
            this.Dashboard = _dashboard;
            this.ExtensionItemWidget = _extensionItemWidget;
            this.Caption = _caption;
            this.Height = _height;
            this.ColumnIndex = _columnIndex;
            this.Position = _position;
            this.User = _user;
            this.Report = _report;
            this.ReportIsCustom = _reportIsCustom;
            this.ReportDatasource = _reportDatasource;
        }
    }
}

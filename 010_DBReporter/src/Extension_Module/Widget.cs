/*
 * Groups one widget's row data, parameters, data sources and properties, and collects widgets in a
 * WidgetPack. A new Widget has empty lists, a new row, SidVisibility true, FreeVersion false and a
 * null ObjectType.
 */
using DBReporter.DataObjects;
using DBReporter.Extension_Module.Models;
using DBReporter.Extension_Module.Models.DataSources;
using DBReporter.RS;
using System.Collections.Generic;

namespace DBReporter.Extension_Module
{
    public class Widget
    {
        public bool SidVisibility { get; set; }
        public bool FreeVersion { get; set; }
        public ExtensionItemWidgetRow WidgetData { get; set; }
        public List<SsrsReportParameter> WidgetParameters { get; set; }
        public byte? ObjectType { get; set; }
        public List<DataSourceModel> WidgetDataSource { get; set; }
        public List<WidgetProperty> WidgetProperties { get; set; }

        public Widget()
        {
            SidVisibility = true;
            WidgetData = new ExtensionItemWidgetRow();
            WidgetParameters = new List<SsrsReportParameter>();
            WidgetDataSource = new List<DataSourceModel>();
            WidgetProperties = new List<WidgetProperty>();
        }
    }

    public class WidgetPack : ExtensionModule
    {
        /// <summary>
        /// Another name for the inherited ExtensionModuleData, the same object as
        /// ExtensionModuleRow.
        /// </summary>
        public ExtensionModuleRow WidgetPackData
        {
            get { return ExtensionModuleData; }
            set { ExtensionModuleData = value; }
        }

        public List<Widget> Widgets { get; set; } = new List<Widget>();
    }
}

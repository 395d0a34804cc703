/*
 * Collects ten parameters for the routine named in the base constructor: an InputOutput @id plus
 * nine Input values. The parameterless constructor declares them all. The other constructors chain
 * to it before attaching a connection or transaction, and the value constructor then assigns every
 * property in declaration order. Only id has a getter, so it is the one value a caller can read
 * back from this object.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetDashboardWidget
        : PRBase
    {
        public SetDashboardWidget()
            : base("reporter.SetDashboardWidget")
        {
            // @id is the only InputOutput parameter: its value goes in and may be replaced on the
            // database side, which is why it alone has a getter.
            AddParameter("@id", ParameterDirection.InputOutput, "id", DbType.Int32, 10, 0, 0);
            AddParameter("@Dashboard", ParameterDirection.Input, "Dashboard", DbType.Int32, 10, 0, 0);
            AddParameter("@ExtensionItemWidget", ParameterDirection.Input, "ExtensionItemWidget", DbType.Int32, 10, 0, 0);
            AddParameter("@caption", ParameterDirection.Input, "caption", DbType.String, 0, 0, -1);
            AddParameter("@height", ParameterDirection.Input, "height", DbType.Int32, 10, 0, 0);
            AddParameter("@columnIndex", ParameterDirection.Input, "columnIndex", DbType.Int32, 10, 0, 0);
            AddParameter("@position", ParameterDirection.Input, "position", DbType.Int32, 10, 0, 0);
            AddParameter("@Report", ParameterDirection.Input, "Report", DbType.Int32, 10, 0, 0);
            AddParameter("@ReportIsCustom", ParameterDirection.Input, "ReportIsCustom", DbType.Boolean, 0, 0, 0);
            AddParameter("@ReportDatasource", ParameterDirection.Input, "ReportDatasource", DbType.String, 0, 0, -1);
        }

        public SetDashboardWidget(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetDashboardWidget(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// This overload has eleven arguments with runs of adjacent Int32 values. height,
        /// columnIndex and position in particular can be swapped without a compile error, so keep
        /// the argument order matching the assignments below.
        /// </summary>
        public SetDashboardWidget(SqlConnection connection, Int32 _id, Int32 _dashboard, Int32 _extensionItemWidget, String _caption, Int32 _height, Int32 _columnIndex, Int32 _position, Int32 _report, Boolean _reportIsCustom, String _reportDatasource)
            : this( connection )
        {
            id = _id;
            Dashboard = _dashboard;
            ExtensionItemWidget = _extensionItemWidget;
            caption = _caption;
            height = _height;
            columnIndex = _columnIndex;
            position = _position;
            Report = _report;
            ReportIsCustom = _reportIsCustom;
            ReportDatasource = _reportDatasource;
        }

        public Int32 id
        {
            // The cast is an unboxing conversion, so it succeeds only when GetValue returns a
            // boxed Int32. A null or DBNull result makes it throw.
            get { return (Int32)GetValue("@id"); }
            set { SetValue("@id", value); }
        }

        public Int32 Dashboard
        {
            set { SetValue("@Dashboard", value); }
        }

        public Int32 ExtensionItemWidget
        {
            set { SetValue("@ExtensionItemWidget", value); }
        }

        public String caption
        {
            set { SetValue("@caption", value); }
        }

        public Int32 height
        {
            set { SetValue("@height", value); }
        }

        public Int32 columnIndex
        {
            set { SetValue("@columnIndex", value); }
        }

        public Int32 position
        {
            set { SetValue("@position", value); }
        }

        public Int32 Report
        {
            set { SetValue("@Report", value); }
        }

        public Boolean ReportIsCustom
        {
            set { SetValue("@ReportIsCustom", value); }
        }

        public String ReportDatasource
        {
            set { SetValue("@ReportDatasource", value); }
        }
    }
}

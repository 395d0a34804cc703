/*
 * Models a sample pack of reports and dashboards, with widgets on the dashboards and name/value
 * parameters on both reports and widgets. Constructors set strings to empty and lists to new
 * instances, so they start non-null. SamplePack inherits its row data from ExtensionModule.
 */
using DBReporter.DataObjects;
using System.Collections.Generic;

namespace DBReporter.Extension_Module
{
    public class SamplePackParameter
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class SamplePackReport
    {
        public SamplePackReport()
        {
            // Id starts at -1, not 0.
            Id = -1;
            DefinitionUid = string.Empty;
            Folder = string.Empty;
            Name = string.Empty;
            Uid = string.Empty;
            Parameters = new List<SamplePackParameter>();
        }

        public string DefinitionUid { get; set; }

        public string Folder { get; set; }

        public string Name { get; set; }

        public string Uid { get; set; }

        public int Id { get; set; }

        public List<SamplePackParameter> Parameters { get; set; }
    }

    public class SamplePackWidget
    {
        public SamplePackWidget()
        {
            ColumnIndex = 0;
            Position = 0;
            Height = 0;
            Type = string.Empty;
            Caption = string.Empty;
            ReportId = string.Empty;
            Parameters = new List<SamplePackParameter>();
        }

        public string Type { get; set; }

        public string Caption { get; set; }

        public int Height { get; set; }

        public int Position { get; set; }

        public int ColumnIndex { get; set; }

        public string ReportId { get; set; }

        public List<SamplePackParameter> Parameters { get; set; }
    }

    public class SamplePackDashboard
    {
        public SamplePackDashboard()
        {
            Position = 0;
            Layout = 0;
            // New dashboards default to FreeVersion true and the Virtual infrastructure.
            FreeVersion = true;
            Name = string.Empty;
            Description = string.Empty;
            DashboardColor = string.Empty;
            Infrastructure = DataSets.Infrastructures.Virtual;
            Widgets = new List<SamplePackWidget>();
        }

        public string SampleSignature
        {
            // Rebuilt on every read from Name, FreeVersion, Infrastructure and Layout only, then
            // passed to DBPrivate.DBProvider.EncryptDataFunc, which must be assigned first. E.g.
            // Name "Ops", FreeVersion true, Virtual and Layout 2 give
            // "Name_Ops_FreeVersion_True_Infrastructure_Virtual_Layout_2" before it is passed on.
            // Changing Description, DashboardColor, Position or Widgets leaves it unchanged.
            get
            {
                var dataString = $"Name_{Name}_FreeVersion_{FreeVersion}_Infrastructure_{Infrastructure}_Layout_{Layout}";
                return DBPrivate.DBProvider.EncryptDataFunc.Invoke(dataString);
            }
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public string DashboardColor { get; set; }

        public byte Layout { get; set; }

        public DataSets.Infrastructures Infrastructure { get; set; }

        public int Position { get; set; }

        /// <summary>
        /// Unlike the other strings, the two preview image names are not set in the constructor and
        /// stay null until assigned.
        /// </summary>
        public string PreviewImageFileName { get; set; }

        public string PreviewImageHoverFileName { get; set; }

        public bool FreeVersion { get; set; }

        public bool Publish { get; set; }

        public List<SamplePackWidget> Widgets { get; set; }
    }

    public class SamplePack : ExtensionModule
    {
        public SamplePack()
        {
            Dashboards = new List<SamplePackDashboard>();
            Reports = new List<SamplePackReport>();
        }

        public List<SamplePackReport> Reports { get; set; }

        public List<SamplePackDashboard> Dashboards { get; set; }
    }
}

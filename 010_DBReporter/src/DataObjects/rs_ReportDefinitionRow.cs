/*
 * Holds one report definition row, built on BaseDataObject for its ID and row-state tracking.
 * Plain fields back each column, and the Name, DisplayName, UID and Description setters enforce
 * length limits. The typed enum properties read and write the same storage as their numeric twins.
 * The parameterless constructor serves XML deserialization and default creation, and the full
 * constructor routes every column through the checked setters.
 */
using System;
using System.Xml.Serialization;
using DataSets;
using Cyleno.Reporter.Shared.Enums;
using Serilog;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Report definition row.
    /// </summary>
    public class rs_ReportDefinitionRow : BaseDataObject
    {
        /// <summary>
        /// Field initializers run for both constructors, so ExtensionModule starts at -1 and
        /// SIDVisibility at true. Neither is a parameter of the long constructor, so both keep
        /// these values unless set later.
        /// </summary>
        private int _extensionModule = -1;
        private bool _SIDVisibility = true;
        /// <summary>
        /// Protected, so derived classes can read and write it directly; it stays null unless
        /// assigned.
        /// </summary>
        protected byte? _ObjectType;
        private string _name;
        private string _displayName;
        private string _definition;
        private bool _visible;
        private byte _reportType;
        private int _rs_ReportDefinitionOwner;
        private bool _customChart;
        private DateTime _deleted;
        private string _uid;
        private string _state;
        private bool _enableUICache;
        private string _description;
        private int _infrastructure;

        /// <summary>
        /// Casts the stored report-type byte to ReportTemplateType and back, so this property and
        /// ReportType always agree.
        /// </summary>
        public ReportTemplateType ReportTypeTyped
        {
            get => (ReportTemplateType)this._reportType;
            set => this._reportType = (byte)value;
        }

        public int ExtensionModule { get => _extensionModule; set => _extensionModule = value; }

        /// <summary>
        /// Same sharing for Infrastructure: the int field is exposed both raw and as the
        /// Infrastructures enum.
        /// </summary>
        public Infrastructures InfrastructureTyped
        {
            get => (Infrastructures)_infrastructure;
            set => _infrastructure = (int)value;
        }
        public bool SIDVisibility { get => _SIDVisibility; set => _SIDVisibility = value; }
        public byte? ObjectType { get => _ObjectType; set => _ObjectType = value; }
        
        /// <summary>
        /// Auto-property that neither constructor sets, so it is false unless assigned.
        /// </summary>
        public bool FreeVersion { get; set; }
        
        /// <summary>
        /// A 300-character value is accepted and a 301-character one throws. Null fails with
        /// NullReferenceException at the Length read, and on any throw the old name is kept.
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

        public string DisplayName
        {
            get => _displayName;
            set
            {
                if (value.Length > 300)
                {
                    throw new Exception("DisplayName length should be less than 300");
                }

                _displayName = value;
            }
        }

        public string Definition
        {
            get => _definition;
            set => _definition = value;
        }

        public bool Visible
        {
            get => _visible;
            set => _visible = value;
        }

        public byte ReportType
        {
            get => _reportType;
            set => _reportType = value;
        }

        public int rs_ReportDefinitionOwner
        {
            get => _rs_ReportDefinitionOwner;
            set => _rs_ReportDefinitionOwner = value;
        }

        public bool CustomChart
        {
            get => _customChart;
            set => _customChart = value;
        }

        /// <summary>
        /// Left out of XML serialization, as are ID and Modifier in the base class, so a
        /// deserialized row has Deleted at DateTime.MinValue.
        /// </summary>
        [XmlIgnore]
        public DateTime Deleted
        {
            get => _deleted;
            set => _deleted = value;
        }

        /// <summary>
        /// UID allows up to 100 characters and Description up to 500; State and Definition have no
        /// limit.
        /// </summary>
        public string UID
        {
            get => _uid;
            set
            {
                if (value.Length > 100)
                {
                    throw new Exception("UID length should be less than 100");
                }

                _uid = value;
            }
        }

        public string State
        {
            get => _state;
            set => _state = value;
        }

        public bool EnableUICache
        {
            get => _enableUICache;
            set => _enableUICache = value;
        }

        public string Description
        {
            get => _description;
            set
            {
                if (value.Length > 500)
                {
                    throw new Exception("Description length should be less than 500");
                }

                _description = value;
            }
        }

        public int Infrastructure
        {
            get => _infrastructure;
            set => _infrastructure = value;
        }

        public rs_ReportDefinitionRow()
        {
        }
        /// <summary>
        /// The parameter names shadow the fields, so the assignments below use the arguments. A
        /// too-long or null Name, DisplayName, UID or Description throws partway through
        /// construction.
        /// </summary>
        public rs_ReportDefinitionRow(int _id, string _name, string _displayName, string _definition, bool _visible, byte _reportType, int _rs_ReportDefinitionOwner, bool _customChart, DateTime _deleted, string _uid, string _state, bool _enableUICache, string _description, int _infrastructure)
        {
            this.ID = _id;
            this.Name = _name;
            this.DisplayName = _displayName;
            this.Definition = _definition;
            this.Visible = _visible;
            this.ReportType = _reportType;
            this.rs_ReportDefinitionOwner = _rs_ReportDefinitionOwner;
            this.CustomChart = _customChart;
            this.Deleted = _deleted;
            this.UID = _uid;
            this.State = _state;
            this.EnableUICache = _enableUICache;
            this.Description = _description;
            this.Infrastructure = _infrastructure;
        }
    }
}

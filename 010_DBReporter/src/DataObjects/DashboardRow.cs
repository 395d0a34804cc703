using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Dashboard record. The Config XML is kept as a plain string and is not parsed here.
    /// </summary>
    public class DashboardRow : BaseDataObject
    {
        private string _author;
        /// <summary>
        /// Description: User that created dashboard
        /// System name: Author
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 500
        /// </summary>
        public string Author
        {
            get { return _author; }
            set
            {
                // Accepts up to 500 characters. Null throws NullReferenceException.
                if (value.Length > 500) throw new Exception("Author length should be less than 500");
                _author = value;
            }
        }

        private string _config;
        /// <summary>
        /// Description: XML string with dashboard configuration
        /// System name: Config
        /// Type: Ntext
        /// Nullable: False
        /// </summary>
        public string Config
        {
            get { return _config; }
            set { _config = value; }
        }

        private string _name;
        /// <summary>
        /// Description: Dashboard name
        /// System name: Name
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 255
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Accepts up to 255 characters. Null throws.
                if (value.Length > 255) throw new Exception("Name length should be less than 255");
                _name = value;
            }
        }

        private System.DateTime _deleted;
        /// <summary>
        /// Description: Invisible for user is dashboard is deleted
        /// System name: Deleted
        /// Type: Datetime
        /// Nullable: False
        /// </summary>
        [XmlIgnore]
        public System.DateTime Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        private int _position;
        /// <summary>
        /// Description: Default position of dashboard in Console.
        /// System name: Position
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        private int _dashboardImage;
        /// <summary>
        /// Description: Default dashboard image
        /// System name: DashboardImage
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int DashboardImage
        {
            get { return _dashboardImage; }
            set { _dashboardImage = value; }
        }

        private int _infrastructure;
        /// <summary>
        /// Description: Default Insfrastructure for dashboard
        /// System name: Infrastructure
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Infrastructure
        {
            get { return _infrastructure; }
            set { _infrastructure = value; }
        }

        private string _sampleSignature;
        /// <summary>
        /// Description: Sample signature for infrastructures where it is available
        /// System name: SampleSignature
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 1024
        /// </summary>
        public string SampleSignature
        {
            get { return _sampleSignature; }
            set
            {
                // Accepts up to 1024 characters. Null throws NullReferenceException, so the
                // constructor needs a string, even an empty one.
                if (value.Length > 1024) throw new Exception("SampleSignature length should be less than 1024");
                _sampleSignature = value;
            }
        }

        private string _dashboardColor;
        /// <summary>
        /// Description: Dashboard colour
        /// System name: DashboardColor
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 10
        /// </summary>
        public string DashboardColor
        {
            get { return _dashboardColor; }
            set
            {
                // Accepts up to 10 characters, so a seven-character value such as "#RRGGBB" fits.
                // Null throws.
                if (value.Length > 10) throw new Exception("DashboardColor length should be less than 10");
                _dashboardColor = value;
            }
        }

        private bool _publish;
        /// <summary>
        /// Description: Default dashboard shown in console
        /// System name: Publish
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool Publish
        {
            get { return _publish; }
            set { _publish = value; }
        }

        private int _dashboardImageHover;
        /// <summary>
        /// Description: Hover dashboard image
        /// System name: DashboardImageHover
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int DashboardImageHover
        {
            get { return _dashboardImageHover; }
            set { _dashboardImageHover = value; }
        }

        public DashboardRow()
        {
        }

        /// <summary>
        /// The _layout argument is accepted but never assigned, so callers must pass it even though
        /// it changes nothing.
        /// </summary>
        public DashboardRow(int _id, string _author, string _config, string _name, System.DateTime _deleted, byte _layout, int _position, int _dashboardImage, int _infrastructure, string _sampleSignature, string _dashboardColor, bool _publish, int _dashboardImageHover)
        {
            this.ID = _id;
            this.Author = _author;
            this.Config = _config;
            this.Name = _name;
            this.Deleted = _deleted;
            this.Position = _position;
            this.DashboardImage = _dashboardImage;
            this.Infrastructure = _infrastructure;
            this.SampleSignature = _sampleSignature;
            this.DashboardColor = _dashboardColor;
            this.Publish = _publish;
            this.DashboardImageHover = _dashboardImageHover;
        }
    }
}

using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Widget definition in an extension. The file name and content members are not set by the full
    /// constructor; they are filled in separately.
    /// </summary>
    public class ExtensionItemWidgetRow : BaseDataObject
    {
        private string previewImageFileName;

        public string PreviewImageFileName
        {
            get { return previewImageFileName; }
            set { previewImageFileName = value; }
        }

        /// <summary>
        /// Raw image bytes kept with the row, alongside the PreviewImage int.
        /// </summary>
        private byte[] previewImageFileContent;

        public byte[] PreviewImageFileContent
        {
            get { return previewImageFileContent; }
            set { previewImageFileContent = value; }
        }

        private string sourceFileName;

        public string SourceFileName
        {
            get { return sourceFileName; }
            set { sourceFileName = value; }
        }

        /// <summary>
        /// Source bytes kept with the row. SourceCode holds an int, not this content.
        /// </summary>
        private byte[] sourceFileContent;

        public byte[] SourceFileContent
        {
            get { return sourceFileContent; }
            set { sourceFileContent = value; }
        }

        private string cssFileName;

        public string CSSFileName
        {
            get { return cssFileName; }
            set { cssFileName = value; }
        }

        private byte[] cssFileContent;

        public byte[] CSSFileContent
        {
            get { return cssFileContent; }
            set { cssFileContent = value; }
        }

        /// <summary>
        /// Starts at -1, not 0, and the full constructor never sets it. So -1 remains when
        /// ExtensionModule is not assigned separately.
        /// </summary>
        private int _extensionModule = -1;
        /// <summary>
        /// Description: Extension module for Widget
        /// System name: ExtensionModule
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ExtensionModule
        {
            get { return _extensionModule; }
            set { _extensionModule = value; }
        }

        /// <summary>
        /// Defaults to true. The constructor does not set it.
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

        /// <summary>
        /// Reads and writes the same int as Infrastructure, so the two properties always agree. The
        /// cast does not check the value.
        /// </summary>
        public DataSets.Infrastructures InfrastructureTyped
        {
            get { return (DataSets.Infrastructures)_infrastructure; }
            set { _infrastructure = (int)value; }
        }

        private string _name;
        /// <summary>
        /// Description: System name of widget
        /// System name: Name
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 300
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Accepts up to 300 characters. Null throws NullReferenceException.
                if (value.Length > 300) throw new Exception("Name length should be less than 300");
                _name = value;
            }
        }

        private string _description;
        /// <summary>
        /// Description: Description of widget
        /// System name: Description
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 2048
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                // Accepts up to 2048 characters. A null description throws, so the constructor
                // needs a string, even an empty one.
                if (value.Length > 2048) throw new Exception("Description length should be less than 2048");
                _description = value;
            }
        }

        private bool _isCustom;
        /// <summary>
        /// Description: Is widget custom
        /// System name: IsCustom
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool IsCustom
        {
            get { return _isCustom; }
            set { _isCustom = value; }
        }

        private int _sourceCode;
        /// <summary>
        /// Description: Source code of widget
        /// System name: SourceCode
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int SourceCode
        {
            get { return _sourceCode; }
            set { _sourceCode = value; }
        }

        private int _css;
        /// <summary>
        /// Description: css of widget
        /// System name: CSS
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int CSS
        {
            get { return _css; }
            set { _css = value; }
        }

        private int _previewImage;
        /// <summary>
        /// Description: Image of widget
        /// System name: PreviewImage
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int PreviewImage
        {
            get { return _previewImage; }
            set { _previewImage = value; }
        }

        private string _displayName;
        /// <summary>
        /// Description: DisplayName of widget
        /// System name: DisplayName
        /// Type: nvarchar
        /// Nullable: False
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            // No length check, unlike Name.
            set { _displayName = value; }
        }

        private int _extensionItem;
        /// <summary>
        /// Description: Extension item of widget
        /// System name: ExtensionItem
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ExtensionItem
        {
            get { return _extensionItem; }
            set { _extensionItem = value; }
        }

        private int _infrastructure;
        /// <summary>
        /// Description: Infrastructure
        /// System name: Infrastructure
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Infrastructure
        {
            get { return _infrastructure; }
            set { _infrastructure = value; }
        }

        private bool _reportBased;
        /// <summary>
        /// Description: Is widget based on report
        /// System name: ReportBased
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool ReportBased
        {
            get { return _reportBased; }
            set { _reportBased = value; }
        }

        public ExtensionItemWidgetRow()
        {
        }

        /// <summary>
        /// Order matters only for the Name and Description setters. If either throws, the fields
        /// set before it (ID, and Name if it passed) keep their new values, but the object is not
        /// returned.
        /// </summary>
        public ExtensionItemWidgetRow(int _id, string _name, string _description, bool _isCustom, int _sourceCode, int _css, int _previewImage, string _displayName, int _extensionItem, int _infrastructure, bool _reportBased)
        {
            this.ID = _id;
            this.Name = _name;
            this.Description = _description;
            this.IsCustom = _isCustom;
            this.SourceCode = _sourceCode;
            this.CSS = _css;
            this.PreviewImage = _previewImage;
            this.DisplayName = _displayName;
            this.ExtensionItem = _extensionItem;
            this.Infrastructure = _infrastructure;
            this.ReportBased = _reportBased;
        }
    }
}

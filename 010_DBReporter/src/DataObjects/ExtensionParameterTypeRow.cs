using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Parameter type record. The file name and content members are not set by the full
    /// constructor.
    /// </summary>
    public class ExtensionParameterTypeRow : BaseDataObject
    {
        private string sourceFileName;

        public string SourceFileName
        {
            get { return sourceFileName; }
            set { sourceFileName = value; }
        }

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

        private string _name;
        /// <summary>
        /// Description: Parameter name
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

        private int _sourceCode;
        /// <summary>
        /// Description: Source code of parameter type
        /// System name: SourceCode
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int SourceCode
        {
            get { return _sourceCode; }
            set { _sourceCode = value; }
        }

        private bool _isCustom;
        /// <summary>
        /// Description: Is parameter custom
        /// System name: IsCustom
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool IsCustom
        {
            get { return _isCustom; }
            set { _isCustom = value; }
        }

        private int _css;
        /// <summary>
        /// Description: CSS of parameter type
        /// System name: CSS
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int CSS
        {
            get { return _css; }
            set { _css = value; }
        }

        private bool _hasExternalStore;
        /// <summary>
        /// Description: Type has external store that need to be aggregated in .vrb
        /// System name: HasExternalStore
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool HasExternalStore
        {
            get { return _hasExternalStore; }
            set { _hasExternalStore = value; }
        }

        private bool _hasSaveProcedure;
        /// <summary>
        /// Description: Type has save procedure for reponsive parameters
        /// System name: HasSaveProcedure
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool HasSaveProcedure
        {
            get { return _hasSaveProcedure; }
            set { _hasSaveProcedure = value; }
        }

        private string _behavior;
        /// <summary>
        /// Description: ParameterType behavior
        /// System name: Behavior
        /// Type: nvarchar
        /// Nullable: True
        /// Size: 32
        /// </summary>
        public string Behavior
        {
            get { return _behavior; }
            set
            {
                // The column is nullable, so null is accepted. A 32-character value is accepted.
                if (value != null && value.Length > 32) throw new Exception("Behavior length should be less than 32");
                _behavior = value;
            }
        }

        public ExtensionParameterTypeRow()
        {
        }

        /// <summary>
        /// The id is a byte, which limits rows built this way to IDs from 0 to 255. A null
        /// behavior is accepted.
        /// </summary>
        public ExtensionParameterTypeRow(byte _id, string _name, int _sourceCode, bool _isCustom, int _css, bool _hasExternalStore, bool _hasSaveProcedure, string _behavior)
        {
            this.ID = _id;
            this.Name = _name;
            this.SourceCode = _sourceCode;
            this.IsCustom = _isCustom;
            this.CSS = _css;
            this.HasExternalStore = _hasExternalStore;
            this.HasSaveProcedure = _hasSaveProcedure;
            this.Behavior = _behavior;
        }
    }
}

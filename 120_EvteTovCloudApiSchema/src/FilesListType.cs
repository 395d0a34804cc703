namespace EvteTo.vCloud.Api.Schema {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("FilesListType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("0.9 Represents a list of files to be transferred (uploaded or downloaded).")]
    public class FilesListType : VCloudExtensibleType {
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FileType> _file;

        public FilesListType() {
            this._file = new System.Collections.ObjectModel.Collection<FileType>();
        }
        
        [XmlElementAttribute("File")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [Description("none A file to be transferred (uploaded or downloaded). true")]
        public System.Collections.ObjectModel.Collection<FileType> File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }
    }
}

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
    [XmlTypeAttribute("FileType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("File", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("0.9 Represents a file to be transferred (uploaded or downloaded).")]
    public class FileType : EntityType {
        
        [XmlAttributeAttribute()]
        [Description("none File size in bytes. false")]
        public long size {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get;
            set;
        }
        
        [XmlAttributeAttribute()]
        [Description("none Bytes that have been transferred. false")]
        public long bytesTransferred {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public bool bytesTransferredSpecified {
            get;
            set;
        }
        
        [XmlAttributeAttribute()]
        [Description("none The checksum of the file. false")]
        public string checksum {
            get;
            set;
        }
    }
}

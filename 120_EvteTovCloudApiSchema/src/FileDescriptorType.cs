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
    [XmlTypeAttribute("FileDescriptorType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("FileDescriptor", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Description("5.1 Represents a file required by an extension API definition.")]
    public class FileDescriptorType : IdentifiableResourceType {
        
        [XmlElementAttribute("Description")]
        [Description("none Description for the file descriptor. false")]
        public string Description {
            get;
            set;
        }
        
        [XmlElementAttribute("File")]
        [Description("none The file descriptor itself (name, type, href). false")]
        public ReferenceType File {
            get;
            set;
        }
    }
}

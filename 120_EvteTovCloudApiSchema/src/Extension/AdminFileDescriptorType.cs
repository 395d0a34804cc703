using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  Represents an extension service 
    /// API definition file.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 Represents an extension service API definition file.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AdminFileDescriptorType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "FileDescriptor")]
    public class AdminFileDescriptorType : IdentifiableResourceType {
        /// <summary>
        /// always  false Description of this extension service 
        /// API definition file.
        /// </summary>
        [Description("always false Description of this extension service API definition file.")]
        [XmlElement("Description")]
        public string Description { get; set; }
        
        /// <summary>
        /// always  A reference to this extension service 
        /// API definition file. 
        ///     false
        /// </summary>
        [Description("always A reference to this extension service API definition file. false")]
        [XmlElement("File")]
        public ReferenceType File { get; set; }
    }
}

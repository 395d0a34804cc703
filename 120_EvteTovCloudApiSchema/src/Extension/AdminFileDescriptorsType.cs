using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  A list of extension service 
    /// API definition file descriptors.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 A list of extension service API definition file descriptors.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AdminFileDescriptorsType")]
    public class AdminFileDescriptorsType : VCloudExtensibleType {
        [XmlIgnore]
        private Collection<AdminFileDescriptorType> _fileDescriptor;
        
        /// <summary>
        /// always  Represents an extension 
        ///     service API definition file. 
        ///     false
        /// </summary>
        [Description("always Represents an extension service API definition file. false")]
        [XmlElement("FileDescriptor")]
        public Collection<AdminFileDescriptorType> FileDescriptor {
            get {
                return _fileDescriptor;
            }
            set {
                _fileDescriptor = value;
            }
        }
        
        [XmlIgnore]
        public bool FileDescriptorSpecified {
            get {
                return ((this.FileDescriptor != null) 
                            && (this.FileDescriptor.Count != 0));
            }
        }
        
        public AdminFileDescriptorsType() {
            this._fileDescriptor = new Collection<AdminFileDescriptorType>();
        }
    }
}

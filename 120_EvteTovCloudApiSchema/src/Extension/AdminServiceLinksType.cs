using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  A list of service links for extension services.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 A list of service links for extension services.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AdminServiceLinksType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "ServiceLinks")]
    public class AdminServiceLinksType : VCloudExtensibleType {
        [XmlIgnore]
        private Collection<AdminServiceLinkType> _serviceLink;
        
        /// <summary>
        /// always  Represents a service link defined by an extension service. 
        ///     false
        /// </summary>
        [Description("always Represents a service link defined by an extension service. false")]
        [XmlElement("ServiceLink")]
        public Collection<AdminServiceLinkType> ServiceLink {
            get {
                return _serviceLink;
            }
            set {
                _serviceLink = value;
            }
        }
        
        [XmlIgnore]
        public bool ServiceLinkSpecified {
            get {
                return ((this.ServiceLink != null) 
                            && (this.ServiceLink.Count != 0));
            }
        }
        
        public AdminServiceLinksType() {
            this._serviceLink = new Collection<AdminServiceLinkType>();
        }
    }
}

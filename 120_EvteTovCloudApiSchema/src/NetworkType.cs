using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EvteTo.vCloud.Api.Schema.Extension;

namespace EvteTo.vCloud.Api.Schema
{
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("0.9 Represents a Network in the vCloud model.")]
    [XmlIncludeAttribute(typeof(OrgNetworkType))]
    [XmlIncludeAttribute(typeof(OrgVdcNetworkType))]
    [XmlIncludeAttribute(typeof(VAppNetworkType))]
    [XmlIncludeAttribute(typeof(ExternalNetworkType))]
    [XmlIncludeAttribute(typeof(VMWExternalNetworkType))]
    public abstract class NetworkType : EntityType
    {
        [XmlElementAttribute("Configuration")]
        [Description("always Network configuration. false")]
        public NetworkConfigurationType Configuration
        {
            get;
            set;
        }
    }
}

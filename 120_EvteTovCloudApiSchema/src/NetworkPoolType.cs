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
    [Description("0.9 Represents a network pool.")]
    [XmlInclude(typeof(VlanPoolType))]
    [XmlInclude(typeof(FencePoolType))]
    [XmlInclude(typeof(PortGroupPoolType))]
    [XmlInclude(typeof(VMWNetworkPoolType))]
    [XmlInclude(typeof(VxlanPoolType))]
    [XmlInclude(typeof(GenevePoolType))]
    public class NetworkPoolType : ResourceEntityType
    {
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("0.9 Container for references to ExternalNetwork objects.")]
    public class NetworksType : VCloudExtensibleType
    {
        [XmlElementAttribute("Network")]
        [Description("none A reference to an ExternalNetwork object. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> Network
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool NetworkSpecified
        {
            get
            {
                return Network != null && Network.Count > 0;
            }
        }

        public NetworksType()
        {
            Network = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}

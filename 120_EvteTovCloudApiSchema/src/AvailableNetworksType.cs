namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("0.9 Container for references to available organization vDC networks.")]
    [XmlType(TypeName="AvailableNetworksType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class AvailableNetworksType : VCloudExtensibleType
    {

        [XmlIgnore]
        Collection<ReferenceType> _network;

        [Description("none Reference to an organization vDC network. false")]
        [XmlElement("Network")]
        public Collection<ReferenceType> Network
        {
            get
            {
                return _network ;
            }
            set
            {
                _network = value ;
            }
        }

        [XmlIgnore()]
        public bool NetworkSpecified
        {
            get { return Network != null && Network.Count != 0; }
        }

        public AvailableNetworksType()
        {
            this._network = new Collection<ReferenceType>();
        }
    }
}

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
    [Description("0.9 Container for references to network pools in this vDC.")]
    public class NetworkPoolReferencesType : VCloudExtensibleType
    {
        [XmlElementAttribute("NetworkPoolReference")]
        [Description("none A reference to a network pool. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> NetworkPoolReference
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool NetworkPoolReferenceSpecified
        {
            get
            {
                return this.NetworkPoolReference != null && this.NetworkPoolReference.Count > 0;
            }
        }

        public NetworkPoolReferencesType()
        {
            this.NetworkPoolReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
    }
}

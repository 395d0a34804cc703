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
    [XmlRootAttribute("NetworkServiceInsertion", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("5.1 always Information about a network service that has been inserted")]
    public class NetworkServiceInsertionType : VCloudExtensibleType
    {
        [XmlElementAttribute("Name")]
        [Description("5.1 none Name of the network service that has been inserted. This is required. true")]
        public string Name
        {
            get;
            set;
        }

        [XmlElementAttribute("Id")]
        [Description("none ID of the network service that has been inserted. This is required. true")]
        public string Id
        {
            get;
            set;
        }

        [XmlElementAttribute("Category")]
        [Description("5.1 none Category of the network service that has been inserted. Allowed values are 'VDS' and 'EDGE' true")]
        public string Category
        {
            get;
            set;
        }

        [XmlElementAttribute("CategoryType")]
        [Description("none Category type of the network service. This is optional. false")]
        public string CategoryType
        {
            get;
            set;
        }

        [XmlElementAttribute("VendorTemplates")]
        [Description("none Vendor templates associated with this service insertion. This is optional. false")]
        public System.Collections.ObjectModel.Collection<VendorTemplateType> VendorTemplates
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool VendorTemplatesSpecified
        {
            get
            {
                return VendorTemplates != null && VendorTemplates.Count > 0;
            }
        }

        public NetworkServiceInsertionType()
        {
            VendorTemplates = new System.Collections.ObjectModel.Collection<VendorTemplateType>();
        }
    }
}

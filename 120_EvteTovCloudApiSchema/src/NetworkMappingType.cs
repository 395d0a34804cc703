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
    [XmlRootAttribute("NetworkMapping", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("Represents a mapping from an OVF source network to a vCloud target network. Used to update network properties in the OVF. 5.5")]
    public class NetworkMappingType
    {
        [XmlElementAttribute("Source")]
        [System.ComponentModel.Description("The name of an OVF network. 5.5 always")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Source
        {
            get;
            set;
        }

        [XmlElementAttribute("Target")]
        [System.ComponentModel.Description("The name of a vCloud network. 5.5 always")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Target
        {
            get;
            set;
        }
    }
}

namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.1 Represents the results of a GET /vApp/vm-{id}/complianceResult request. E" +
        "mpty if such a request has never been made.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ComplianceResult", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class ComplianceResultType : VCloudExtensibleType {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none The compliance status for the entity. true"), 
         RequiredAttribute(AllowEmptyStrings=true),
         System.Xml.Serialization.XmlElementAttribute("ComplianceStatus")]
        public string ComplianceStatus {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none A descriptive message detailing the compliance result. false")]
        [System.Xml.Serialization.XmlElementAttribute("ComplianceStatusMessage")]
        public string ComplianceStatusMessage {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("none The date/time when the compliance check was run. false")]
        [System.Xml.Serialization.XmlElementAttribute("ComplianceCheckTime", DataType="dateTime")]
        public System.DateTime ComplianceCheckTime {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComplianceCheckTimeSpecified {
            get;
            set;
        }
    }
}

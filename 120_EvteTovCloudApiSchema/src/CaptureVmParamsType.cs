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
    [System.ComponentModel.Description("0.9 Parameters for a VM which is being captured.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CaptureVmParamsType : ParamsType {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("31.0 always A reference to VM being captured. true"), 
         RequiredAttribute(AllowEmptyStrings=true),
         System.Xml.Serialization.XmlElementAttribute("Source")]
        public ReferenceType Source {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("31.0 always 33.0 A reference to a vdc compute policy for template VM. During instantiation this" +
                     " vdc compute policy should be present in destination vDC. false")]
        [System.Xml.Serialization.XmlElementAttribute("VdcComputePolicy")]
        public ReferenceType VdcComputePolicy {
            get;
            set;
        }
    }
}

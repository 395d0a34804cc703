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
    [System.ComponentModel.Description("0.9 Parameters for a cloneVappTemplate request.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CloneVAppTemplateParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CloneVAppTemplateParamsType : ParamsType {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always Reference to the vApp template to clone. true"), 
         RequiredAttribute(AllowEmptyStrings=true),
         System.Xml.Serialization.XmlElementAttribute("Source")]
        public ReferenceType Source {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("1.0 always True if the source vApp template should be deleted after cloning is complete" +
                     ". false")]
        [System.Xml.Serialization.XmlElementAttribute("IsSourceDelete")]
        public bool IsSourceDelete {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSourceDeleteSpecified
        {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always A reference to the storage profile to be specified in the vApp template created" +
                     " by this operation. false")]
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        public ReferenceType VdcStorageProfile {
            get;
            set;
        }
    }
}

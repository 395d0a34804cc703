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
    [System.ComponentModel.Description("0.9 Parameters required by a cloneMedia request.")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("CloneMediaParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class CloneMediaParamsType : ParamsType {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("always Reference to a media object to copy. true"), 
         RequiredAttribute(AllowEmptyStrings=true),
         System.Xml.Serialization.XmlElementAttribute("Source")]
        public ReferenceType Source {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("1.0 always A value of true deletes the Source object after successful completion of the c" +
                     "opy operation. Defaults to false if empty or missing. false")]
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
        [System.ComponentModel.DescriptionAttribute("always A reference to a storage profile to be used for this object. The specified storag" +
                     "e profile must exist in the organization vDC that contains the object. If not s" +
                     "pecified, the default storage profile for the vDC is used. false")]
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        public ReferenceType VdcStorageProfile {
            get;
            set;
        }
    }
}

namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>VM_SIZING_POLICY Compute policy compliance details of the VM.</summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [Description("VM_SIZING_POLICY Compute policy compliance details of the VM.")]
    [XmlRoot("ComputePolicyCompliance", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class ComputePolicyComplianceType : ResourceType {
        
        [XmlIgnore()]
        private Collection<string> _nonComplianceMessage;
        
        /// <summary>
        ///                             none
        ///  Time when last compliance check for this VM for this policy was done. This is a read-only value.
        ///                         
        /// </summary>
        /// <remarks>true</remarks>
        [XmlElement("LastComplianceCheckTime", DataType="dateTime")]
        [Required(AllowEmptyStrings=true)]
        [Description("none Time when last compliance check for this VM for this policy was done. This is a read-only value. true")]
        public System.DateTime LastComplianceCheckTime {
            get;
            set;
        }
        
        /// <summary>
        ///                             none
        ///  Name of the policy whose compliance details are presented here. This is a read-only value.
        ///                         
        /// </summary>
        /// <remarks>true</remarks>
        [XmlElement("PolicyName")]
        [Required(AllowEmptyStrings=true)]
        [Description("none Name of the policy whose compliance details are presented here. This is a read-only value. true")]
        public string PolicyName {
            get;
            set;
        }
        
        /// <summary>
        ///                             none
        ///  Detailed reason about non-compliance of the VM. This is a read-only value.
        ///                         
        /// </summary>
        /// <remarks>true</remarks>
        [XmlElement("NonComplianceMessage")]
        [Required(AllowEmptyStrings=true)]
        [Description("none Detailed reason about non-compliance of the VM. This is a read-only value. true")]
        public Collection<string> NonComplianceMessage {
            get {
                return _nonComplianceMessage;
            }
            set {
                _nonComplianceMessage = value;
            }
        }
        
        public ComputePolicyComplianceType() {
            this._nonComplianceMessage = new Collection<string>();
        }
    }
}

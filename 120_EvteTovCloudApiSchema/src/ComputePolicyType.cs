namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    ///                     VM_SIZING_POLICY
    ///  Compute policy details of the VM.
    ///                 
    /// </summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [Serializable()]
    [Description("VM_SIZING_POLICY Compute policy details of the VM.")]
    [XmlRoot("ComputePolicy", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    public class ComputePolicyType : ResourceType {
        
        /// <summary>
        ///                             always
        ///  VdcComputePolicy that defines VM's placement on a host through various affinity constraints.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("VmPlacementPolicy")]
        [Description("always VdcComputePolicy that defines VM's placement on a host through various affinity constraints. false")]
        public ReferenceType VmPlacementPolicy {
            get;
            set;
        }
        
        /// <summary>
        ///  always
        ///  True indicates that the placement policy cannot be removed from a VM that is
        ///                             instantiated with it. This value defaults to false.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("VmPlacementPolicyFinal")]
        [Description("always True indicates that the placement policy cannot be removed from a VM that is instantiated with it. This value defaults to false. false")]
        public bool VmPlacementPolicyFinal {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool VmPlacementPolicyFinalSpecified {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  VdcComputePolicy that defines VM's sizing and resource allocation.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("VmSizingPolicy")]
        [Description("always VdcComputePolicy that defines VM's sizing and resource allocation. false")]
        public ReferenceType VmSizingPolicy {
            get;
            set;
        }
        
        /// <summary>
        ///                             always
        ///  True indicates that the sizing policy cannot be removed from a VM that is
        ///                             instantiated with it. This value defaults to false.
        ///                         
        /// </summary>
        /// <remarks>false</remarks>
        [XmlElement("VmSizingPolicyFinal")]
        [Description("always True indicates that the sizing policy cannot be removed from a VM that is instantiated with it. This value defaults to false. false")]
        public bool VmSizingPolicyFinal {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool VmSizingPolicyFinalSpecified {
            get;
            set;
        }
    }
}

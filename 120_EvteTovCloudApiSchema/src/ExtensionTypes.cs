// Types of http://www.evteto.com/vcloud/extension/v1.5 that the generated files name (as XmlInclude subtypes and an
// element type) and no file declares; in the generator's form, with no members beyond their bases' (nothing reads them).
namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType("VxlanPoolType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRoot("VxlanPool", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("5.1 Represents a VXLAN backed network pool.")]
    public class VxlanPoolType : VMWNetworkPoolType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType("VMWVmGroupType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRoot("VMWVmGroup", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("31.0 Represents a VM group.")]
    public class VMWVmGroupType : EntityType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType("VMWVmHostAffinityRuleType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRoot("VMWVmHostAffinityRule", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("31.0 Represents a VM-host affinity rule.")]
    public class VMWVmHostAffinityRuleType : AffinityRuleType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType("VELLATROProviderVdcType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRoot("VELLATROProviderVdc", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("Extension representation of a provider vDC.")]
    public class VELLATROProviderVdcType : ProviderVdcType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType("VELLATROProviderVdcStorageProfileType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRoot("VELLATROProviderVdcStorageProfile", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("Extension representation of a provider vDC storage profile.")]
    public class VELLATROProviderVdcStorageProfileType : ProviderVdcStorageProfileType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [XmlType("VdcTemplateNetworkBackingType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public enum VdcTemplateNetworkBackingType {
        [XmlEnum("NSX_V")] NSX_V,
        [XmlEnum("NSX_T")] NSX_T,
    }
}

namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType("MgmtDeviceSectionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("Represents the management device section of a virtual machine.")]
    public class MgmtDeviceSectionType : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {
    }
}

// Extension.cs imports these two namespaces and takes no type from them.
namespace EvteTo.vCloud.Api.Schema.Query { }
namespace EvteTo.vCloud.Api.Schema.Common { }

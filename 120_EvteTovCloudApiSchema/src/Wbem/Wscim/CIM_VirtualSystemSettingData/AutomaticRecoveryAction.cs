namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData {
    using EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AutomaticRecoveryAction", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_VirtualSystemSettingData")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("AutomaticRecoveryAction", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_VirtualSystemSettingData")]
    public class AutomaticRecoveryAction : cimAnySimpleType { }
}

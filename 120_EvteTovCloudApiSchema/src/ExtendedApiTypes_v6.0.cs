namespace EvteTo.vCloud.Api.Schema
{
    /// <summary>
    /// <para type="description">1.5 38.1 Type for a single group query result in records format. 1.5 38.1 always A single group query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultGroupRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("GroupRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("1.5 38.1 Type for a single group query result in records format. 1.5 38.1 always A single group query result in records format.")]
    public class QueryResultGroupRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none The name of this group.")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("31.0 none")]
        public string description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Role name")]
        public string roleName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this entity is read-only.")]
        public bool isReadOnly { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isReadOnlySpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("5.1 none Shows the identity provider type of the group")]
        public string identityProviderType { get; set; }
    }

    /// <summary>
    /// <para type="description">1.5 Type for a single host query result in records format. 1.5 always A single host query result in records format.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "QueryResultHostRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("HostRecord", Namespace = "http://www.evteto.com/vcloud/v1.5", IsNullable = false)]
    [System.ComponentModel.Description("1.5 Type for a single host query result in records format. 1.5 always A single host query result in records format.")]
    public class QueryResultHostRecordType : QueryResultRecordType
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none The name of this host.")]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 31.0 none True if this entity is enabled")]
        public bool isEnabled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this entity is deleted")]
        public bool isDeleted { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this host has tasks in progress")]
        public bool isBusy { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBusySpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 31.0 none True if this host is prepared")]
        public bool isPrepared { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPreparedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this host\'s ESXi version is supported by this release of vCloud Director.")]
        public bool isSupported { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSupportedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this host is hung.")]
        public bool isHung { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isHungSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 31.0 none True if this host has an upgrade pending.")]
        public bool isPendingUpgrade { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPendingUpgradeSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none State")]
        public int state { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Operating system version")]
        public string osVersion { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 31.0 none True if this host is cross-host enabled.")]
        public bool isCrossHostEnabled { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCrossHostEnabledSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none Number of VMs")]
        public int numberOfVMs { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfVMsSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.Description("1.5 none True if this host is in maintenance mode.")]
        public bool isInMaintenanceMode { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInMaintenanceModeSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("34.0 none")]
        public string connectionState { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Virtual center reference or id")]
        public string vc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "string")]
        [System.ComponentModel.Description("1.5 none Vitual center name")]
        public string vcName { get; set; }
    }
}

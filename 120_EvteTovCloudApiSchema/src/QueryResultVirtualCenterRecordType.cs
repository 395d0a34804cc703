namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("QueryResultVirtualCenterRecordType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("VirtualCenterRecord", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("1.5 Type for a single virtualCenter query result in records format. 1.5 always A single virtualCenter query result in records format.")]
    public class QueryResultVirtualCenterRecordType : QueryResultRecordType
    {
        [XmlAttributeAttribute("name")]
        [Description("1.5 none The name of this vCenter.")]
        public string name { get; set; }
        [XmlAttributeAttribute("url")]
        [Description("1.5 none Url")]
        public string url { get; set; }
        [XmlAttributeAttribute("userName")]
        [Description("1.5 none User name")]
        public string userName { get; set; }
        [XmlAttributeAttribute("isEnabled")]
        [Description("1.5 none True if this entity is enabled")]
        public bool isEnabled { get; set; }
        [XmlIgnore()]
        public bool isEnabledSpecified { get; set; }
        [XmlAttributeAttribute("vcVersion")]
        [Description("1.5 none Virtual center version")]
        public string vcVersion { get; set; }
        [XmlAttributeAttribute("status")]
        [Description("1.5 none Status")]
        public string status { get; set; }
        [XmlAttributeAttribute("vsmIP")]
        [Description("1.5 none vShield IP address")]
        public string vsmIP { get; set; }
        [XmlAttributeAttribute("vcproxy")]
        [Description("1.5 none vcproxy")]
        public string vcproxy { get; set; }
        [XmlAttributeAttribute("isBusy")]
        [Description("1.5 none True if this entity is busy")]
        public bool isBusy { get; set; }
        [XmlIgnore()]
        public bool isBusySpecified { get; set; }
        [XmlAttributeAttribute("listenerState")]
        [Description("13.0 none The state of the listener. One of {INVALID_SETTINGS, UNSUPPORTED, DISCONNECTED, CONNECTING, CONNECTED_SYNCING, CONNECTED, ADMIN_DISCONNECTED}.")]
        public string listenerState { get; set; }
        [XmlAttributeAttribute("uuid")]
        [Description("1.5 none Uuid")]
        public string uuid { get; set; }
        [XmlAttributeAttribute("isSupported")]
        [Description("5.1 none True if this vCenter version is supported by this release of vCloud Director.")]
        public bool isSupported { get; set; }
        [XmlIgnore()]
        public bool isSupportedSpecified { get; set; }
        [XmlAttributeAttribute("isTenantScoped")]
        [Description("32.0 none True if this entity is tenant scoped.")]
        public bool isTenantScoped { get; set; }
        [XmlIgnore()]
        public bool isTenantScopedSpecified { get; set; }
        [XmlAttributeAttribute("isProviderScoped")]
        [Description("32.0 none True if this entity is provider scoped.")]
        public bool isProviderScoped { get; set; }
        [XmlIgnore()]
        public bool isProviderScopedSpecified { get; set; }
        [XmlAttributeAttribute("clusterHealthStatus")]
        [Description("33.0 none The overall health status of clusters in this vCenter. One of {GRAY, RED, YELLOW, GREEN}.")]
        public string clusterHealthStatus { get; set; }
        [XmlAttributeAttribute("clustersCount")]
        [Description("33.0 none The number of clusters in this vCenter.")]
        public long clustersCount { get; set; }
        [XmlIgnore()]
        public bool clustersCountSpecified { get; set; }
        [XmlAttributeAttribute("totalVmCount")]
        [Description("33.0 none The number of VMs in this vCenter.")]
        public long totalVmCount { get; set; }
        [XmlIgnore()]
        public bool totalVmCountSpecified { get; set; }
        [XmlAttributeAttribute("poweredOnVmCount")]
        [Description("33.0 none The number of powered-on VMs in this vCenter.")]
        public long poweredOnVmCount { get; set; }
        [XmlIgnore()]
        public bool poweredOnVmCountSpecified { get; set; }
        [XmlAttributeAttribute("totalMemMb")]
        [Description("33.0 none The total memory (in Mb) in this vCenter.")]
        public long totalMemMb { get; set; }
        [XmlIgnore()]
        public bool totalMemMbSpecified { get; set; }
        [XmlAttributeAttribute("reservedMemMb")]
        [Description("33.0 none The reserved memory (in Mb) in this vCenter.")]
        public long reservedMemMb { get; set; }
        [XmlIgnore()]
        public bool reservedMemMbSpecified { get; set; }
        [XmlAttributeAttribute("demandedMemMb")]
        [Description("33.0 none The demanded memory (in Mb) in this vCenter.")]
        public long demandedMemMb { get; set; }
        [XmlIgnore()]
        public bool demandedMemMbSpecified { get; set; }
        [XmlAttributeAttribute("totalCpuMhz")]
        [Description("33.0 none The total CPU (in Mhz) in this vCenter.")]
        public long totalCpuMhz { get; set; }
        [XmlIgnore()]
        public bool totalCpuMhzSpecified { get; set; }
        [XmlAttributeAttribute("reservedCpuMhz")]
        [Description("33.0 none The reserved CPU (in Mhz) in this vCenter.")]
        public long reservedCpuMhz { get; set; }
        [XmlIgnore()]
        public bool reservedCpuMhzSpecified { get; set; }
        [XmlAttributeAttribute("demandedCpuMhz")]
        [Description("33.0 none The demanded CPU (in Mhz) in this vCenter.")]
        public long demandedCpuMhz { get; set; }
        [XmlIgnore()]
        public bool demandedCpuMhzSpecified { get; set; }
        [XmlAttributeAttribute("diskSizeBytes")]
        [Description("33.0 36.0 none The disk size (in bytes) of all datastores in this vCenter. Since 36.0, this value may no longer be accurate. Use diskSizeMb.")]
        public long diskSizeBytes { get; set; }
        [XmlIgnore()]
        public bool diskSizeBytesSpecified { get; set; }
        [XmlAttributeAttribute("diskFreeBytes")]
        [Description("33.0 36.0 none The free disk space (in bytes) on all datastores in this vCenter. Since 36.0, this value may no longer be accurate. Use diskFreeMb.")]
        public long diskFreeBytes { get; set; }
        [XmlIgnore()]
        public bool diskFreeBytesSpecified { get; set; }
        [XmlAttributeAttribute("diskUncommittedBytes")]
        [Description("33.0 none The uncommitted disk space (in bytes) on all datastores in this vCenter. Since 36.0, this value may no longer be accurate. Use diskUncommittedMb.")]
        public long diskUncommittedBytes { get; set; }
        [XmlIgnore()]
        public bool diskUncommittedBytesSpecified { get; set; }
        [XmlAttributeAttribute("diskSizeMb")]
        [Description("36.0 none The disk size (in MB) of all datastores in this vCenter.")]
        public long diskSizeMb { get; set; }
        [XmlIgnore()]
        public bool diskSizeMbSpecified { get; set; }
        [XmlAttributeAttribute("diskFreeMb")]
        [Description("36.0 none The free disk space (in MB) on all datastores in this vCenter.")]
        public long diskFreeMb { get; set; }
        [XmlIgnore()]
        public bool diskFreeMbSpecified { get; set; }
        [XmlAttributeAttribute("diskUncommittedMb")]
        [Description("36.0 none The uncommitted disk space (in MB) on all datastores in this vCenter.")]
        public long diskUncommittedMb { get; set; }
        [XmlIgnore()]
        public bool diskUncommittedMbSpecified { get; set; }
        [XmlAttributeAttribute("vsmVersion")]
        [Description("34.0 none If the VC is associated with an NSX-V Manager, the version of the NSX-V Manager.")]
        public string vsmVersion { get; set; }
        [XmlAttributeAttribute("hasProxy")]
        [Description("34.0 none True if this server is proxied.")]
        public bool hasProxy { get; set; }
        [XmlIgnore()]
        public bool hasProxySpecified { get; set; }
    }
}

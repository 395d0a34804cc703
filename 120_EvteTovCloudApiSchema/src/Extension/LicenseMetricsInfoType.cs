namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LicenseMetricsInfoType",
        Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("1.5 Report of License usage metrics.")]
    public class LicenseMetricsInfoType : ResourceType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vRAM")]
        [Description("none Virtual memory allocation. false")]
        public long vRAM { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vRAMSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vCPU")]
        [Description("none Number of virtual processors used. false")]
        public long vCPU { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vCPUSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RunningVMs")]
        [Description("none Number of VMs. false")]
        public long RunningVMs { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunningVMsSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PhysicalMemoryUsed")]
        [Description("none Physical memory used during the observation period. false")]
        public long PhysicalMemoryUsed { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhysicalMemoryUsedSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PhysicalSocketCount")]
        [Description("none Network sockets use count. false")]
        public int PhysicalSocketCount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhysicalSocketCountSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AvailablePhysicalMemory")]
        [Description("none Total physical memory used during the observation period. false")]
        public long AvailablePhysicalMemory { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailablePhysicalMemorySpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LastUpdate", DataType = "dateTime")]
        [Description("none Date that the report was collected. false")]
        public System.DateTime LastUpdate { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdateSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PublishingToRemoteSites")]
        [Description(
            "5.5 none Whether the content-catalog feature to publish to external sites is used. false")]
        public bool PublishingToRemoteSites { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishingToRemoteSitesSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubscribingToRemoteSites")]
        [Description(
            "5.5 none Whether the content-catalog feature to subscribe to external sites is used. false")]
        public bool SubscribingToRemoteSites { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscribingToRemoteSitesSpecified { get; set; }
    }
}

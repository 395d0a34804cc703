namespace EvteTo.vCloud.Api.Schema.Extension {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VMWProviderVdcResourcePoolSetType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VMWProviderVdcResourcePoolSet", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.Description("1.5 Represents backing resource pool set")]
    public class VMWProviderVdcResourcePoolSetType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VMWProviderVdcResourcePoolType> _vMWProviderVdcResourcePool;

        public VMWProviderVdcResourcePoolSetType()
        {
            this._vMWProviderVdcResourcePool = new System.Collections.ObjectModel.Collection<VMWProviderVdcResourcePoolType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VMWProviderVdcResourcePool")]
        [System.ComponentModel.Description("The backing resource pool set false")]
        public System.Collections.ObjectModel.Collection<VMWProviderVdcResourcePoolType> VMWProviderVdcResourcePool
        {
            get
            {
                return _vMWProviderVdcResourcePool;
            }
            set
            {
                _vMWProviderVdcResourcePool = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VMWProviderVdcResourcePoolSpecified
        {
            get
            {
                return ((this.VMWProviderVdcResourcePool != null) 
                            && (this.VMWProviderVdcResourcePool.Count != 0));
            }
        }
    }
}

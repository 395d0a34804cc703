namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25", TypeName = "VsanClusterAdvCfgSyncResult")]
    public class VsanClusterAdvCfgSyncResult : DynamicData
    {
        
        private bool inSyncField;
        
        private string nameField;
        
        private VsanClusterAdvCfgSyncHostResult[] hostValuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool inSync
        {
            get
            {
                return this.inSyncField;
            }
            set
            {
                this.inSyncField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostValues", Order=2)]
        public VsanClusterAdvCfgSyncHostResult[] hostValues
        {
            get
            {
                return this.hostValuesField;
            }
            set
            {
                this.hostValuesField = value;
            }
        }
    }
}

namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public partial class VsanBurnInTestCheckResult : DynamicData {
        
        private VsanBurnInTest[] passedTestsField;
        
        private VsanBurnInTest[] notPerformedTestsField;
        
        private VsanBurnInTest[] failedTestsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("passedTests", Order=0)]
        public VsanBurnInTest[] passedTests {
            get {
                return this.passedTestsField;
            }
            set {
                this.passedTestsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("notPerformedTests", Order=1)]
        public VsanBurnInTest[] notPerformedTests {
            get {
                return this.notPerformedTestsField;
            }
            set {
                this.notPerformedTestsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("failedTests", Order=2)]
        public VsanBurnInTest[] failedTests {
            get {
                return this.failedTestsField;
            }
            set {
                this.failedTestsField = value;
            }
        }
    }
}

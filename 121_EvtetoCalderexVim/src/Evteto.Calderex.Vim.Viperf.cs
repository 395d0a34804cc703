namespace Evteto.Calderex.Vim {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class VsanPerfDiagnosticResult : DynamicData {
        
        private string exceptionIdField;
        
        private string recommendationField;
        
        private string aggregationFunctionField;
        
        private VsanPerfEntityMetricCSV aggregationDataField;
        
        private VsanPerfEntityMetricCSV[] exceptionDataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string exceptionId {
            get {
                return this.exceptionIdField;
            }
            set {
                this.exceptionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string recommendation {
            get {
                return this.recommendationField;
            }
            set {
                this.recommendationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string aggregationFunction {
            get {
                return this.aggregationFunctionField;
            }
            set {
                this.aggregationFunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanPerfEntityMetricCSV aggregationData {
            get {
                return this.aggregationDataField;
            }
            set {
                this.aggregationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("exceptionData", Order=4)]
        public VsanPerfEntityMetricCSV[] exceptionData {
            get {
                return this.exceptionDataField;
            }
            set {
                this.exceptionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public class VsanPerfEntityMetricCSV : DynamicData {
        
        private string entityRefIdField;
        
        private string sampleInfoField;
        
        private VsanPerfMetricSeriesCSV[] valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string entityRefId {
            get {
                return this.entityRefIdField;
            }
            set {
                this.entityRefIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string sampleInfo {
            get {
                return this.sampleInfoField;
            }
            set {
                this.sampleInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("value", Order=2)]
        public VsanPerfMetricSeriesCSV[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public class VsanPerfMetricSeriesCSV : DynamicData {
        
        private VsanPerfMetricId metricIdField;
        
        private VsanPerfThreshold thresholdField;
        
        private string numExceptionsField;
        
        private string valuesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanPerfMetricId metricId {
            get {
                return this.metricIdField;
            }
            set {
                this.metricIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=1)]
        public VsanPerfThreshold threshold {
            get {
                return this.thresholdField;
            }
            set {
                this.thresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=2)]
        public string numExceptions {
            get {
                return this.numExceptionsField;
            }
            set {
                this.numExceptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public class VsanPerfMetricId : DynamicData {
        
        private string labelField;
        
        private string groupField;
        
        private string rollupTypeField;
        
        private string statsTypeField;
        
        private string nameField;
        
        private string descriptionField;
        
        private int metricsCollectIntervalField;
        
        private bool metricsCollectIntervalFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string rollupType {
            get {
                return this.rollupTypeField;
            }
            set {
                this.rollupTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string statsType {
            get {
                return this.statsTypeField;
            }
            set {
                this.statsTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int metricsCollectInterval {
            get {
                return this.metricsCollectIntervalField;
            }
            set {
                this.metricsCollectIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool metricsCollectIntervalSpecified {
            get {
                return this.metricsCollectIntervalFieldSpecified;
            }
            set {
                this.metricsCollectIntervalFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public class VsanPerfThreshold : DynamicData {
        
        private string directionField;
        
        private string yellowField;
        
        private string redField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string yellow {
            get {
                return this.yellowField;
            }
            set {
                this.yellowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string red {
            get {
                return this.redField;
            }
            set {
                this.redField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class VsanPerfHotspotEntitiesMetrics : DynamicData {
        
        private string entityRefIdField;
        
        private System.DateTime startTimeField;
        
        private System.DateTime endTimeField;
        
        private VsanPerfMetricSeriesCSV[] metricsValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string entityRefId {
            get {
                return this.entityRefIdField;
            }
            set {
                this.entityRefIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("metricsValue", Order=3)]
        public VsanPerfMetricSeriesCSV[] metricsValue {
            get {
                return this.metricsValueField;
            }
            set {
                this.metricsValueField = value;
            }
        }
    }
}

namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData {
    using EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common;
    using System;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Ovf.Envelope.VSSD_Type))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CIM_VirtualSystemSettingData_Type", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_VirtualSystemSettingData")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_VirtualSystemSettingData", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_VirtualSystemSettingData")]
    public class CIM_VirtualSystemSettingData_Type {
        
        private AutomaticRecoveryAction automaticRecoveryActionField;
        
        private AutomaticShutdownAction automaticShutdownActionField;
        
        private AutomaticStartupAction automaticStartupActionField;
        
        private cimDateTime automaticStartupActionDelayField;
        
        private cimUnsignedShort automaticStartupActionSequenceNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AutomaticRecoveryAction")]
        public AutomaticRecoveryAction AutomaticRecoveryAction {
            get {
                return this.automaticRecoveryActionField;
            }
            set {
                this.automaticRecoveryActionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AutomaticShutdownAction")]
        public AutomaticShutdownAction AutomaticShutdownAction {
            get {
                return this.automaticShutdownActionField;
            }
            set {
                this.automaticShutdownActionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AutomaticStartupAction")]
        public AutomaticStartupAction AutomaticStartupAction {
            get {
                return this.automaticStartupActionField;
            }
            set {
                this.automaticStartupActionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AutomaticStartupActionDelay")]
        public cimDateTime AutomaticStartupActionDelay {
            get {
                return this.automaticStartupActionDelayField;
            }
            set {
                this.automaticStartupActionDelayField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AutomaticStartupActionSequenceNumber")]
        public cimUnsignedShort AutomaticStartupActionSequenceNumber {
            get {
                return this.automaticStartupActionSequenceNumberField;
            }
            set {
                this.automaticStartupActionSequenceNumberField = value;
            }
        }

        private Caption captionField;

        private ChangeableType changeableTypeField;

        private cimString configurationDataRootField;

        private cimString configurationFileField;

        private cimString configurationIDField;

        private cimString configurationNameField;

        private cimDateTime creationTimeField;

        private cimString descriptionField;

        private cimString elementNameField;

        private cimUnsignedLong generationField;

        private cimString instanceIDField;

        private cimString logDataRootField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString> _notes;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Caption")]
        public Caption Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChangeableType")]
        public ChangeableType ChangeableType {
            get {
                return this.changeableTypeField;
            }
            set {
                this.changeableTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConfigurationDataRoot")]
        public cimString ConfigurationDataRoot {
            get {
                return this.configurationDataRootField;
            }
            set {
                this.configurationDataRootField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConfigurationFile")]
        public cimString ConfigurationFile {
            get {
                return this.configurationFileField;
            }
            set {
                this.configurationFileField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConfigurationID")]
        public cimString ConfigurationID {
            get {
                return this.configurationIDField;
            }
            set {
                this.configurationIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConfigurationName")]
        public cimString ConfigurationName {
            get {
                return this.configurationNameField;
            }
            set {
                this.configurationNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CreationTime")]
        public cimDateTime CreationTime {
            get {
                return this.creationTimeField;
            }
            set {
                this.creationTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public cimString Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("ElementName")]
        public cimString ElementName {
            get {
                return this.elementNameField;
            }
            set {
                this.elementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Generation")]
        public cimUnsignedLong Generation {
            get {
                return this.generationField;
            }
            set {
                this.generationField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("InstanceID")]
        public cimString InstanceID {
            get {
                return this.instanceIDField;
            }
            set {
                this.instanceIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LogDataRoot")]
        public cimString LogDataRoot {
            get {
                return this.logDataRootField;
            }
            set {
                this.logDataRootField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Notes")]
        public Collection<EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString> Notes {
            get {
                return this._notes;
            }
            set {
                this._notes = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotesSpecified {
            get {
                return (this.Notes != null) && (this.Notes.Count != 0);
            }
        }

        public CIM_VirtualSystemSettingData_Type() {
            this._notes = new Collection<EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString>();
            this._any = new Collection<System.Xml.XmlElement>();
            this._anyAttribute = new Collection<System.Xml.XmlAttribute>();
        }

        private cimString recoveryFileField;

        private cimString snapshotDataRootField;

        private cimString suspendDataRootField;

        private cimString swapFileDataRootField;

        private cimString virtualSystemIdentifierField;

        private cimString virtualSystemTypeField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<System.Xml.XmlElement> _any;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<System.Xml.XmlAttribute> _anyAttribute;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RecoveryFile")]
        public cimString RecoveryFile {
            get {
                return this.recoveryFileField;
            }
            set {
                this.recoveryFileField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SnapshotDataRoot")]
        public cimString SnapshotDataRoot {
            get {
                return this.snapshotDataRootField;
            }
            set {
                this.snapshotDataRootField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SuspendDataRoot")]
        public cimString SuspendDataRoot {
            get {
                return this.suspendDataRootField;
            }
            set {
                this.suspendDataRootField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SwapFileDataRoot")]
        public cimString SwapFileDataRoot {
            get {
                return this.swapFileDataRootField;
            }
            set {
                this.swapFileDataRootField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VirtualSystemIdentifier")]
        public cimString VirtualSystemIdentifier {
            get {
                return this.virtualSystemIdentifierField;
            }
            set {
                this.virtualSystemIdentifierField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VirtualSystemType")]
        public cimString VirtualSystemType {
            get {
                return this.virtualSystemTypeField;
            }
            set {
                this.virtualSystemTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public Collection<System.Xml.XmlElement> Any {
            get {
                return this._any;
            }
            set {
                this._any = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified { get { return this.Any != null && this.Any.Count != 0; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public Collection<System.Xml.XmlAttribute> AnyAttribute {
            get {
                return this._anyAttribute;
            }
            set {
                this._anyAttribute = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified { get { return this.AnyAttribute != null && this.AnyAttribute.Count != 0; } }
    }
}

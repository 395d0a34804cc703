namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Contains a list of EvteTo virtual hardware versions supported in this" +
        " vDC.")]
    public class SupportedHardwareVersionsType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SupportedHardwareVersionType> _supportedHardwareVersion;

        [System.Xml.Serialization.XmlElementAttribute("SupportedHardwareVersion")]
        [System.ComponentModel.DescriptionAttribute("none A virtual hardware version supported in this vDC. false")]
        public System.Collections.ObjectModel.Collection<SupportedHardwareVersionType> SupportedHardwareVersion {
            get {
                return this._supportedHardwareVersion;
            }
            set {
                this._supportedHardwareVersion = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportedHardwareVersionSpecified
        {
            get { return this.SupportedHardwareVersion != null && this.SupportedHardwareVersion.Count != 0; }
        }

        public SupportedHardwareVersionsType() {
            this._supportedHardwareVersion = new System.Collections.ObjectModel.Collection<SupportedHardwareVersionType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Represents a supported virtual hardware version.")]
    public class SupportedHardwareVersionType : SupportedHardwareVersionBaseType {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("always DYNAMIC_HW_VERSION_SUPPORT caldeRex name of Virtual Hardware Version. tr" +
            "ue")]
        public string name {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("always DYNAMIC_HW_VERSION_SUPPORT The URI of the entity. false")]
        public string href {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("default")]
        [System.ComponentModel.DescriptionAttribute("always DYNAMIC_HW_VERSION_SUPPORT Indicates that this SupportedHardwareVersio" +
            "n should be used as the highest supported hardware version for organization VDC" +
            "s backed by this Provider VDC. false")]
        public bool _default {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool _defaultSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("always DYNAMIC_HW_VERSION_SUPPORT Contains the type of the the entity. false" +
            "")]
        public string type {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SupportedOperatingSystemsInfo", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Operating systems available for use on virtual machines owned by this " +
        "organization.")]
    public class SupportedOperatingSystemsInfoType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OperatingSystemFamilyInfoType> _operatingSystemFamilyInfo;

        [System.Xml.Serialization.XmlElementAttribute("OperatingSystemFamilyInfo")]
        [System.ComponentModel.DescriptionAttribute("none Operating system families available for use on virtual machines owned " +
            "by this organization. false")]
        public System.Collections.ObjectModel.Collection<OperatingSystemFamilyInfoType> OperatingSystemFamilyInfo {
            get {
                return this._operatingSystemFamilyInfo;
            }
            set {
                this._operatingSystemFamilyInfo = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperatingSystemFamilyInfoSpecified
        {
            get { return this.OperatingSystemFamilyInfo != null && this.OperatingSystemFamilyInfo.Count != 0; }
        }

        public SupportedOperatingSystemsInfoType() {
            this._operatingSystemFamilyInfo = new System.Collections.ObjectModel.Collection<OperatingSystemFamilyInfoType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Syslog server settings. If logging is configured for firewall rules, " +
        "the logs will be directed to these syslog servers.")]
    public class SyslogServerSettingsType {

        [System.Xml.Serialization.XmlElementAttribute("SyslogServerIp1")]
        [System.ComponentModel.DescriptionAttribute("always Primary syslog server. false")]
        public string SyslogServerIp1 {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("SyslogServerIp2")]
        [System.ComponentModel.DescriptionAttribute("always Secondary syslog server. false")]
        public string SyslogServerIp2 {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("SyslogServerSettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.11 Allows a user to configure syslog server settings for the gateway")]
    public class SyslogServerType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _tenantSyslogServerSettings;

        [System.Xml.Serialization.XmlArrayAttribute("TenantSyslogServerSettings")]
        [System.Xml.Serialization.XmlArrayItemAttribute("SyslogServerIp", Namespace="http://www.evteto.com/vcloud/v1.5")]
        [System.ComponentModel.DescriptionAttribute("always Tenant syslog server settings false")]
        public System.Collections.ObjectModel.Collection<string> TenantSyslogServerSettings {
            get {
                return this._tenantSyslogServerSettings;
            }
            set {
                this._tenantSyslogServerSettings = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TenantSyslogServerSettingsSpecified
        {
            get { return this.TenantSyslogServerSettings != null && this.TenantSyslogServerSettings.Count != 0; }
        }

        public SyslogServerType() {
            this._tenantSyslogServerSettings = new System.Collections.ObjectModel.Collection<string>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("BlockingTaskOperations", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("List of operation names. 1.5")]
    public class TaskOperationListType : ResourceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _operation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaskOperationType> _taskOperationType;

        [System.Xml.Serialization.XmlElementAttribute("Operation")]
        [System.ComponentModel.DescriptionAttribute("1.5 An operation that will be enabled as a blocking task. See the vCloud " +
            "API Programming Guide for the operation names. false")]
        public System.Collections.ObjectModel.Collection<string> Operation {
            get {
                return this._operation;
            }
            set {
                this._operation = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperationSpecified
        {
            get { return this.Operation != null && this.Operation.Count != 0; }
        }

        public TaskOperationListType() {
            this._operation = new System.Collections.ObjectModel.Collection<string>();
            this._taskOperationType = new System.Collections.ObjectModel.Collection<TaskOperationType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("TaskOperationType")]
        [System.ComponentModel.DescriptionAttribute("9.8 An operation, along with its category, that will be enabled as a block" +
            "ing task. See the vCloud API Programming Guide for the operation names. false a" +
            "lways")]
        public System.Collections.ObjectModel.Collection<TaskOperationType> TaskOperationType {
            get {
                return this._taskOperationType;
            }
            set {
                this._taskOperationType = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaskOperationTypeSpecified
        {
            get { return this.TaskOperationType != null && this.TaskOperationType.Count != 0; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("A task operation with it\'s associated category. 33.0")]
    public class TaskOperationType {

        [System.Xml.Serialization.XmlElementAttribute("Category")]
        [System.ComponentModel.DescriptionAttribute("33.0 A category to which an operation is assigned. false none")]
        public string Category {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Operation")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("33.0 An operation that will be enabled, each operation name must be unique. S" +
            "ee the vCloud API Programming Guide for the operation names. true none")]
        public string Operation {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("TaskPrototype", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("6.0 Describes an asynchronous operation to be performed by vCloud Director" +
        " extension.")]
    public class TaskPrototypeType {

        [System.Xml.Serialization.XmlElementAttribute("Owner")]
        [System.ComponentModel.DescriptionAttribute("create Reference to the owner of the task. This is typically the object tha" +
            "t the task is updating. false")]
        public ReferenceType Owner {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("always A message describing the operation that is tracked by this task. fals" +
            "e")]
        public string operation {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none The short name of the operation that is tracked by this task. false")]
        public string operationName {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("TaskReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("A single task, adminTask query result in reference format.")]
    public class TaskReference : ReferenceType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("TaskReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("A container for task, adminTask query results in references format.")]
    public class TaskReferences : ReferencesType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Base type for blocking tasks.")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.BlockingTaskType))]
    public class TaskRequestBaseType : EntityType {

        [System.Xml.Serialization.XmlElementAttribute("Organization")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none true The organization in which the blocking task runs.")]
        public ReferenceType Organization {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("User")]
        [System.ComponentModel.DescriptionAttribute("none The user who triggered the blocking task. false")]
        public ReferenceType User {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("TaskOwner")]
        [System.ComponentModel.DescriptionAttribute("none The owner of the blocking task. false")]
        public ReferenceType TaskOwner {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="dateTime")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none The date/time that the blocking task was created. true")]
        public System.DateTime createdTime {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="dateTime")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none The date/time at which this request times out. Requests time out if not " +
            "acted upon within a configured interval. When a request times out, the action sp" +
            "ecified in timeoutAction is taken automatically. true")]
        public System.DateTime timeoutDate {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none Action that is automatically taken when a request times out. One of:&l" +
            "t;br&gt; &lt;b&gt;resume&lt;/b&gt; (The task will be resumed.)&lt;br&gt; &" +
            "lt;b&gt;abort&lt;/b&gt; (The task will be aborted. Transient objects are cleane" +
            "d up. Task status is set to ABORTED.)&lt;br&gt; &lt;b&gt;fail&lt;/b&gt; (The" +
            " task will be failed. Transient object status and task status are set to ERROR" +
            ".) true")]
        public string timeoutAction {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 A list of queued, running, or recently completed tasks.")]
    public class TasksInProgressType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaskType> _task;

        [System.Xml.Serialization.XmlElementAttribute("Task")]
        [System.ComponentModel.DescriptionAttribute("none A task. false")]
        public System.Collections.ObjectModel.Collection<TaskType> Task {
            get {
                return this._task;
            }
            set {
                this._task = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaskSpecified
        {
            get { return this.Task != null && this.Task.Count != 0; }
        }

        public TasksInProgressType() {
            this._task = new System.Collections.ObjectModel.Collection<TaskType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("TasksList", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 A list of tasks.")]
    public class TasksListType : EntityType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaskType> _task;

        [System.Xml.Serialization.XmlElementAttribute("Task")]
        [System.ComponentModel.DescriptionAttribute("none A task. false")]
        public System.Collections.ObjectModel.Collection<TaskType> Task {
            get {
                return this._task;
            }
            set {
                this._task = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaskSpecified
        {
            get { return this.Task != null && this.Task.Count != 0; }
        }

        public TasksListType() {
            this._task = new System.Collections.ObjectModel.Collection<TaskType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("ALPHA Container for task steps.")]
    public class TaskStepListType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TaskStepType> _taskStep;

        [System.Xml.Serialization.XmlElementAttribute("TaskStep")]
        [System.ComponentModel.DescriptionAttribute("ALPHA none false")]
        public System.Collections.ObjectModel.Collection<TaskStepType> TaskStep {
            get {
                return this._taskStep;
            }
            set {
                this._taskStep = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaskStepSpecified
        {
            get { return this.TaskStep != null && this.TaskStep.Count != 0; }
        }

        public TaskStepListType() {
            this._taskStep = new System.Collections.ObjectModel.Collection<TaskStepType>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("ALPHA The details of a step associated with a VCD task")]
    public class TaskStepType {

        [System.Xml.Serialization.XmlElementAttribute("name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("ALPHA none false")]
        public string name {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("progress")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("ALPHA The percentage of progress completed on a step associated with a VCD " +
            "task none false")]
        public int progress {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("startTime", DataType="dateTime")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("ALPHA none false")]
        public System.DateTime startTime {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("endTime", DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("ALPHA none false")]
        public System.DateTime endTime {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Task", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents an asynchronous operation in vCloud Director.")]
    public class TaskType : EntityType {

        [System.Xml.Serialization.XmlElementAttribute("Owner")]
        [System.ComponentModel.DescriptionAttribute("create Reference to the owner of the task. This is typically the object tha" +
            "t the task is creating or updating. false")]
        public ReferenceType Owner {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Error")]
        [System.ComponentModel.DescriptionAttribute("always Represents error information from a failed task. false")]
        public ErrorType Error {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("User")]
        [System.ComponentModel.DescriptionAttribute("1.5 create The user who started the task. false")]
        public ReferenceType User {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Organization")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The organization to which the User belongs. false")]
        public ReferenceType Organization {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Progress")]
        [System.ComponentModel.DescriptionAttribute("1.5 none Read-only indicator of task progress as an approximate percentage b" +
            "etween 0 and 100. Not available for all tasks. false")]
        public int Progress {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgressSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Params")]
        [System.ComponentModel.DescriptionAttribute("1.5 none The parameters with which this task was started. false")]
        public object Params {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Details")]
        [System.ComponentModel.DescriptionAttribute("5.1 always Detailed message about the task. Also contained by the Owner enti" +
            "ty when task status is preRunning. false")]
        public string Details {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("VcTaskList")]
        [System.ComponentModel.DescriptionAttribute("33.0 none List of Virtual Center tasks related to this vCD task. false")]
        public VcTaskListType VcTaskList {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("TaskSteps")]
        [System.ComponentModel.DescriptionAttribute("ALPHA none In order to accurately report task progress in UI, a vCD task may" +
            " be broken down into multiple steps. Each step contains detailed information ab" +
            "out itself. false")]
        public TaskStepListType TaskSteps {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Result")]
        [System.ComponentModel.DescriptionAttribute("13.0 always An optional element that can be used to hold the result of a tas" +
            "k. false")]
        public ResultType Result {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none The execution status of the task. One of:&lt;br&gt; &lt;b&gt;queued&l" +
            "t;/b&gt; (The task has been queued for execution)&lt;br&gt; &lt;b&gt;preRunning" +
            "&lt;/b&gt; (The task is awaiting preprocessing or administrative action.)&lt;br&" +
            "gt; &lt;b&gt;running&lt;/b&gt; (The task is running.)&lt;br&gt; &lt;b&gt;suc" +
            "cess&lt;/b&gt; (The task completed with a status of success.)&lt;br&gt; &lt;b&g" +
            "t;error&lt;/b&gt; (The task encountered an error while running.)&lt;br&gt; &lt;b&" +
            "gt;aborted&lt;/b&gt; (The task was aborted by an administrative action.) true")]
        public string status {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("always A message describing the operation that is tracked by this task. fals" +
            "e")]
        public string operation {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none The short name of the operation that is tracked by this task. false")]
        public string operationName {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("5.1 create true Identifier of the service that created the task. It must not" +
            " start with com.evteto.vcloud and the length must be between 1 and 128 symbols.")]
        public string serviceNamespace {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("none The date and time the system started executing the task. May not be pr" +
            "esent if the task has not been executed yet. false")]
        public System.DateTime startTime {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("none The date and time that processing of the task was completed. May not b" +
            "e present if the task is still being executed. false")]
        public System.DateTime endTime {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="dateTime")]
        [System.ComponentModel.DescriptionAttribute("none The date and time at which the task resource will be destroyed and no l" +
            "onger available for retrieval. May not be present if the task has not been execu" +
            "ted or is still being executed. false")]
        public System.DateTime expiryTime {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiryTimeSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("5.1 none false Whether user has requested this processing to be canceled.")]
        public bool cancelRequested {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancelRequestedSpecified {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.7 The tenant view of the error, when the containing error is an admini" +
        "strator view of the error.")]
    public class TenantErrorType : VCloudExtensibleType, ICommonErrorAttributes {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none An one line, human-readable message describing the error that occurre" +
            "d. true")]
        public string message {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none The class of the error. Matches the HTTP status code. true")]
        public int majorErrorCode {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none Resource-specific error code. true")]
        public string minorErrorCode {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DescriptionAttribute("none A vendor- or implementation-specific error code that can reference spe" +
            "cific modules or source lines for diagnostic purposes. false")]
        public string vendorSpecificErrorCode {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.11 Tenant syslog server settings. If logging is configured for firewal" +
        "l rules, the logs will be directed to these syslog servers along with the provid" +
        "er syslog servers. Only one tenant syslog server IP can be configured.")]
    public class TenantSyslogServerSettingsType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _syslogServerIp;

        [System.Xml.Serialization.XmlElementAttribute("SyslogServerIp")]
        [System.ComponentModel.DescriptionAttribute("always Syslog server IP address. false")]
        public System.Collections.ObjectModel.Collection<string> SyslogServerIp {
            get {
                return this._syslogServerIp;
            }
            set {
                this._syslogServerIp = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyslogServerIpSpecified
        {
            get { return this.SyslogServerIp != null && this.SyslogServerIp.Count != 0; }
        }

        public TenantSyslogServerSettingsType() {
            this._syslogServerIp = new System.Collections.ObjectModel.Collection<string>();
        }
    }
}

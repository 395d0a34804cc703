using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanMigrateVmsToVds", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanMigrateVmsToVdsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("vmConfigSpecs")]
        public Evteto.Calderex.Vim.VsanVmVdsMigrationSpec[] vmConfigSpecs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public string vdsUuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public long timeoutSec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public bool revert;
        
        public VsanMigrateVmsToVdsRequest() {
        }
        
        public VsanMigrateVmsToVdsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanVmVdsMigrationSpec[] vmConfigSpecs, string vdsUuid, long timeoutSec, bool revert) {
            this._this = _this;
            this.vmConfigSpecs = vmConfigSpecs;
            this.vdsUuid = vdsUuid;
            this.timeoutSec = timeoutSec;
            this.revert = revert;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanMigrateVmsToVdsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanMigrateVmsToVdsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public string returnval;
        
        public VsanMigrateVmsToVdsResponse() {
        }
        
        public VsanMigrateVmsToVdsResponse(string returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVdsGetMigrationPlan", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVdsGetMigrationPlanRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public string vswitchName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public string vdsName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("vmnicDevices")]
        public string[] vmnicDevices;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("infraVm")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] infraVm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=6)]
        public Evteto.Calderex.Vim.ManagedObjectReference vds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        public VsanVdsGetMigrationPlanRequest() {
        }
        
        public VsanVdsGetMigrationPlanRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string vswitchName, string vdsName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm, Evteto.Calderex.Vim.ManagedObjectReference vds, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            this._this = _this;
            this.cluster = cluster;
            this.vswitchName = vswitchName;
            this.vdsName = vdsName;
            this.vmnicDevices = vmnicDevices;
            this.infraVm = infraVm;
            this.vds = vds;
            this.hosts = hosts;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVdsGetMigrationPlanResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVdsGetMigrationPlanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.VsanVdsMigrationPlan returnval;
        
        public VsanVdsGetMigrationPlanResponse() {
        }
        
        public VsanVdsGetMigrationPlanResponse(Evteto.Calderex.Vim.VsanVdsMigrationPlan returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVdsMigrateVss", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVdsMigrateVssRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.VsanVdsMigrationPlan migrationPlan;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public string vswitchName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public string vdsName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("vmnicDevices")]
        public string[] vmnicDevices;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute("infraVm")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] infraVm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=7)]
        public Evteto.Calderex.Vim.ManagedObjectReference vds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        public VsanVdsMigrateVssRequest() {
        }
        
        public VsanVdsMigrateVssRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVdsMigrationPlan migrationPlan, string vswitchName, string vdsName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm, Evteto.Calderex.Vim.ManagedObjectReference vds, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            this._this = _this;
            this.cluster = cluster;
            this.migrationPlan = migrationPlan;
            this.vswitchName = vswitchName;
            this.vdsName = vdsName;
            this.vmnicDevices = vmnicDevices;
            this.infraVm = infraVm;
            this.vds = vds;
            this.hosts = hosts;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVdsMigrateVssResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVdsMigrateVssResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanVdsMigrateVssResponse() {
        }
        
        public VsanVdsMigrateVssResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVssMigrateVds", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVssMigrateVdsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public Evteto.Calderex.Vim.ManagedObjectReference vds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public string vswitchName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("vmnicDevices")]
        public string[] vmnicDevices;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute("infraVm")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] infraVm;
        
        public VsanVssMigrateVdsRequest() {
        }
        
        public VsanVssMigrateVdsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.ManagedObjectReference[] hosts, Evteto.Calderex.Vim.ManagedObjectReference vds, string vswitchName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm) {
            this._this = _this;
            this.cluster = cluster;
            this.hosts = hosts;
            this.vds = vds;
            this.vswitchName = vswitchName;
            this.vmnicDevices = vmnicDevices;
            this.infraVm = infraVm;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVssMigrateVdsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVssMigrateVdsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanVssMigrateVdsResponse() {
        }
        
        public VsanVssMigrateVdsResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PerformVsanUpgrade_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class PerformVsanUpgrade_TaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public bool performObjectUpgrade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public bool downgradeFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public bool allowReducedRedundancy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("excludeHosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] excludeHosts;
        
        public PerformVsanUpgrade_TaskRequest1() {
        }
        
        public PerformVsanUpgrade_TaskRequest1(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, Evteto.Calderex.Vim.ManagedObjectReference[] excludeHosts) {
            this._this = _this;
            this.cluster = cluster;
            this.performObjectUpgrade = performObjectUpgrade;
            this.downgradeFormat = downgradeFormat;
            this.allowReducedRedundancy = allowReducedRedundancy;
            this.excludeHosts = excludeHosts;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PerformVsanUpgrade_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class PerformVsanUpgrade_TaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public PerformVsanUpgrade_TaskResponse1() {
        }
        
        public PerformVsanUpgrade_TaskResponse1(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDisksForVsan", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryDisksForVsanRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("canonicalName")]
        public string[] canonicalName;
        
        public QueryDisksForVsanRequest1() {
        }
        
        public QueryDisksForVsanRequest1(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] canonicalName) {
            this._this = _this;
            this.canonicalName = canonicalName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDisksForVsanResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryDisksForVsanResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanHostDiskResult[] returnval;
        
        public QueryDisksForVsanResponse1() {
        }
        
        public QueryDisksForVsanResponse1(Evteto.Calderex.Vim.VsanHostDiskResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddDisks_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class AddDisks_TaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("disk")]
        public Evteto.Calderex.Vim.HostScsiDisk[] disk;
        
        public AddDisks_TaskRequest1() {
        }
        
        public AddDisks_TaskRequest1(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostScsiDisk[] disk) {
            this._this = _this;
            this.disk = disk;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddDisks_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class AddDisks_TaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public AddDisks_TaskResponse1() {
        }
        
        public AddDisks_TaskResponse1(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InitializeDisks_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class InitializeDisks_TaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("mapping")]
        public Evteto.Calderex.Vim.VsanHostDiskMapping[] mapping;
        
        public InitializeDisks_TaskRequest1() {
        }
        
        public InitializeDisks_TaskRequest1(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHostDiskMapping[] mapping) {
            this._this = _this;
            this.mapping = mapping;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InitializeDisks_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class InitializeDisks_TaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public InitializeDisks_TaskResponse1() {
        }
        
        public InitializeDisks_TaskResponse1(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveDisk_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RemoveDisk_TaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("disk")]
        public Evteto.Calderex.Vim.HostScsiDisk[] disk;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public int timeout;
        
        public RemoveDisk_TaskRequest1() {
        }
        
        public RemoveDisk_TaskRequest1(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.HostScsiDisk[] disk, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec, int timeout) {
            this._this = _this;
            this.disk = disk;
            this.maintenanceSpec = maintenanceSpec;
            this.timeout = timeout;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveDisk_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RemoveDisk_TaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public RemoveDisk_TaskResponse1() {
        }
        
        public RemoveDisk_TaskResponse1(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveDiskMapping_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RemoveDiskMapping_TaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("mapping")]
        public Evteto.Calderex.Vim.VsanHostDiskMapping[] mapping;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public int timeout;
        
        public RemoveDiskMapping_TaskRequest1() {
        }
        
        public RemoveDiskMapping_TaskRequest1(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHostDiskMapping[] mapping, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec, int timeout) {
            this._this = _this;
            this.mapping = mapping;
            this.maintenanceSpec = maintenanceSpec;
            this.timeout = timeout;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveDiskMapping_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RemoveDiskMapping_TaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public RemoveDiskMapping_TaskResponse1() {
        }
        
        public RemoveDiskMapping_TaskResponse1(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnmountDiskMapping_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class UnmountDiskMapping_TaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("mapping")]
        public Evteto.Calderex.Vim.VsanHostDiskMapping[] mapping;
        
        public UnmountDiskMapping_TaskRequest1() {
        }
        
        public UnmountDiskMapping_TaskRequest1(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHostDiskMapping[] mapping) {
            this._this = _this;
            this.mapping = mapping;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnmountDiskMapping_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class UnmountDiskMapping_TaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public UnmountDiskMapping_TaskResponse1() {
        }
        
        public UnmountDiskMapping_TaskResponse1(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
}

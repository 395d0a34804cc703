namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    
    
    /// vim25 enumerations that the bindings and the data objects beside them name.
    [XmlType(Namespace="urn:vim25")]
    public enum EventFilterSpecRecursionOption {
        
        self,
        
        children,
        
        all,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum HostAccessMode {
        
        accessNone,
        
        accessAdmin,
        
        accessNoAccess,
        
        accessReadOnly,
        
        accessOther,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum HostLockdownMode {
        
        lockdownDisabled,
        
        lockdownNormal,
        
        lockdownStrict,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum LicenseFeatureInfoState {
        
        enabled,
        
        disabled,
        
        optional,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum LicenseReservationInfoState {
        
        notUsed,
        
        noLicense,
        
        unlicensedUse,
        
        licensed,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum ManagedEntityStatus {
        
        gray,
        
        green,
        
        yellow,
        
        red,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum ObjectUpdateKind {
        
        modify,
        
        enter,
        
        leave,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum PerfStatsType {
        
        absolute,
        
        delta,
        
        rate,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum PerfSummaryType {
        
        average,
        
        maximum,
        
        minimum,
        
        latest,
        
        summation,
        
        none,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum PropertyChangeOp {
        
        add,
        
        remove,
        
        assign,
        
        indirectRemove,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum SharesLevel {
        
        low,
        
        normal,
        
        high,
        
        custom,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum TaskFilterSpecRecursionOption {
        
        self,
        
        children,
        
        all,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum TaskFilterSpecTimeOption {
        
        queuedTime,
        
        startedTime,
        
        completedTime,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum TaskInfoState {
        
        queued,
        
        running,
        
        success,
        
        error,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualMachineMovePriority {
        
        lowPriority,
        
        highPriority,
        
        defaultPriority,
    }
    
    [XmlType(Namespace="urn:vim25")]
    public enum VirtualMachinePowerState {
        
        poweredOff,
        
        poweredOn,
        
        suspended,
    }
}

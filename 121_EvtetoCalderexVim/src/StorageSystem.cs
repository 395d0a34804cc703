namespace Evteto.Calderex.Vim
{
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpdateInternetScsiNameRequestType
{

    private ManagedObjectReference _thisField;

    private string iScsiHbaDeviceField;

    private string iScsiNameField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string iScsiHbaDevice
    {
        get
        {
            return this.iScsiHbaDeviceField;
        }
        set
        {
            this.iScsiHbaDeviceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public string iScsiName
    {
        get
        {
            return this.iScsiNameField;
        }
        set
        {
            this.iScsiNameField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpdateInternetScsiIPPropertiesRequestType
{

    private ManagedObjectReference _thisField;

    private string iScsiHbaDeviceField;

    private HostInternetScsiHbaIPProperties ipPropertiesField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string iScsiHbaDevice
    {
        get
        {
            return this.iScsiHbaDeviceField;
        }
        set
        {
            this.iScsiHbaDeviceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostInternetScsiHbaIPProperties ipProperties
    {
        get
        {
            return this.ipPropertiesField;
        }
        set
        {
            this.ipPropertiesField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpdateInternetScsiAdvancedOptionsRequestType
{

    private ManagedObjectReference _thisField;

    private string iScsiHbaDeviceField;

    private HostInternetScsiHbaTargetSet targetSetField;

    private HostInternetScsiHbaParamValue[] optionsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string iScsiHbaDevice
    {
        get
        {
            return this.iScsiHbaDeviceField;
        }
        set
        {
            this.iScsiHbaDeviceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostInternetScsiHbaTargetSet targetSet
    {
        get
        {
            return this.targetSetField;
        }
        set
        {
            this.targetSetField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("options", Order=3)]
    public HostInternetScsiHbaParamValue[] options
    {
        get
        {
            return this.optionsField;
        }
        set
        {
            this.optionsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class HostInternetScsiHbaTargetSet : DynamicData
{

    private HostInternetScsiHbaStaticTarget[] staticTargetsField;

    private HostInternetScsiHbaSendTarget[] sendTargetsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("staticTargets", Order=0)]
    public HostInternetScsiHbaStaticTarget[] staticTargets
    {
        get
        {
            return this.staticTargetsField;
        }
        set
        {
            this.staticTargetsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sendTargets", Order=1)]
    public HostInternetScsiHbaSendTarget[] sendTargets
    {
        get
        {
            return this.sendTargetsField;
        }
        set
        {
            this.sendTargetsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpdateInternetScsiDigestPropertiesRequestType
{

    private ManagedObjectReference _thisField;

    private string iScsiHbaDeviceField;

    private HostInternetScsiHbaTargetSet targetSetField;

    private HostInternetScsiHbaDigestProperties digestPropertiesField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string iScsiHbaDevice
    {
        get
        {
            return this.iScsiHbaDeviceField;
        }
        set
        {
            this.iScsiHbaDeviceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostInternetScsiHbaTargetSet targetSet
    {
        get
        {
            return this.targetSetField;
        }
        set
        {
            this.targetSetField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public HostInternetScsiHbaDigestProperties digestProperties
    {
        get
        {
            return this.digestPropertiesField;
        }
        set
        {
            this.digestPropertiesField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpdateInternetScsiAuthenticationPropertiesRequestType
{

    private ManagedObjectReference _thisField;

    private string iScsiHbaDeviceField;

    private HostInternetScsiHbaAuthenticationProperties authenticationPropertiesField;

    private HostInternetScsiHbaTargetSet targetSetField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string iScsiHbaDevice
    {
        get
        {
            return this.iScsiHbaDeviceField;
        }
        set
        {
            this.iScsiHbaDeviceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostInternetScsiHbaAuthenticationProperties authenticationProperties
    {
        get
        {
            return this.authenticationPropertiesField;
        }
        set
        {
            this.authenticationPropertiesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public HostInternetScsiHbaTargetSet targetSet
    {
        get
        {
            return this.targetSetField;
        }
        set
        {
            this.targetSetField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpdateInternetScsiDiscoveryPropertiesRequestType
{

    private ManagedObjectReference _thisField;

    private string iScsiHbaDeviceField;

    private HostInternetScsiHbaDiscoveryProperties discoveryPropertiesField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string iScsiHbaDevice
    {
        get
        {
            return this.iScsiHbaDeviceField;
        }
        set
        {
            this.iScsiHbaDeviceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostInternetScsiHbaDiscoveryProperties discoveryProperties
    {
        get
        {
            return this.discoveryPropertiesField;
        }
        set
        {
            this.discoveryPropertiesField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpdateSoftwareInternetScsiEnabledRequestType
{

    private ManagedObjectReference _thisField;

    private bool enabledField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public bool enabled
    {
        get
        {
            return this.enabledField;
        }
        set
        {
            this.enabledField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class RescanAllHbaRequestType
{

    private ManagedObjectReference _thisField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class RescanHbaRequestType
{

    private ManagedObjectReference _thisField;

    private string hbaDeviceField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string hbaDevice
    {
        get
        {
            return this.hbaDeviceField;
        }
        set
        {
            this.hbaDeviceField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UnmountForceMountedVmfsVolumeRequestType
{

    private ManagedObjectReference _thisField;

    private string vmfsUuidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string vmfsUuid
    {
        get
        {
            return this.vmfsUuidField;
        }
        set
        {
            this.vmfsUuidField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class ResolveMultipleUnresolvedVmfsVolumesExRequestType
{

    private ManagedObjectReference _thisField;

    private HostUnresolvedVmfsResolutionSpec[] resolutionSpecField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("resolutionSpec", Order=1)]
    public HostUnresolvedVmfsResolutionSpec[] resolutionSpec
    {
        get
        {
            return this.resolutionSpecField;
        }
        set
        {
            this.resolutionSpecField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class HostUnresolvedVmfsResolutionSpec : DynamicData
{

    private string[] extentDevicePathField;

    private string uuidResolutionField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("extentDevicePath", Order=0)]
    public string[] extentDevicePath
    {
        get
        {
            return this.extentDevicePathField;
        }
        set
        {
            this.extentDevicePathField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string uuidResolution
    {
        get
        {
            return this.uuidResolutionField;
        }
        set
        {
            this.uuidResolutionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class ResolveMultipleUnresolvedVmfsVolumesRequestType
{

    private ManagedObjectReference _thisField;

    private HostUnresolvedVmfsResolutionSpec[] resolutionSpecField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("resolutionSpec", Order=1)]
    public HostUnresolvedVmfsResolutionSpec[] resolutionSpec
    {
        get
        {
            return this.resolutionSpecField;
        }
        set
        {
            this.resolutionSpecField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class QueryUnresolvedVmfsVolumeRequestType
{

    private ManagedObjectReference _thisField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpgradeVmLayoutRequestType
{

    private ManagedObjectReference _thisField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpgradeVmfsRequestType
{

    private ManagedObjectReference _thisField;

    private string vmfsPathField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string vmfsPath
    {
        get
        {
            return this.vmfsPathField;
        }
        set
        {
            this.vmfsPathField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class ExpandVmfsExtentRequestType
{

    private ManagedObjectReference _thisField;

    private string vmfsPathField;

    private HostScsiDiskPartition extentField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string vmfsPath
    {
        get
        {
            return this.vmfsPathField;
        }
        set
        {
            this.vmfsPathField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostScsiDiskPartition extent
    {
        get
        {
            return this.extentField;
        }
        set
        {
            this.extentField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class HostScsiDiskPartition : DynamicData
{

    private string diskNameField;

    private int partitionField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string diskName
    {
        get
        {
            return this.diskNameField;
        }
        set
        {
            this.diskNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public int partition
    {
        get
        {
            return this.partitionField;
        }
        set
        {
            this.partitionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class AttachVmfsExtentRequestType
{

    private ManagedObjectReference _thisField;

    private string vmfsPathField;

    private HostScsiDiskPartition extentField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string vmfsPath
    {
        get
        {
            return this.vmfsPathField;
        }
        set
        {
            this.vmfsPathField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostScsiDiskPartition extent
    {
        get
        {
            return this.extentField;
        }
        set
        {
            this.extentField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class RescanVmfsRequestType
{

    private ManagedObjectReference _thisField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class DeleteVmfsVolumeStateRequestType
{

    private ManagedObjectReference _thisField;

    private string vmfsUuidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string vmfsUuid
    {
        get
        {
            return this.vmfsUuidField;
        }
        set
        {
            this.vmfsUuidField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UnmapVmfsVolumeExRequestType
{

    private ManagedObjectReference _thisField;

    private string[] vmfsUuidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("vmfsUuid", Order=1)]
    public string[] vmfsUuid
    {
        get
        {
            return this.vmfsUuidField;
        }
        set
        {
            this.vmfsUuidField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class MountVmfsVolumeExRequestType
{

    private ManagedObjectReference _thisField;

    private string[] vmfsUuidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("vmfsUuid", Order=1)]
    public string[] vmfsUuid
    {
        get
        {
            return this.vmfsUuidField;
        }
        set
        {
            this.vmfsUuidField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UnmountVmfsVolumeExRequestType
{

    private ManagedObjectReference _thisField;

    private string[] vmfsUuidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("vmfsUuid", Order=1)]
    public string[] vmfsUuid
    {
        get
        {
            return this.vmfsUuidField;
        }
        set
        {
            this.vmfsUuidField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UnmountVmfsVolumeRequestType
{

    private ManagedObjectReference _thisField;

    private string vmfsUuidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string vmfsUuid
    {
        get
        {
            return this.vmfsUuidField;
        }
        set
        {
            this.vmfsUuidField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class MountVmfsVolumeRequestType
{

    private ManagedObjectReference _thisField;

    private string vmfsUuidField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string vmfsUuid
    {
        get
        {
            return this.vmfsUuidField;
        }
        set
        {
            this.vmfsUuidField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class FormatVmfsRequestType
{

    private ManagedObjectReference _thisField;

    private HostVmfsSpec createSpecField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public HostVmfsSpec createSpec
    {
        get
        {
            return this.createSpecField;
        }
        set
        {
            this.createSpecField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class HostVmfsSpec : DynamicData
{

    private HostScsiDiskPartition extentField;

    private int blockSizeMbField;

    private bool blockSizeMbFieldSpecified;

    private int majorVersionField;

    private string volumeNameField;

    private int blockSizeField;

    private bool blockSizeFieldSpecified;

    private int unmapGranularityField;

    private bool unmapGranularityFieldSpecified;

    private string unmapPriorityField;

    private VmfsUnmapBandwidthSpec unmapBandwidthSpecField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public HostScsiDiskPartition extent
    {
        get
        {
            return this.extentField;
        }
        set
        {
            this.extentField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public int blockSizeMb
    {
        get
        {
            return this.blockSizeMbField;
        }
        set
        {
            this.blockSizeMbField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool blockSizeMbSpecified
    {
        get
        {
            return this.blockSizeMbFieldSpecified;
        }
        set
        {
            this.blockSizeMbFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public int majorVersion
    {
        get
        {
            return this.majorVersionField;
        }
        set
        {
            this.majorVersionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string volumeName
    {
        get
        {
            return this.volumeNameField;
        }
        set
        {
            this.volumeNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public int blockSize
    {
        get
        {
            return this.blockSizeField;
        }
        set
        {
            this.blockSizeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool blockSizeSpecified
    {
        get
        {
            return this.blockSizeFieldSpecified;
        }
        set
        {
            this.blockSizeFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public int unmapGranularity
    {
        get
        {
            return this.unmapGranularityField;
        }
        set
        {
            this.unmapGranularityField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool unmapGranularitySpecified
    {
        get
        {
            return this.unmapGranularityFieldSpecified;
        }
        set
        {
            this.unmapGranularityFieldSpecified = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public string unmapPriority
    {
        get
        {
            return this.unmapPriorityField;
        }
        set
        {
            this.unmapPriorityField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public VmfsUnmapBandwidthSpec unmapBandwidthSpec
    {
        get
        {
            return this.unmapBandwidthSpecField;
        }
        set
        {
            this.unmapBandwidthSpecField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class UpdateDiskPartitionsRequestType
{

    private ManagedObjectReference _thisField;

    private string devicePathField;

    private HostDiskPartitionSpec specField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string devicePath
    {
        get
        {
            return this.devicePathField;
        }
        set
        {
            this.devicePathField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostDiskPartitionSpec spec
    {
        get
        {
            return this.specField;
        }
        set
        {
            this.specField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
public class ComputeDiskPartitionInfoForResizeRequestType
{

    private ManagedObjectReference _thisField;

    private HostScsiDiskPartition partitionField;

    private HostDiskPartitionBlockRange blockRangeField;

    private string partitionFormatField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public ManagedObjectReference _this
    {
        get
        {
            return this._thisField;
        }
        set
        {
            this._thisField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public HostScsiDiskPartition partition
    {
        get
        {
            return this.partitionField;
        }
        set
        {
            this.partitionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public HostDiskPartitionBlockRange blockRange
    {
        get
        {
            return this.blockRangeField;
        }
        set
        {
            this.blockRangeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string partitionFormat
    {
        get
        {
            return this.partitionFormatField;
        }
        set
        {
            this.partitionFormatField = value;
        }
    }
}
}

/*
 * Declares the enums that these protobuf messages carry as plain integers on the wire. The enums
 * cover vApp and VM power, connection and tools status, license kind, datastore maintenance,
 * sensor alarm level and Windows service state. Each member has an OriginalName attribute holding
 * its full proto name, such as "VwSensorState_Red". Google.Protobuf's reflection and JSON
 * formatter and parser use that name instead of the short C# member name. Binary encoding uses
 * only the number, so renaming a member is harmless there, but changing a number alters the
 * meaning of messages already encoded.
 */
namespace MelneRio.Proto
{

    /// <summary>VcdVappPowerState in each vApp</summary>
    public enum VcdVappPowerState
    {
        /// <summary>Undefined vApp state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VcdVappPowerState_Unknown")] Unknown = 0,
        /// <summary>Powered on vApp</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VcdVappPowerState_PoweredOn")] PoweredOn = 1,
        /// <summary>Powered off vApp</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VcdVappPowerState_PoweredOff")] PoweredOff = 2,
        /// <summary>Suspended vApp</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VcdVappPowerState_Suspended")] Suspended = 3,
        /// <summary>Partially running vApp</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VcdVappPowerState_PartiallyRunning")] PartiallyRunning = 4,
        /// <summary>In inconsitent vApp state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VcdVappPowerState_InconsistentState")] InconsistentState = 5,
    }

    /// <summary>License type</summary>
    public enum MelneRioLicenseType
    {
        /// <summary>Unknown license</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MelneRioLicenseType_Unknown")] Unknown = 0,
        /// <summary>Free license</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MelneRioLicenseType_Free")] Free = 1,
        /// <summary>Trial license</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MelneRioLicenseType_Trial")] Trial = 2,
        /// <summary>Rental license</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MelneRioLicenseType_Rental")] Rental = 3,
        /// <summary>Perpetual license</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MelneRioLicenseType_Perpetual")] Perpetual = 4,
        /// <summary>Subscription license</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MelneRioLicenseType_Subscription")] Subscription = 5,
        /// <summary>NFR license</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MelneRioLicenseType_Nfr")] Nfr = 6,
        /// <summary>Evaluation license</summary>
        [global::Google.Protobuf.Reflection.OriginalName("MelneRioLicenseType_Evaluation")] Evaluation = 7,
    }

    /// <summary>
    /// Unlike the other enums, zero here is only a placeholder, and the sentinel for "not chosen"
    /// is Undefined at -1. A field that was never set reads back as UnusedProtobufFirstZero, not
    /// Undefined. A check that compares against Undefined therefore matches only a value that a
    /// sender assigned explicitly.
    /// </summary>
    public enum VmPowerManagementPurpose
    {
        /// <summary>Mucst start from 0 because we check message fields against default value
        /// VmPowerManagementPurpose_Undefined</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VmPowerManagementPurpose_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
        /// <summary>
        /// Declared second but numerically the lowest member. Protobuf sign-extends a negative
        /// int32 enum to 64 bits, so this value takes ten bytes as a varint, while the positive
        /// members take one byte each.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("VmPowerManagementPurpose_Undefined")] Undefined = -1,
        /// <summary>
        /// Values 1 to 6 are the requested actions, and only these numbers travel in the message.
        /// Inserting a member in the middle and renumbering would make old senders and new
        /// receivers disagree, for example a stored 3 turning from Reset into something else.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("VmPowerManagementPurpose_PowerOn")] PowerOn = 1,
        [global::Google.Protobuf.Reflection.OriginalName("VmPowerManagementPurpose_PowerOff")] PowerOff = 2,
        [global::Google.Protobuf.Reflection.OriginalName("VmPowerManagementPurpose_Reset")] Reset = 3,
        [global::Google.Protobuf.Reflection.OriginalName("VmPowerManagementPurpose_Reboot")] Reboot = 4,
        [global::Google.Protobuf.Reflection.OriginalName("VmPowerManagementPurpose_Suspend")] Suspend = 5,
        [global::Google.Protobuf.Reflection.OriginalName("VmPowerManagementPurpose_ShutdownGuest")] ShutdownGuest = 6,
    }

    /// <summary>Maintenance mode state of the datastore</summary>
    public enum VwDatastoreMaintenanceMode
    {
        /// <summary>Unknown state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwDatastoreMaintenanceMode_Unknown")] Unknown = 0,
        /// <summary>Normal state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwDatastoreMaintenanceMode_Normal")] Normal = 1,
        /// <summary>Entering maintenance state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwDatastoreMaintenanceMode_EnteringMaintenance")] EnteringMaintenance = 2,
        /// <summary>In maintenance state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwDatastoreMaintenanceMode_InMaintenance")] InMaintenance = 3,
    }

    /// <summary>Alarm state of the sensor</summary>
    public enum VwSensorState
    {
        /// <summary>Undefined alarm state </summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwSensorState_Unknown")] Unknown = 0,
        /// <summary>Green alarm state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwSensorState_Green")] Green = 1,
        /// <summary>Yellow alarm state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwSensorState_Yellow")] Yellow = 2,
        /// <summary>Red alarm state state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwSensorState_Red")] Red = 3,
        /// <summary>No sensors were reported</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwSensorState_Empty")] Empty = 4,
    }

    /// <summary>
    /// A value cast from an integer outside 0 to 5 is still a legal C# value of this type but
    /// matches no member. A switch over it then falls to its default branch, and Enum.IsDefined
    /// returns false.
    /// </summary>
    public enum VwVmConnectionState
    {
        /// <summary>
        /// Zero is the default, so a message whose connection field was never written reports
        /// Unknown rather than any real state.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwVmConnectionState_Unknown")] Unknown = 0,
        [global::Google.Protobuf.Reflection.OriginalName("VwVmConnectionState_Connected")] Connected = 1,
        [global::Google.Protobuf.Reflection.OriginalName("VwVmConnectionState_Disconnected")] Disconnected = 2,
        [global::Google.Protobuf.Reflection.OriginalName("VwVmConnectionState_Orphaned")] Orphaned = 3,
        [global::Google.Protobuf.Reflection.OriginalName("VwVmConnectionState_Inaccessible")] Inaccessible = 4,
        [global::Google.Protobuf.Reflection.OriginalName("VwVmConnectionState_Invalid")] Invalid = 5,
    }

    /// <summary>
    /// The numbering here differs from VcdVappPowerState. In that enum PoweredOn is 1 and
    /// PoweredOff is 2, while here they are swapped. Converting one enum to the other must
    /// therefore go by name, not by a numeric cast.
    /// </summary>
    public enum VwVmPowerState
    {
        /// <summary>
        /// An unset power field decodes to this member, the same as an explicitly reported unknown
        /// state.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwVmPowerState_Unknown")] Unknown = 0,
        /// <summary>
        /// Worked example: casting VcdVappPowerState.PoweredOn, which is 1, straight to this type
        /// yields PoweredOff. Suspended is 3 in both enums, so only that member survives such a
        /// cast unchanged.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwVmPowerState_PoweredOff")] PoweredOff = 1,
        [global::Google.Protobuf.Reflection.OriginalName("VwVmPowerState_PoweredOn")] PoweredOn = 2,
        [global::Google.Protobuf.Reflection.OriginalName("VwVmPowerState_Suspended")] Suspended = 3,
    }

    /// <summary>Tools Status of Virtual Machine</summary>
    public enum VwVmToolsStatus
    {
        /// <summary>Undefined Virtual machine status</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwVmToolsStatus_Unknown")] Unknown = 0,
        /// <summary>Evteto Tools are not installed</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwVmToolsStatus_NotInstalled")] NotInstalled = 1,
        /// <summary>Evteto Tools are not running</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwVmToolsStatus_NotRunning")] NotRunning = 2,
        /// <summary>Evteto Tools are old</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwVmToolsStatus_Old")] Old = 3,
        /// <summary>Evteto Tools are in Ok state</summary>
        [global::Google.Protobuf.Reflection.OriginalName("VwVmToolsStatus_Ok")] Ok = 4,
    }

    /// <summary>Windows 32 Service State</summary>
    public enum Win32ServiceState
    {
        /// <summary>State is not Defined</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_Unknown")] Unknown = 0,
        /// <summary>Stopped</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_Stopped")] Stopped = 1,
        /// <summary>Start Pending</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_StartPending")] StartPending = 2,
        /// <summary>Stop Pending</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_StopPending")] StopPending = 3,
        /// <summary>Running	</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_Running")] Running = 4,
        /// <summary>Continue Pending</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_ContinuePending")] ContinuePending = 5,
        /// <summary>Pause Pending</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_PausePending")] PausePending = 6,
        /// <summary>Paused</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_Paused")] Paused = 7,
        /// <summary>Exited</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_Exited")] Exited = 8,
        /// <summary>Dead</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_Dead")] Dead = 9,
        /// <summary>Failed</summary>
        [global::Google.Protobuf.Reflection.OriginalName("Win32ServiceState_Failed")] Failed = 10
    }
}

/*
 * Enumerations for installing, querying and controlling a Windows service; their numeric values
 * follow the Win32 service API constants, so members must keep their exact values.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common;

public enum EServiceError
{
    Ignore = 0x00000000,
    Normal = 0x00000001,
    Severe = 0x00000002,
    Critical = 0x00000003,
}

public enum ECmdLineCommand
{
    None, Install, Uninstall
}

/// <summary>
/// Bit flags combined with |; AllAccess ORs the standard-rights mask 0x000F0000 with the nine
/// specific rights 0x1FF, giving 0x000F01FF, and Delete 0x00010000 already lies inside that mask.
/// </summary>
[Flags]
public enum EServiceAccessRights
{
    QueryConfig = 0x0001,
    ChangeConfig = 0x0002,
    QueryStatus = 0x0004,
    EnumerateDependants = 0x0008,
    Start = 0x0010,
    Stop = 0x0020,
    PauseContinue = 0x0040,
    Interrogate = 0x0080,
    UserDefinedControl = 0x0100,
    Delete = 0x00010000,
    StandardRightsRequired = 0x000F0000,
    AllAccess = (StandardRightsRequired | QueryConfig | ChangeConfig |
                        QueryStatus | EnumerateDependants | Start | Stop | PauseContinue |
                        Interrogate | UserDefinedControl),
}

/// <summary>
/// AllAccess works the same way here: 0xF0000 plus the six manager rights 0x3F gives 0xF003F.
/// </summary>
[Flags]
public enum EScmAccessRights
{
    Connect = 0x0001,
    CreateService = 0x0002,
    EnumerateService = 0x0004,
    Lock = 0x0008,
    QueryLockStatus = 0x0010,
    ModifyBootConfig = 0x0020,
    StandardRightsRequired = 0xF0000,
    AllAccess = (StandardRightsRequired | Connect | CreateService |
                        EnumerateService | Lock | QueryLockStatus | ModifyBootConfig)
}

public enum EServiceControl
{
    Stop = 0x00000001,
    Pause = 0x00000002,
    Continue = 0x00000003,
    Interrogate = 0x00000004,
    Shutdown = 0x00000005,
    ParamChange = 0x00000006,
    NetBindAdd = 0x00000007,
    NetBindRemove = 0x00000008,
    NetBindEnable = 0x00000009,
    NetBindDisable = 0x0000000A
}

/// <summary>
/// Stopped through Paused occupy 1 to 7, so the two extra states sit below that range.
/// </summary>
public enum EServiceState
{
    Unknown = -1, // The state cannot be (has not been) retrieved.
    NotFound = 0, // The service is not known on the host server.
    Stopped = 1,
    StartPending = 2,
    StopPending = 3,
    Running = 4,
    ContinuePending = 5,
    PausePending = 6,
    Paused = 7
}

public enum EServiceBootFlag
{
    Start = 0x00000000,
    SystemStart = 0x00000001,
    AutoStart = 0x00000002,
    DemandStart = 0x00000003,
    Disabled = 0x00000004
}

/// <summary>
/// Values skip 10 and 11, so LaunchProtected stays 12 rather than following PreferredNode.
/// </summary>
public enum EServiceInfoLevel
{
    Description = 1,
    FailureActions = 2,
    DelayedAutoStartInfo = 3,
    FailureActionsFlag = 4,
    ServiceSidInfo = 5,
    RequiredPrivilegesInfo = 6,
    PreshutdownInfo = 7,
    TriggerInfo = 8,
    PreferredNode = 9,
    LaunchProtected = 12
}

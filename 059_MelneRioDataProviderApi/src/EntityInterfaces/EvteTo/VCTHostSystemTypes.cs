/*
 * Host connection and power state enums for COM; IHvHost and IHvVirtualMachine report these as
 * plain int properties, so each member's implicit number is the value callers compare.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    [ComVisible(true)]
    [Guid("D3EED64B-AD27-464A-8159-D8FBEC38D215")]
    public enum HsConnectionStates
    {
        Unknown,
        Connected,
        NotResponding, //is not valid, but maybe used
        Disconnected,
    }

    [ComVisible(true)]
    [Guid("99E7E0DA-931D-4E02-AAE4-61619B25F4B9")]
    public enum HsPowerStates
    {
        HS_POWER_UNKNOWN,
        HS_POWER_ON,
        HS_POWER_OFF,
        HS_POWER_SUSPENDED
    }
}

/*
 * Fixed GUIDs for six platforms, each parsed once on first use of the class; a malformed literal
 * would make Guid.Parse throw during type initialization, surfacing as a
 * TypeInitializationException.
 */
using Cyleno.Reporter.Shared.Enums;
using System;

namespace Cyleno.Reporter.Shared;

public static class PlatformId
{
    public static readonly Guid Nutanix = Guid.Parse("799A5A3E-AE1E-4EAF-86EB-8A9ACC2670E2");
    public static readonly Guid Azure = Guid.Parse("89622F35-9E48-424B-9D52-A74DC03B65C2");
    public static readonly Guid Aws = Guid.Parse("9A8806C7-85C8-4ECD-8EEA-F6FDE055E802");
    public static readonly Guid Google = Guid.Parse("30D473AA-1164-4842-959A-C80A776F8CB6");
    public static readonly Guid Proxmox = Guid.Parse("01208EE8-47FE-4EA8-8727-5115874DA1AD");
    public static readonly Guid OVirt = Guid.Parse("427BE563-0674-4E10-B904-8C62B6C7FFC1");
}
